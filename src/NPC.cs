using UnityEngine;

/// <summary>
/// A figure NPCCtrl makes from its prefab and finds by NPCName. Once set up it walks on its
/// NavMeshAgent to walkTo (a world point) and is moving until it gets there; DestoryThis takes it
/// off NPCCtrl's list and removes it.
/// </summary>
public class NPC : MonoBehaviour
{
    public string NPCName;
    public Vector3 walkTo;
    public float moveSpeed = 2f;
    NavMeshAgent nav;

    public void InitNPC()
    {
        // A prefab found by its object name goes by that name.
        if (NPCName.Length < 1)
            NPCName = gameObject.name;
        NPCCtrl.self.allNPC.Add(this);
        nav = GetComponent<NavMeshAgent>();
        nav.speed = moveSpeed;
        nav.destination = walkTo;
    }

    public bool IsMove()
    {
        return nav.remainingDistance > nav.stoppingDistance;
    }

    public void DestoryThis()
    {
        NPCCtrl.self.allNPC.Remove(this);
        Destroy(gameObject);
    }
}
