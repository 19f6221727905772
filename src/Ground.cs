/*
 * Declares no members, so it adds only its type to an object.
 */
using UnityEngine;

public class Ground : MonoBehaviour
{
}
