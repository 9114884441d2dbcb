/*
 * Every delay seconds, creates a copy of spawnableObject at a random point inside the rectangle
 * spanned by minimalPosition and maxPosition.
 */
using UnityEngine;

public class spawnObjects : MonoBehaviour {
    public GameObject spawnableObject;
    private float deltaTime = 0;
    public float delay = 2;
    public Vector2 minimalPosition = new Vector2(-10, -5);
    public Vector2 maxPosition = new Vector2(10, 5);

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        deltaTime += Time.deltaTime;
        if (deltaTime > delay) {
            // The value is v * (max.x + |min.x|) + min.x. With the defaults -10 and 10 and v =
            // 0.25, this gives 0.25 * 20 - 10 = -5.
            float coordX = (Random.value * (maxPosition.x + Mathf.Abs(minimalPosition.x)) + minimalPosition.x);
            float coordY = (Random.value * (maxPosition.y + Mathf.Abs(minimalPosition.y)) + minimalPosition.y);
            Vector3 spawnPosition = new Vector3(coordX , coordY);
            Instantiate(spawnableObject, spawnPosition, Quaternion.identity);
            // The timer is reset to zero rather than reduced by delay, so the leftover fraction of
            // a frame is dropped.
            deltaTime = 0f;
        }
	}
	}
