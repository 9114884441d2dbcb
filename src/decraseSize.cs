using UnityEngine;

public class decraseSize : MonoBehaviour {
    public float decraseSpeed = 2f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Checked before shrinking, so an object reaching zero scale lives one more frame at zero
        // or below.
        if (transform.localScale.x <= 0) {
            Destroy(gameObject);
        }
        transform.localScale = transform.localScale - decraseSpeed * Time.deltaTime * new Vector3(1, 1, 1);
        // The collider radius follows the x scale so hits match the visible size.
        GetComponent<CircleCollider2D>().radius = transform.localScale.x;
	}
}
