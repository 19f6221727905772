using UnityEngine;

public class BtnLevelSelect : MonoBehaviour
{
    public string levelName;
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
