/*
 * Ends the match when a player object moves farther than distanceMax from this object. The other
 * player is named the winner and the player who left is destroyed. Time is then frozen and
 * resetGame on "Reset" is enabled, as in the timer finish.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class verifyLimits : MonoBehaviour {
    public float distanceMax = 5f;
    private GameObject[] players;
    private Text finishLabel;
    private Text resetLabel;
    public AudioSource som;
    public AudioSource arenaSom;
    /// <summary>
    /// Stays "Anyone" if the player who left has neither expected name.
    /// </summary>
    private string winner = "Anyone";
    // Use this for initialization
    void Start () {
        // Players are gathered only once, so players spawned later are never checked.
        players = GameObject.FindGameObjectsWithTag("Player");
        finishLabel = GameObject.Find("Finish").GetComponent<Text>();
        resetLabel = GameObject.Find("FinishPressKey").GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        foreach (GameObject player in players) {
            var dist = Vector2.Distance(player.transform.position, transform.position);
            if (dist > distanceMax)
            {

                if (player.name == "Player1")
                {
                    winner = "Player 2";
                }
                else if (player.name == "Player2")
                {
                    winner = "Player 1";
                }
                // With the array emptied, later frames have no one to check, so the finish happens
                // at most once.
                players = new GameObject[0];
                // The player is destroyed at once instead of at the end of the frame, so it
                // disappears before time is frozen.
                DestroyImmediate(player);
                som.Play();
                arenaSom.Stop();
                Time.timeScale = 0;
                var resetGameComponent = GameObject.Find("Reset").GetComponent<resetGame>();
                resetGameComponent.enabled = true;
                resetGameComponent.canReset = true;
                finishLabel.text = winner + " wins!";
                resetLabel.text = "Press any key to play again";
            }
        }
    }
}
