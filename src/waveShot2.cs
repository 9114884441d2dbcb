/*
 * Same shot logic as waveShot, but for the second player on the "Shot2" axis. Hud2On reads its
 * charges. Each shot spends one charge, at most one charge returns per delayCharge seconds, and
 * successive shots wait delayWave.
 */
using UnityEngine;

public class waveShot2 : MonoBehaviour {
    public static float maxCharges = 3f;
    private float deltaTimeCharge = 0f;
    public GameObject wave;
    public AudioSource som;
    public float delayWave = 1f;
    public float delayCharge = 3f;
    public float charges = 3f;
    /// <summary>
    /// The initial 3 exceeds delayWave's default of 1, so the player can shoot immediately.
    /// </summary>
    private float deltaTime = 3f;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        deltaTime += Time.deltaTime;
        deltaTimeCharge += Time.deltaTime;
        // Recharging is one per elapsed delayCharge. With the defaults, an empty store refills to
        // 3 in just over 9 seconds.
        if (deltaTimeCharge > delayCharge && charges < maxCharges)
		{
            charges++;
            deltaTimeCharge = 0;
        }
        if (deltaTime > delayWave && charges > 0 && Input.GetAxis("Shot2") != 0)
        {
            GameObject waveShot = Instantiate(wave, transform);
            waveShot.transform.position = transform.position;
            waveShot.transform.parent = transform;
            // The spawner tells waveCollision which player claims the particles this wave touches.
            waveShot.GetComponent<spawnerPlayer>().spawner = gameObject;
            charges -= 1;
            deltaTime = 0;
            som.Play();
        }
	}
}
