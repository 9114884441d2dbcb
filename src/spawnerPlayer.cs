using UnityEngine;

public class spawnerPlayer : MonoBehaviour {
    /// <summary>
    /// Set by the shooter right after the object is created.
    /// </summary>
    public GameObject spawner;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
