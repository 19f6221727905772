using UnityEngine;

/// <summary>
/// A reward label: an icon child and the amount in the label.
/// </summary>
public class LabelInGroup : MonoBehaviour
{
    public UILabel label;
}
