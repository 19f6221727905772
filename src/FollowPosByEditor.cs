using UnityEngine;
/// <summary>
/// 文件名： FollowPosByEditor.cs
/// 功能:用于redTag挂载的面板
/// </summary>
[ExecuteInEditMode]
public class FollowPosByEditor : MonoBehaviour
{
    
}
