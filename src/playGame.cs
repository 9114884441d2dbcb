using UnityEngine;
using UnityEngine.SceneManagement;

public class playGame : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Loads the scene at build index 1, the one resetGame reloads too.
	/// </summary>
	public void play() {
		SceneManager.LoadScene(1);
	}
}
