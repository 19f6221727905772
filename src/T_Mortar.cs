/*
 * A tower with no behaviour of its own beyond Tower.
 */
using UnityEngine;

public class T_Mortar : Tower 
{
}
