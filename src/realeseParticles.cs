using UnityEngine;

public class realeseParticles : MonoBehaviour {
    public GameObject waveX;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Fires every frame the axis is held, with no cooldown or charge limit.
		if (Input.GetAxis("Fire3") != 0)
        {
            GameObject wave = Instantiate(waveX, transform);
            wave.transform.position = transform.position;
            wave.transform.parent = transform;
        }
    }
}
