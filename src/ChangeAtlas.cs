using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 文件名: ChangeAltas.cs
/// 功能:批量修改图集,和字体
/// </summary>
[AddComponentMenu("PRILABEX/UI/精灵地图集管理器")]
public class ChangeAtlas : MonoBehaviour
{
    /// <summary>
    /// 当前图集
    /// </summary>
    public UIAtlas currentAtlas;
    /// <summary>
    /// 要改变的图集
    /// </summary>
    public UIAtlas changeAtlas;
    /// <summary>
    /// 要改变的字体
    /// </summary>
    public UIFont changeFont;

    /// <summary>
    /// 所有图集
    /// </summary>
    public List<UIAtlas> allAtlas = new List<UIAtlas>();
}
