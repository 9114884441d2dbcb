/*
 * Moves the first player's Rigidbody2D from the "Horizontal" and "Vertical" axes. Each frame it
 * overwrites the velocity with the input times speed.
 */
using UnityEngine;

public class controller : MonoBehaviour {

	private Rigidbody2D rigidBody;
	public AudioSource som;
	public float speed = 1;
	public float maxVelocity = 2;


	// Use this for initialization
	void Start () {
		rigidBody = GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		float moveX = Input.GetAxis("Horizontal")*speed;
		float moveY = Input.GetAxis("Vertical")*speed;

		rigidBody.velocity = new Vector2 (moveX, moveY);
		// Only an upper cap is applied per axis. With speed 1 the input gives at most 1, so the
		// default maxVelocity of 2 is never reached.
		rigidBody.velocity = new Vector2(Mathf.Min(rigidBody.velocity.x, maxVelocity), Mathf.Min(rigidBody.velocity.y, maxVelocity));
	}
}
