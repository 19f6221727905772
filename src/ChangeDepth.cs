using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 文件名: ChangeDepth.cs
/// 功能:批量修改Depth。
/// </summary>
[AddComponentMenu("PRILABEX/UI/精灵深度管理器")]
public class ChangeDepth : MonoBehaviour
{
    /// <summary>
    /// 根据深度更改的精灵队列
    /// </summary>
    public List<UISprite> sprritByDepth = new List<UISprite>();
    /// <summary>
    /// 图源
    /// </summary>
    public UIAtlas atlas;

    /// <summary>
    /// 根据图集的精灵队列
    /// </summary>
    public List<UISprite> spriteByAltas = new List<UISprite>();

    /// <summary>
    /// 根据名称更改的精灵队列
    /// </summary>	
    public List<UISprite> spriteByName = new List<UISprite>();

    /// <summary>
    /// 其他精灵队列
    /// </summary>
    public List<UISprite> otherSpr = new List<UISprite>();

    /// <summary>
    /// 标签队列
    /// </summary>
    public List<UILabel> allLabel = new List<UILabel>();

    /// <summary>
    /// 拖拽物体的精灵队列
    /// </summary>
    public List<UISprite> dragSpriteList = new List<UISprite>();

    /// <summary>
    /// 是否打开标签
    /// </summary>
    public bool isOpenLab = true;

    /// <summary>
    /// 是否打开图源窗口
    /// </summary>
    public bool isOpenSpr = true;
    /// <summary>
    /// 是否打开根据名字的精灵窗口
    /// </summary>
    public bool isOpenSprByName = true;

    /// <summary>
    /// 是否打开根据深度的精灵窗口
    /// </summary>
    public bool isOpenSprByDepth = false;

    /// <summary>
    /// 是否打开其他精灵子窗口
    /// </summary>
    public bool isOpenSprOfOther = true;
	
	/// <summary>
	/// 更改的深度
	/// </summary>
	public int depth = 5;
	
	/// <summary>
	/// 原始名称
	/// </summary>
	public string fromName;

    /// <summary>
    /// 是否拖拽物体与窗口
    /// </summary>
    public bool isOpenDrag = true;

    /// <summary>
    /// 拖拽物体
    /// </summary>
    public UISprite dragSpr;

    /// <summary>
    /// 空白索引
    /// </summary>
    public int index = 0;

    /// <summary>
    /// 是否打开大窗口
    /// </summary>
    public bool isOpenHighWindow = false;

}
