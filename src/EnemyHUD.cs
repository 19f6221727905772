/*
 * Builds an enemy's head HUD, made of a follow anchor, an HP bar and an optional damage text,
 * under the shared HUD controller. DisplayHP opens a display window, ChangeHP shows the bar during
 * that window and hides it 2 s after the last call, and ShowUnderAttackHUD prints each damage
 * value.
 */
using UnityEngine;

/// <summary>
/// 敌人的头部UI
/// </summary>
public class EnemyHUD :CharacterHUD
{
    /// <summary>
    /// This records the time of the last DisplayHP call and is used for the 2 s window.
    /// </summary>
    private float timeParam = 0;//计时器
    public override void InitHUD()
    {
        // Without a HUD root or controller the component removes itself and isInit stays false,
        // so DisplayHP does nothing.
        if (HUDRoot.go == null || hudCtrl == null)
        {
            Debug.Log("hud not find");
            Destroy(this);
            return;
        }
        if (GetComponent<LifeBody>() != null)
        {
            mChar = GetComponent<LifeBody>();
        }
       
        if (HUDPos != null)
        {
            followChar = hudCtrl.AddFollow();
            followChar.Init(HUDPos);
            followChar.gameObject.name = "hud_" + gameObject.name;
            grid = followChar.grid;
            HPBar = hudCtrl.AddHPBar(grid.gameObject).GetComponent<UISlider>();
            if (isAddHUD)
            {
                mText = hudCtrl.AddTxtHUD(grid.gameObject).mText;
            }
        }
        else
        {
            Debug.LogError("hudpos is null",gameObject);
        }
        isInit = true;    
    }

    public override void DisplayHP(bool isDisplay = true)
    {
        if (isInit == true)
        {
            isDisplayHP = isDisplay;
            if (isDisplayHP)
            {
                // Each new hit restarts the window, so the bar stays up while hits keep coming.
                timeParam = Time.time;
            }
        }
    }
    /// <summary>
    /// 显示监视怪物的血条
    /// </summary>
    protected override  void ChangeHP()
    {   
        // While the window is closed, the bar is turned off only if it is active.
        if (!isDisplayHP)
        {
            if (HPBar.gameObject.activeSelf)
            {
                KMTools.SetActive(HPBar.gameObject, false);
            }
            return;
        }
        if (!HPBar.gameObject.activeSelf)
        {
            KMTools.SetActive(HPBar.gameObject, true);
        }
        // The bar always follows the current HP share of the character, not the damage.
        HPBar.sliderValue = mChar.baseStat.HPPercent;
        // The bar closes once 2 s have passed since the last call to DisplayHP.
        if (Time.time > timeParam + 2)
        {
            isDisplayHP = false;
        }
    }
     /// <summary>
    /// 显示受到攻击的UI
    /// </summary>
   public override void ShowUnderAttackHUD(float atk)
   {   
       // The text component exists only when isAddHUD was set during init.
       if (mText == null)
       {
           return;
       }
       // Damage is shown as a negative number: 12 becomes -12 and is drawn in the FFD39B colour,
       // while 0 or a negative input is drawn in green.
       atk = -atk;
       if (atk < 0)
       {
           mText.Add(atk, NGUITools.ParseColor("FFD39B", 0),0);
       }
       else
       {		               
		    mText.Add(atk, Color.green,0);			
	   } 
   }
}
