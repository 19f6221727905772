using UnityEngine;

/// <summary>
/// A place to build a tower; tower is the one standing on it (null while free).
/// </summary>
public class TowerBase : MonoBehaviour
{
    public Tower tower;
}
