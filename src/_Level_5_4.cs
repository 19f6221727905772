/*
 * Inherits _Level_Base and stores the last awakened instance in static go.
 */
using UnityEngine;

public class _Level_5_4 : _Level_Base
{
    public static _Level_5_4 go;

    void Awake()
    {
        go = this;
    }
}
