/*
 * Drives the second player's Rigidbody2D from the "Horizontal2" and "Vertical2" input axes. Each
 * frame it replaces the velocity outright instead of adding force, so the body stops as soon as
 * input is released.
 */
using UnityEngine;

public class Controller2 : MonoBehaviour {

	private Rigidbody2D rigidBody;
	public AudioSource som;
	public float speed = 2;
	public float maxVelocity = 3;


	// Use this for initialization
	void Start () {
		rigidBody = GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		float moveX = Input.GetAxis("Horizontal2")*speed;
		float moveY = Input.GetAxis("Vertical2")*speed;

		rigidBody.velocity = new Vector2 (moveX, moveY);
		// Mathf.Min limits each axis from above only. With speed 2 and an axis value of 1, moveX
		// is 2, which stays under maxVelocity 3.
		rigidBody.velocity = new Vector2(Mathf.Min(rigidBody.velocity.x, maxVelocity), Mathf.Min(rigidBody.velocity.y, maxVelocity));
	}
}
