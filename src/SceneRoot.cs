/*
 * Stores the scene's root component as a static instance in Awake and clears speech on every
 * CharacterHUD beneath it.
 */
using UnityEngine;
/// <summary>
/// 挂在场景节点上
/// </summary>
public class SceneRoot : MonoBehaviour
{
    public static SceneRoot self;

    void Awake()
    {
        self = this;
    }

    public void DelAllSpeak()
    {
        CharacterHUD[] arr = this.GetComponentsInChildren<CharacterHUD>();
        foreach (CharacterHUD c in arr)
        {
            c.DelSpeak();
        }
    }
}
