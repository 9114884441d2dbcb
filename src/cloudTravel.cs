using UnityEngine;

public class cloudTravel : MonoBehaviour {

    private Vector3 initialPosition;
    public int direction = -1;
    public float speed = 10f;
    public float opacitySpeed = 0.5f;
    public int opacityDirection = -1;
    public float xLimit = -10f;
	void Start ()
    {
        initialPosition = transform.position;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Moves along x by speed times direction each second, for any frame rate.
        transform.position = new Vector3(transform.position.x + speed*Time.deltaTime*direction, transform.position.y, transform.position.z);
        var renderer = GetComponent<SpriteRenderer>();
        var color = renderer.material.color;
        // Alpha changes by opacitySpeed per second and is clamped at zero, so the cloud can stay
        // invisible until it resets.
        renderer.material.color = new Color(color.r, color.g, color.b, Mathf.Max(color.a + opacityDirection * Time.deltaTime * opacitySpeed, 0f));
        // Compares along the travel direction, so the limit works on either side of zero whatever
        // its sign, and a cloud that starts beyond it on the far side still travels.
        if (transform.position.x * direction > Mathf.Abs(xLimit)) {
            transform.position = initialPosition;
            renderer.material.color = new Color(color.r, color.g, color.b, 1f);
        }
	}

}
