/*
 * When a wave touches this particle, it hands the wave's shooter to attractParticles.addParticle,
 * which claims the particle for that shooter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class waveCollision : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Wave")
        {
            // The spawner field is filled in by waveShot or waveShot2 when the wave is fired.
            var spawner = other.gameObject.GetComponent<spawnerPlayer>().spawner;
            gameObject.GetComponent<attractParticles>().addParticle(spawner);
        }
    }
}
