/*
 * Empty component with no behaviour, marked to also run in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class KMDebugTest : MonoBehaviour 
{

}
