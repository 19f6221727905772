/*
 * A component whose only state is the HUDText field mText.
 */
using UnityEngine;

public class TxtHUD : MonoBehaviour
{
    public HUDText mText;
}
