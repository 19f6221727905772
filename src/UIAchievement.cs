using UnityEngine;

/// <summary>
/// One row of the achievements list: name, description, rewards and the claim button.
/// </summary>
public class UIAchievement : MonoBehaviour
{
    public UILabel labName;
    public UILabel labDesc;
    public UIGrid grdAward;
    public GameObject btnGet;
    public GameObject objGot;

    protected AchievementParam param;

    /// <summary>
    /// Rows are named by index so the table keeps their order; the claim button and claimed mark
    /// by index so each can be told apart.
    /// </summary>
    public void Init(AchievementParam p)
    {
        param = p;
        name = "Ach" + p.index.ToString("00");
        btnGet.name = "BtnGet" + p.index;
        objGot.name = "Got" + p.index;
        labName.text = p.name;
    }

    public void AddAward(LabelInGroup prefab, int amount)
    {
        LabelInGroup l = KMTools.AddChild<LabelInGroup>(grdAward.gameObject, prefab);
        l.label.text = amount.ToString();
        grdAward.repositionNow = true;
    }

    public void ChangeDesc(string desc)
    {
        labDesc.text = desc;
    }

    /// <summary>
    /// The claim button shows only when done and not yet claimed; the claimed mark once claimed.
    /// </summary>
    public void RefreshButton(int isDone, int isGot)
    {
        btnGet.SetActive(isDone != 0 && isGot == 0);
        objGot.SetActive(isGot != 0);
    }

    void BtnGet()
    {
        GM.IncomeCash(param.copper, param.gold);
        GM.ObtainEXP(param.EXP);
        AchievementCtrl.GotEvent(param.index);
        GM.SavePlayerData();
        LocalAchieveCtrl.self.Init();
    }
}
