using UnityEngine;
using UnityEngine.SceneManagement;

public class resetGame : MonoBehaviour {
    public bool canReset;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // anyKey still reads while timeScale is zero, so a paused game can restart.
        if (canReset && Input.anyKey)
        {
            SceneManager.LoadScene(1);
            // Restores time after the pause set by timer or verifyLimits, which would otherwise
            // carry into the reloaded scene.
            Time.timeScale = 1;
        }
	}
}
