using UnityEngine;

// The shop part of the Menu scene: KMUITools with the message box prefab, the IAP panels and
// buttons, the gold exchange, remove-ads and restore buttons, and the video button with its dialogs.
public static partial class Scenes
{
    static partial void AddShopParts(MenuCtrl menuCtrl, GameObject uiRoot)
    {
        GameObject iap = IAPController.instance.gameObject;

        // The message box prefab: OK (yes) or No answer the box, which then closes.
        GameObject box = Prefab("MessageBox");
        box.layer = uiRoot.layer;
        KMUIMessageBox msgBox = box.AddComponent<KMUIMessageBox>();
        msgBox.lblTitle = Label(box, "LabelTitle", "");
        msgBox.lblBody = Label(box, "LabelBody", "");
        msgBox.btnOK = MenuButton(box, "BtnOK", box, "OnBtnYes");
        msgBox.btnNo = MenuButton(box, "BtnNo", box, "OnBtnNo");
        foreach (GameObject b in new[] { msgBox.btnOK, msgBox.btnNo })
            b.AddComponent<UILabel>();
        KMUITools tools = new GameObject("KMUITools").AddComponent<KMUITools>();
        tools.msgBoxPrefab = box;
        tools.uiParentObj = uiRoot;

        // The shop panel, opened by BtnShop: an IAPItemButton per item, the gold exchanges,
        // remove ads, restore, and the free video offer.
        GameObject shop = Obj(uiRoot, "PanelIAP");
        MenuButton(uiRoot, "BtnShop", iap, "ShowIAPMainPanel");
        foreach (IAPItemEnum item in System.Enum.GetValues(typeof(IAPItemEnum)))
            MenuButton(shop, item.ToString(), null, null).AddComponent<IAPItemButton>().iapItem = item;
        MenuButton(shop, "BtnFewCoppers", iap, "ShowConvertGoldsToFewCoppersWin");
        MenuButton(shop, "BtnSomeCoppers", iap, "ShowConvertGoldsToSomeCoppersWin");
        MenuButton(shop, "BtnRemoveAD", iap, "ShowRemoveADWin");
        MenuButton(shop, "BtnRestore", iap, "Restore");
        menuCtrl.iapPanelMain = shop;

        // The purchase dialog: buying, success, failed; its close button cancels.
        GameObject dialog = Obj(uiRoot, "PanelIAPDialog");
        menuCtrl.iapPanelDialog = dialog;
        menuCtrl.iapDialogContents = new[] {
            Label(dialog, "IAPBuying", "Purchasing...").gameObject,
            Label(dialog, "IAPSuccess", "Purchase complete. Thank you!").gameObject,
            Label(dialog, "IAPFailed", "Purchase failed.").gameObject };
        MenuButton(dialog, "BtnIAPClose", iap, "PurchaseCancled");

        // The video offer (BtnFreeVideo opens it) with the watch button, and the reward dialog.
        GameObject succ = Obj(uiRoot, "DialogWatchVideoSucc");
        succ.AddComponent<UIDialogWatchVideoSucc>().lblMsg = Label(succ, "LabelVideoMsg", "");
        GameObject video = Obj(uiRoot, "PanelWatchVideo");
        MenuButton(shop, "BtnFreeVideo", null, null).AddComponent<UIButtonTween>().tweenTarget = video;
        foreach (GameObject go in new[] { shop, dialog, succ, video })
            go.SetActive(false);
        GameObject btn = MenuButton(video, "BtnWatchVideo", null, null);
        UIBtnWatchVideo watch = btn.AddComponent<UIBtnWatchVideo>();
        watch.dialogObj = video;
        watch.dialogSuccObj = succ;
        watch.lblTimeCountDown = Label(btn, "LabelCountDown", "");
        watch.spriteBtnBg = Obj(btn, "VideoBg").AddComponent<UISlicedSprite>();
        watch.spriteBtnLock = Obj(btn, "VideoLock").AddComponent<UISprite>();
    }
}
