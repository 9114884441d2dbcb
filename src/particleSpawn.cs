using UnityEngine;

/// <summary>
/// Empty component that can sit on an object without changing its behaviour.
/// </summary>
public class particleSpawn : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
