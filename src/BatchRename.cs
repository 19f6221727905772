using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 文件名： BatchRename
/// 功能:批量修改名字
/// </summary>
[AddComponentMenu("PRILABEX/UI/精灵名字管理器")]
public class BatchRename : MonoBehaviour
{
    /// <summary>
    /// 是否折叠所有精灵
    /// </summary>
    public bool isFoldAllSpr = false;
    /// <summary>
    /// 是否折叠所有LAb
    /// </summary>
    public bool isFoldAllLab = false;

    /// <summary>
    /// 是否折叠
    /// </summary>
    public bool isFold = false;
    /// <summary>
    /// 搜索的名称
    /// </summary>
    public string searchName = string.Empty;
    /// <summary>
    /// 选中的物体
    /// </summary>
    public List<Transform> selectedObj = new List<Transform>();
    /// <summary>
    /// 改变到的名字
    /// </summary>
    public string toName = string.Empty;
    /// <summary>
    /// 所有精灵
    /// </summary>
    public List<UISprite> allSpr = new List<UISprite>();
    /// <summary>
    /// 所有label
    /// </summary>
    public List<UILabel> allLab = new List<UILabel>();

}
