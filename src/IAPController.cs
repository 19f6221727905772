/*
 * Runs the in-game store and currency exchanges. A buy request sets curIAPString, calls
 * KM3rdSDKManager.GAChargeRequest, shows dialog content 0 and starts a Prime31 purchase. The
 * purchase callback then calls PurchaseSucceed, which credits the item and shows content 1, or
 * PurchaseFailed, which shows content 2. Gold exchanges and gold-paid ad removal are confirmed
 * through a message box that passes the player's answer back as a bool. Init copies the panel
 * references from MenuCtrl.self and must run before any panel or dialog is shown.
 */
using UnityEngine;
using Prime31;

public class IAPController : MonoBehaviour
{
	#region private const string
    private const string IAP_PREV = @"com.prilabex.DungeonCrisis.";
    #endregion
    #region Private const var
    private const int fewCoppersNeedGolds = 10;
    private const int fewCoppers = 2000;
    private const int someCoppersNeedGolds = 50;
    private const int someCoppers = 12000;
    #endregion
    #region private var
    private GameObject iapPanelMain;
    private GameObject iapPanelDialog;
    private GameObject[] iapDialogContents;
    private string curIAPName;
    /// <summary>
    /// Product id of the latest buy request; both purchase callbacks read this field when they run,
    /// not when the purchase started.
    /// </summary>
    private string curIAPString;
    #endregion
    #region public var
    /// <summary>
    /// Each amount is read both when the charge request is sent and when PurchaseSucceed credits
    /// the item, so one edit here changes both.
    /// </summary>
    private int fewGems = 30;
    private int someGems = 100;
    private int moreGems = 400;
    private int lotsOfGems = 1000;
    private int fewSkillPoints = 3000;
    private int someSkillPoints = 10000;
    private int moreSkillPoints = 40000;
    private int lotOfSkillPoints = 100000;

	static IAPController mInstance;	
	public static IAPController instance
	{
		get
		{
			// Falls back to a scene search when instance is read before any Awake has run, or
			// after the stored object was destroyed.
			if ( mInstance == null )
				mInstance = Object.FindObjectOfType(typeof(IAPController)) as IAPController;
			return mInstance;
		}
	}

	void Awake ()
	{
		// Only the first instance to wake is kept; a later one leaves mInstance unchanged.
		if ( mInstance == null )
		{
			mInstance = this;
		}
	}
	#endregion

	public void Init()
    {
        iapPanelMain = MenuCtrl.self.iapPanelMain;
        iapPanelDialog = MenuCtrl.self.iapPanelDialog;
        iapDialogContents = MenuCtrl.self.iapDialogContents;
    }

	public void DoBuyIAPItems( IAPItemEnum iap_item )
	{
		// An enum value with no case leaves curIAPString as it was (null before any buy), and the
		// log, dialog and purchase below still use it.
		switch( iap_item )
		{
		case IAPItemEnum.FewGems:
            curIAPString = @"com.syderex.dungeon_crisis.few_gems";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 0.99f, fewGems);
			break;
		case IAPItemEnum.SomeGems:
            curIAPString = @"com.syderex.dungeon_crisis.some_gems";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 2.99f, someGems);
			break;
		case IAPItemEnum.MoreGems:
            curIAPString = @"com.syderex.dungeon_crisis.more_gems";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 9.99f, moreGems);
			break;
		case IAPItemEnum.LotsOfGems:
            curIAPString = @"com.syderex.dungeon_crisis.lots_of_gems";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 19.99f, lotsOfGems);
			break;
		case IAPItemEnum.FewSkillPoints:
            curIAPString = @"com.syderex.dungeon_crisis.few_skill_points";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 0.99f, fewSkillPoints);
			break;
		case IAPItemEnum.SomeSkillPoints:
            curIAPString = @"com.syderex.dungeon_crisis.some_skill_points";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 2.99f, someSkillPoints);
			break;
		case IAPItemEnum.MoreSkillPoints:
            curIAPString = @"com.syderex.dungeon_crisis.more_skill_points";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 9.99f, moreSkillPoints);
			break;
		case IAPItemEnum.LotsOfSkillPoints:
            curIAPString = @"com.syderex.dungeon_crisis.lots_of_skill_points";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 19.99f, lotOfSkillPoints);
			break;
        case IAPItemEnum.RemoveADs:
            curIAPString = @"com.prilabex.dungeon_crisis.remove_ads";
            KM3rdSDKManager.Instance.GAChargeRequest(curIAPString, 0.99f, 1);
            break;

		}

		// do the buy
		Debug.Log( "Buying product: " + curIAPString );
		// The waiting content is shown before the store call, so the dialog is already up while
		// the purchase runs.
		ShowIAPDialog( 0 );

        // RemoveADs goes through the non-consumable purchase; every other item is bought as
        // consumable.
        if (iap_item == IAPItemEnum.RemoveADs)
            IAP.purchaseNonconsumableProduct(curIAPString, ( didSucceed, error ) =>
            {
				Debug.Log("purchasing product " + curIAPString + " result: " + didSucceed);
                if (!didSucceed)
                {
                    PurchaseFailed();
                    Debug.Log("purchase error: " + error);
                }
                if (didSucceed)
                    PurchaseSucceed(curIAPString);
                
                return;
            });
        else
		    IAP.purchaseConsumableProduct( curIAPString, ( didSucceed, error ) =>
			{
				Debug.Log("purchasing product " + curIAPString + " result: " + didSucceed);
                if (didSucceed)
                {
                    PurchaseSucceed(curIAPString);
					KM3rdSDKManager.Instance.GAChargeSuccess();

                }
                else
                {
                    PurchaseFailed();
                    Debug.Log("purchase error: " + error);
                }
				return;
			});
	}

	public void ShowConvertGoldsToFewCoppersWin()
	{
		KMUITools.Instance.ShowMessageBox(string.Empty, Localization.instance.Get("tipExchangeSomeCoppers"), Localization.instance.Get("OK"), Localization.instance.Get("cancel"), DoConvertGoldsToFewCoppers);
	}

	public void DoConvertGoldsToFewCoppers( bool isSure )
	{
		if( !isSure )
		{
			return;
		}

		// With the constants above, the check asks GM.IsHasGold for 10; on success it adds 2000
		// copper, calls PayCash(0, 10) and saves, in that order.
		if( GM.IsHasGold( fewCoppersNeedGolds ) == true )
		{
			GM.AddCopper( fewCoppers );
			GM.PayCash( 0, fewCoppersNeedGolds );
			GM.SavePlayerData();
		}
		else
		{
			KMUITools.Instance.ShowMessageBox(string.Empty, Localization.instance.Get("tipLackGold"), Localization.instance.Get("OK"));
		}
	}

	public void ShowConvertGoldsToSomeCoppersWin()
	{
		KMUITools.Instance.ShowMessageBox(string.Empty, Localization.instance.Get("tipExchangeMoreCoppers"), Localization.instance.Get("OK"), Localization.instance.Get("cancel"), DoConvertGoldsToSomeCoppers);
	}

	public void DoConvertGoldsToSomeCoppers( bool isSure )
	{
		if( !isSure )
		{
			return;
		}

		// Same flow as the smaller exchange, with 50 checked and paid and 12000 copper added.
		if( GM.IsHasGold( someCoppersNeedGolds ) == true )
		{
			GM.AddCopper( someCoppers );
			GM.PayCash( 0, someCoppersNeedGolds );
			GM.SavePlayerData();
		}
		else
		{
			KMUITools.Instance.ShowMessageBox(string.Empty, Localization.instance.Get("tipLackGold"), Localization.instance.Get("OK"));
		}
	}

    public void ShowRemoveADWin()
    {
        KMUITools.Instance.ShowMessageBox(string.Empty, Localization.instance.Get("tipRemoveAD"), Localization.instance.Get("OK"), Localization.instance.Get("cancel"), DoRemoveAD);
    }

    public void DoRemoveAD(bool isSure)
    {
        if (!isSure)
        {
            return;
        }

        if (PlayerPrefs.GetInt("KM_IsADRemoveAd", 0) == 1) //ads already removed: don't charge gems again
        {
            return;
        }

        // Ad removal costs a fixed 100 here; RemoveAD runs before PayCash, and the data is saved
        // after both.
        if (GM.IsHasGold(100) == true)
        {
            KMADController.Instance.RemoveAD();
            GM.PayCash(0, 100);
            GM.SavePlayerData();
        }
        else
        {
            KMUITools.Instance.ShowMessageBox(string.Empty, Localization.instance.Get("tipLackGold"), Localization.instance.Get("OK"));
        }
    }

    public void PurchaseSucceed(string productIdentifier)
	{
		// Ids are matched against the same literals set in DoBuyIAPItems; an id with no case
		// credits nothing but still saves and shows the success content.
		switch( productIdentifier )
		{
		case @"com.syderex.dungeon_crisis.few_gems":
			GM.IncomeCash( 0, fewGems );
			break;
		case @"com.syderex.dungeon_crisis.some_gems":
			GM.IncomeCash( 0, someGems );
			break;
		case @"com.syderex.dungeon_crisis.more_gems":
			GM.IncomeCash( 0, moreGems );
			break;
		case @"com.syderex.dungeon_crisis.lots_of_gems":
			GM.IncomeCash( 0, lotsOfGems );
			break;
		case @"com.syderex.dungeon_crisis.few_skill_points":
			GM.ObtainEXP( fewSkillPoints );
			break;
		case @"com.syderex.dungeon_crisis.some_skill_points":
			GM.ObtainEXP( someSkillPoints );
			break;
		case @"com.syderex.dungeon_crisis.more_skill_points":
			GM.ObtainEXP( moreSkillPoints );
			break;
		case @"com.syderex.dungeon_crisis.lots_of_skill_points":
			GM.ObtainEXP( lotOfSkillPoints );
			break;
        case @"com.prilabex.dungeon_crisis.remove_ads":
            KMADController.Instance.RemoveAD();
            break;
		}

		GM.SavePlayerData();
		ShowIAPDialog( 1 );
	}

	public void PurchaseFailed()
	{
		ShowIAPDialog( 2 );
	}
	
	public void PurchaseCancled()
	{
		// Hides the whole dialog without changing which content is active.
		BringOutPanel( iapPanelDialog );
	}

    public void ShowIAPMainPanel()
    {
        Debug.Log("show main panel...");
        BringInPanel(iapPanelMain);
    }

    /// <summary>
    /// 因为没有locailization,所以用变量代指四个界面
    /// </summary>
    public void ShowIAPDialog(int contentID = 0)
    {
        // contentID must be a valid index into iapDialogContents; hiding every content first
        // leaves exactly one visible.
        BringInPanel(iapPanelDialog);

        foreach (GameObject content in iapDialogContents)
        {
            KMTools.SetActive(content, false);
        }
        KMTools.SetActive(iapDialogContents[contentID], true);
    }

    public void Restore()
    {
        ShowIAPDialog(0);

        // The waiting content stays up until the callback runs; each restored product id switches
        // the dialog to the success content.
        IAP.restoreCompletedTransactions((productId) =>
        {
            Debug.Log("restored purchased product: " + productId);
            ShowIAPDialog(1);
        });
    }

    private void BringInPanel( GameObject pnl )
	{
        KMTools.SetActive(pnl, true);
        // Moves the panel to x = 0 and y = 0 and keeps its z.
        pnl.transform.position = new Vector3(0, 0, pnl.transform.position.z);

	}

	private void BringOutPanel( GameObject pnl )
	{
        KMTools.SetActive(pnl, false);
	}
}
