/*
 * Tower HUD that adds a follow widget at HUDPos and, if isAddHUD is set, a floating text for
 * damage numbers. HP changes draw nothing.
 */
using UnityEngine;

public class TowerHUD : CharacterHUD {

    public override void InitHUD (){
        // Without the HUD root or controller, the component destroys itself and isInit stays
        // false.
        if (HUDRoot.go == null||hudCtrl==null) {
            print("hud not find");
            Destroy(this);
            return ;
        }
        if(GetComponent<LifeBody>()!=null){
            mChar = GetComponent<LifeBody>();
        }
        if (HUDPos != null) {
            followChar = hudCtrl.AddFollow();
            followChar.Init(HUDPos);
            followChar.gameObject.name = "hud_"+gameObject.name;
            grid = followChar.grid;
            if(isAddHUD)
                mText = hudCtrl.AddTxtHUD(grid.gameObject).mText;
        }else
            Debug.LogError("hudpos is null",gameObject);
        isInit = true;
    }

    protected override void ChangeHP(){
    }

    public override void ShowUnderAttackHUD(float atk){
        if (mText == null)
            return ;
        // The sign is flipped: damage 30 shows as red -30, a negative input of -20 shows as green
        // 20, and 0 shows green.
        atk = -atk;
        if (atk < 0) {
            mText.Add(atk,Color.red, 0f);
        } else {
            mText.Add(atk,Color.green, 0f);
        }
    }
}
