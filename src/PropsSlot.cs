using UnityEngine;

/// <summary>
/// A slot holding one item. The slot has the collider, so a drag starts on the slot and the slot
/// it ends on gets NGUI's OnDrop with the source slot's object.
/// </summary>
public class PropsSlot : MonoBehaviour
{
    public Props props;

    public virtual void Replace(Props item, bool isSave = true)
    {
        props = item;
        if (props != null)
        {
            props.transform.parent = transform;
            props.SetPosition();
        }
    }

    protected virtual void Drop(PropsSlot slot)
    {
        slot.props.SetPosition();
    }

    public virtual AudioClip AudioDrop(Props p)
    {
        return null;
    }

    void OnDrag(Vector2 delta)
    {
        if (props != null)
            props.transform.localPosition += new Vector3(delta.x, delta.y, 0);
    }

    void OnPress(bool isPressed)
    {
        if (!isPressed && props != null)
            props.SetPosition();
    }

    void OnDrop(GameObject go)
    {
        PropsSlot slot = go.GetComponent<PropsSlot>();
        if (slot != null && slot.props != null)
            Drop(slot);
    }
}
