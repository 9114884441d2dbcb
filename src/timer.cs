/*
 * Counts down initialTime on the "Timer" label. At zero it ends the match: it counts the particles
 * each player holds and names the one with more. It then shows the result, swaps the sounds,
 * freezes time with Time.timeScale, and arms the "Reset" object's resetGame. The labels are looked
 * up by name in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class timer : MonoBehaviour {
    private Text timerLabel;
    private Text finishLabel;
    private Text resetLabel;
    public AudioSource som;
    public AudioSource arenaSom;
    public float initialTime = 90;
    /// <summary>
    /// Remains "Anyone" when both players hold the same number of particles.
    /// </summary>
    private string winner = "Anyone";

    // Use this for initialization
    void Start () {
        timerLabel = GameObject.Find("Timer").GetComponent<Text>();
        finishLabel = GameObject.Find("Finish").GetComponent<Text>();
        resetLabel = GameObject.Find("FinishPressKey").GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Checked before subtracting, so the finish runs the frame after reaching zero, once.
        if(initialTime <= 0)
        {
            countAndFinish();
            // Disabling the component stops further Update calls, so countAndFinish runs only
            // once.
            enabled = false;
        }
        initialTime = Mathf.Max(initialTime - Time.deltaTime,0);
        string time = initialTime.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
        // Invariant culture guarantees the '.' separator is present. Cutting just past the first
        // decimal turns "12.34" into "12.3" without rounding.
        time = time.Substring(0, time.IndexOf(".")+2);
        timerLabel.text = time;
	}

    void countAndFinish()
    {
        var particles = GameObject.FindGameObjectsWithTag("Particle");
        int player1 = 0;
        int player2 = 0;
        foreach(GameObject particle in particles)
        {
            // Every object tagged "Particle" is expected to carry attractParticles. A particle
            // whose element is null counts for neither player.
            GameObject element = particle.GetComponent<attractParticles>().element;
            if (element != null)
            {
                if (element.name == "Player1")
                {
                    player1++;
                }
                else if (element.name == "Player2")
                {
                    player2++;
                }
            }
        }
        if (player1 > player2)
        {
            winner = "Player 1";
        }
        else if (player1 < player2)
        {
            winner = "Player 2";
        }
        finishLabel.text = winner +  " wins!";
        resetLabel.text = "Press any key to play again";
        som.Play();
        arenaSom.Stop();
        // With timeScale 0, every Time.deltaTime-driven timer and movement stops until resetGame
        // reloads the scene and restores it to 1.
        Time.timeScale = 0;
        var resetGameComponent = GameObject.Find("Reset").GetComponent<resetGame>();
        resetGameComponent.enabled = true;
        resetGameComponent.canReset = true;
    }
}
