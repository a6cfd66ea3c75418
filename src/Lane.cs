/*
 * A row of cubes moving along x. Start fills the row and sometimes places a time pickup. Update
 * moves the cubes, destroys those past the exit edge and refills the row.
 */
using UnityEngine;
using System.Collections.Generic;

public class Lane : MonoBehaviour
{

    public GameObject nodeGoodPrefab;
    public GameObject nodeBadPrefab;
    public GameObject[] moreTimePrefab;

    private List<GameObject> nodes;
    public float speed;
    public float badChance;

    private int maxNodes = 11;
    private float maxX = 10;

    /// <summary>
    /// Shared by every lane. Once the first pickup appears, the count resets to 4 or 5, so a pickup
    /// comes every fourth or fifth lane.
    /// </summary>
    private static int clockCount = 5;
	
    void Start()
    {
        nodes = new List<GameObject>();
        for (int i = 0; i < maxNodes; ++i)
        {
            SpawnCube();
        }

        clockCount--;
        if (clockCount <= 0)
        {
            Vector3 pos = new Vector3(Random.Range(1f, 9f), transform.position.y, transform.position.z);
            Instantiate(moreTimePrefab[Random.Range(0, moreTimePrefab.Length)],pos,Quaternion.identity);
            clockCount = Random.Range(4, 6);
        }
    }

    void Update()
    {
        // Removes entries whose cubes were destroyed elsewhere.
        nodes.RemoveAll(node => node == null);
        for (int i = 0; i < nodes.Count; ++i)
        {
            if (nodes[i] != null)
            {
                GameObject node = nodes[i];
                node.transform.Translate(speed * Time.deltaTime, 0, 0);

                if ((speed >= 0 && node.transform.position.x > maxX)
                    || (speed < 0 && node.transform.position.x < -1))
                {
                    nodes.Remove(node);
                    Destroy(node);
                    // Step i back, because the removal shifted the next cube into index i.
                    --i;
                }
            }
        }

        while (nodes.Count < maxNodes)
        {
            SpawnCube();
        }
    }

    void SpawnCube()
    {
        float x = speed >= 0 ? maxX : -1;
        if (nodes.Count > 0)
        {
            GameObject node = nodes[nodes.Count - 1];
            // Each cube spawns one unit behind the last one. For example, with speed 2 and the
            // last cube at x=3, the new cube goes at x=2.
            x = node.transform.position.x - (speed >= 0 ? 1 : -1);
        }
        Vector3 pos = new Vector3(x, transform.position.y, transform.position.z);

        // A roll above badChance gives a good cube.
        GameObject nextNode = GameObject.Instantiate(
            Random.Range(0f, 1f) > badChance ? nodeGoodPrefab : nodeBadPrefab,
            pos,
            Quaternion.identity);

        nextNode.transform.parent = transform;
        nodes.Add(nextNode);
    }
}
