/*
 * Destroys trigger-entering objects tagged "Wave" whose waveType shape is in wavesDestructables.
 * Waves of other shapes pass through.
 */
using System.Collections.Generic;
using Assets.scripts;
using UnityEngine;

public class wall : MonoBehaviour {
    /// <summary>
    /// X is left out of the default list, so X waves are not destroyed by a default wall.
    /// </summary>
    public List<waveTypes> wavesDestructables = new List<waveTypes>() { waveTypes.Circle, waveTypes.Square, waveTypes.Triangle };
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Wave") {
            // Each object tagged "Wave" must carry a waveType component for this lookup to
            // succeed.
            if (wavesDestructables.Contains(other.GetComponent<waveType>().type))
            {
                Destroy(other.gameObject);
            }
        }
    }

}
