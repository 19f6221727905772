/*
 * Publishes the last instance awoken through the static go field.
 */
using UnityEngine;

public class _Level_1_0 : _Level_Base
{
    public static _Level_1_0 go;

    void Awake()
    {
        go = this;
    }
}
