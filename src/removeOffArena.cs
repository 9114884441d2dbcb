using UnityEngine;

public class removeOffArena : MonoBehaviour {
    private GameObject arena;
    /// <summary>
    /// Static, so this distance is shared by every instance and is not serialized per object.
    /// </summary>
    public static float maxDist = 5f;
	// Use this for initialization
	void Start () {
        arena = GameObject.FindGameObjectWithTag("Arena");
	}
	
	// Update is called once per frame
	void Update () {
        // Distance is measured in 2D, so z offsets are ignored.
        var distFromCenter = Vector2.Distance(arena.transform.position, transform.position);
        if (distFromCenter > maxDist)
        {
            Destroy(gameObject);
        }
    }
}
