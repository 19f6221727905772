/*
 * Holds a level's start point, enemy spawn points and ground, and also runs in edit mode. Start
 * looks for a Ground among the children if none is assigned. Spawn positions come either at random
 * or in turn through the shared order index.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class _Level_Base : MonoBehaviour
{
    public Transform charStartPos;

    public List<Transform> enemyCreatePos = new List<Transform>();

    public Ground ground;

    protected int order = 0;

    void Start()
    {
        if (ground == null)
        {
            ground = transform.GetComponentInChildren<Ground>();
        }

        if (ground == null)
        {
            Debug.LogError("the ground is null");
        }
    }

    public Vector3 RandomPos()
    {
        // The integer overload of Random.Range excludes the max, so index runs from 0 to Count-1.
        // With an empty list the indexer throws.
        int index = Random.Range(0, enemyCreatePos.Count);
        return enemyCreatePos[index].position;
    }

    public Vector3 OrderPos()
    {
        Vector3 vec3 = enemyCreatePos[order].position;

        order++;

        // Wraps back to the start: with 3 points, calls return points 0, 1, 2, 0, 1 and so on.
        if (order >= enemyCreatePos.Count)
        {
            order = 0;
        }

        return vec3;

    }
}
