using UnityEngine;
/// <summary>
/// 文件名: ChangeSprite
/// 功能:根据名字批量修改精灵
/// </summary>
public class ChangeSprite : MonoBehaviour
{
    public UIAtlas atlas;
    /// <summary>
    /// Sprite name to replace; afteName holds the name it becomes.
    /// </summary>
    public string prevName = string.Empty;
    public string afteName = string.Empty;
}
