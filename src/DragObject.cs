using UnityEngine;

public class DragObject : MonoBehaviour
{
    public Transform target;
}
