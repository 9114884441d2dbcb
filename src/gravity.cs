/*
 * Pushes every object carrying one of the listed tags away from this object while it is within
 * maxGravDist. The push grows stronger the closer the object is. Each affected object must have a
 * Rigidbody2D.
 */
using System.Collections.Generic;
using UnityEngine;

public class gravity : MonoBehaviour {
    public float maxGravDist = 4f;
    public string[] tagsWithGravity = { "Player" };
    private GameObject[] attracted = new GameObject[0];
    public float maxGravity = 35f;
    public float gravityModule = 1f;

    private void Start()
    {
        getAttracted();
    }
    private void getAttracted()
    {
        List<GameObject> objectsWithGravity = new List<GameObject>();
        foreach (string tag in tagsWithGravity) {
            objectsWithGravity.AddRange(GameObject.FindGameObjectsWithTag(tag));
        }
        attracted = objectsWithGravity.ToArray();
    }

    void Update()
    {
        // The tagged objects are looked up again every frame, so objects created after Start are
        // also affected.
        getAttracted();
        foreach (GameObject element in attracted)
        {
            var distBetweenOBjWithGravity = Vector2.Distance(element.transform.position, transform.position);
            if (distBetweenOBjWithGravity <= maxGravDist)
            {
                var distNormalize = (Vector2)(element.transform.position - transform.position);
                // Strength falls linearly from maxGravity at distance 0 to zero at maxGravDist. At
                // distance 2 with the defaults, (1 - 2/4) * 35 * 1 = 17.5.
                float newGravity = (float)((1d - distBetweenOBjWithGravity / maxGravDist)*maxGravity*gravityModule);
                // The direction is element minus this position, so the force on the element points
                // away from this object.
                element.GetComponent<Rigidbody2D>().AddForce(newGravity * distNormalize.normalized);
            }
        }

    }

}
