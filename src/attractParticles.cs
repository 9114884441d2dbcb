using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A particle that is pulled by the player who claimed it until it drifts beyond maxGravDist, then
/// is released.
/// </summary>
public class attractParticles : MonoBehaviour {

    public GameObject element;
    public Sprite player1Sprite;
    public Sprite player2Sprite;
    public Sprite otherSprite;
    public static int maxParticles = 2;
    public float maxGravDist = 4f;
    public float maxGravity = 40;
    public float gravityModule = 1f;
    public float delayChange = 2;
    private float deltaTime = 4;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (element != null) {
            var distBetweenOBjWithGravity = Vector2.Distance(element.transform.position, transform.position);
            var distNormalize = (Vector2)(element.transform.position - transform.position);
            // The force points from this particle toward its claimer, a pull.
            float newGravity = maxGravity * gravityModule;
            GetComponent<Rigidbody2D>().AddForce(newGravity * distNormalize.normalized);
            // Releasing resets the sprite, so timer counts this particle for nobody.
            if (distBetweenOBjWithGravity > maxGravDist) {
                element = null;
                GetComponent<SpriteRenderer>().sprite = otherSprite;
            }
        }
        // Starts at 4 against a delay of 2, so the first claim is accepted at once.
        deltaTime += Time.deltaTime;
    }

    public void addParticle(GameObject particle) {
        // After a claim, further claims are ignored for delayChange seconds, which stops rapid
        // stealing back and forth.
        if (deltaTime > delayChange) {
            element = particle;
            deltaTime = 0f;
            if (element.name == "Player1") {
                GetComponent<SpriteRenderer>().sprite = player1Sprite;
            } else if(element.name == "Player2") {
                GetComponent<SpriteRenderer>().sprite = player2Sprite;
            } else {
                GetComponent<SpriteRenderer>().sprite = otherSprite;
            }
        }
    }
}
