using UnityEngine;

public class TowerBase : MonoBehaviour
{
    public Tower tower;
}
