using UnityEngine;

/// <summary>
/// A UI object that can be dragged; target is the object the drag moves.
/// </summary>
public class DragObject : MonoBehaviour
{
    public Transform target;
}
