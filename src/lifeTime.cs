using UnityEngine;

public class lifeTime : MonoBehaviour {
    private float currentTime;
    public float lifeT = 4;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Counts scaled time, so the lifetime stops while timeScale is zero.
        currentTime += Time.deltaTime;
		if (currentTime > lifeT) {
            Destroy(gameObject);
        }
	}
}
