using UnityEngine;

public class BtnLevelSelect : MonoBehaviour
{
    public string levelName;
    /// <summary>
    /// The level to win before this one opens; empty for a level open from the start.
    /// </summary>
    public string preLevelName;
    public GameObject objLock;
    public GameObject objNum;
    protected bool isOpen;

    /// <summary>
    /// A closed level shows its lock instead of its number and takes no clicks.
    /// </summary>
    public void SetOpen(bool open)
    {
        isOpen = open;
        objLock.SetActive(!open);
        objNum.SetActive(open);
    }

    void OnClick()
    {
        if (isOpen)
            LevelSelectCtrl.self.BtnLevel(this);
    }
}
