/*
 * Shows the first player's charges as spriteOn icons over the objects tagged "HUDP1". It reads
 * waveShot.charges from "Player1" every frame and adds or removes one icon per frame until the
 * count matches or no slots remain.
 */
using System.Collections.Generic;
using UnityEngine;

public class HudOn : MonoBehaviour
{
    waveShot shotter;
    public GameObject spriteOn;
    private GameObject[] huds;
    private List<GameObject> hudsOn = new List<GameObject>();
	// Use this for initialization
	void Start () {
        shotter = GameObject.Find("Player1").GetComponent<waveShot>();
        huds = GameObject.FindGameObjectsWithTag("HUDP1");
    }
	
	// Update is called once per frame
	void Update () {
        // Stepping by one icon per frame means a jump from 0 to 3 charges takes three frames to
        // show.
        if (hudsOn.Count < shotter.charges && hudsOn.Count < huds.Length) {
            var hudObj = huds[hudsOn.Count].transform;
            hudsOn.Add(Instantiate(spriteOn, hudObj.position, Quaternion.identity));
        } else if (hudsOn.Count > shotter.charges && hudsOn.Count > 0) {
            // Removing from the end keeps the list index equal to the slot index of every
            // remaining icon.
            var index = hudsOn.Count - 1;
            Destroy(hudsOn[index]);
            hudsOn.RemoveAt(index);
        }
	}
}
