using UnityEngine;

/// <summary>
/// Keeps a unit's HUD widgets (laid out by grid) at the unit's HUDPos.
/// </summary>
public class FollowChar : MonoBehaviour
{
    public UIGrid grid;
    protected Transform hudPos;

    public void Init(Transform hudPos)
    {
        this.hudPos = hudPos;
        LateUpdate();
    }

    void LateUpdate()
    {
        transform.position = hudPos.position;
    }
}
