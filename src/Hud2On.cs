/*
 * Keeps the second player's charge icons in step with waveShot2.charges on "Player2". It places
 * spriteOn copies over the objects tagged "HUDP2", adding or removing at most one icon per frame.
 * Both lookups happen once in Start, so "Player2" and the HUD slots must already be in the scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class Hud2On : MonoBehaviour
{
    waveShot2 shotter;
    public GameObject spriteOn;
    private GameObject[] huds;
    private List<GameObject> hudsOn = new List<GameObject>();
    // Use this for initialization
    void Start()
    {
        shotter = GameObject.Find("Player2").GetComponent<waveShot2>();
        huds = GameObject.FindGameObjectsWithTag("HUDP2");
    }

    // Update is called once per frame
    void Update()
    {
        // A new icon goes on the slot whose index equals the current icon count. Slots fill in the
        // order FindGameObjectsWithTag returned them, and filling stops when the slots run out.
        if (hudsOn.Count < shotter.charges && hudsOn.Count < huds.Length)
        {
            var hudObj = huds[hudsOn.Count].transform;
            hudsOn.Add(Instantiate(spriteOn, hudObj.position, Quaternion.identity));
        }
        else if (hudsOn.Count > shotter.charges && hudsOn.Count > 0)
        {
            // The newest icon is removed first, so the icons shown always occupy the leading
            // slots.
            var index = hudsOn.Count - 1;
            Destroy(hudsOn[index]);
            hudsOn.RemoveAt(index);
        }
    }
}
