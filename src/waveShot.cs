/*
 * Fires the first player's wave on the "Shot1" axis. It spends one charge per shot and regains one
 * charge every delayCharge seconds, up to maxCharges. Shots are at least delayWave seconds apart.
 * HudOn reads charges to draw the icons.
 */
using UnityEngine;

public class waveShot : MonoBehaviour {
    public static float maxCharges = 3f;
    private float deltaTimeCharge = 0f;
    public GameObject wave;
    public AudioSource som;
    public float delayWave = 1f;
    public float delayCharge = 3f;
    public float charges = 3f;
    /// <summary>
    /// Starting above delayWave lets the first shot fire on the first frame it is pressed.
    /// </summary>
    private float deltaTime = 3f;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        deltaTime += Time.deltaTime;
        deltaTimeCharge += Time.deltaTime;
        // The recharge clock keeps running while charges are full. After a long full spell, the
        // first charge spent comes back on the next frame.
        if (deltaTimeCharge > delayCharge && charges < maxCharges)
		{
            charges++;
            deltaTimeCharge = 0;
        }
        if (deltaTime > delayWave && charges > 0 && Input.GetAxis("Shot1") != 0)
        {
            GameObject waveShot = Instantiate(wave, transform);
            waveShot.transform.position = transform.position;
            // Parenting the wave to the shooter makes it follow the player as it moves.
            waveShot.transform.parent = transform;
            // Records the shooter, so waveCollision can pass it on to a particle that the wave
            // touches.
            waveShot.GetComponent<spawnerPlayer>().spawner = gameObject;
            charges -= 1;
            deltaTime = 0;
            som.Play();
        }
	}
}
