using UnityEngine;

public class grow : MonoBehaviour {
    public float maxLength = 3f;
    public float gowingSpeed = 2f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Checked before growing, so the last frame may exceed maxLength briefly.
        if (transform.localScale.x > maxLength) {
            Destroy(gameObject);
        }
        transform.localScale = transform.localScale + gowingSpeed * Time.deltaTime * new Vector3(1,1,1);
        // With scale 3 the radius is 0.3, a tenth of the scale.
        GetComponent<CircleCollider2D>().radius = transform.localScale.x/10;
	}

}
