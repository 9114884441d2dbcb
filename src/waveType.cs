using Assets.scripts;
using UnityEngine;

public class waveType : MonoBehaviour {
    /// <summary>
    /// Set in the scene and read by wall to decide whether this wave is destroyed.
    /// </summary>
    public waveTypes type;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
