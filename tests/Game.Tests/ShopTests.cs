/*
 * Tests the shop and ad flow from the menu by clicking named buttons and reading GM's purse
 * counts. The billing and ad code only report through Console output, so Logged captures that text
 * for the assertions. A failed purchase is turned into a paid one by reading the product id from
 * the log and marking it paid. Further tests cover the remove-ads purchase, the video limit and a
 * menu reload.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The shop and ads: purchases, the gold exchange, remove ads, the banner and
// interstitial after a won level, the rewarded video and the objects kept across scenes.
public class ShopTests
{
    static void Click(string name) => Commands.Click(Commands.Find(name));

    /// <summary>The menu with its shop panel open and the given gold in the purse.</summary>
    static void OpenShop(int gold)
    {
        World.Load("Menu");
        EngineHost.Step();
        GM.IncomeCash(0, gold);
        Click("BtnShop");
    }

    /// <summary>
    /// Console.Out is swapped for a StringWriter while the action runs; finally puts the old writer
    /// back even if the action throws.
    /// </summary>
    static string Logged(Action a)
    {
        TextWriter old = Console.Out;
        StringWriter w = new StringWriter();
        Console.SetOut(w);
        try { a(); } finally { Console.SetOut(old); }
        return w.ToString();
    }

    [Fact]
    public void ExchangeTurnsGoldIntoCopperOnOKAndRefusesWithoutGold()
    {
        OpenShop(10);
        Click("BtnFewCoppers");
        Click("BtnOK");
        // The small exchange turns all 10 gold into 2000 copper.
        Assert.Equal(2000, GM.copperCount);
        Assert.Equal(0, GM.goldCount);
        Click("BtnFewCoppers");
        Click("BtnOK");
        Assert.Equal(2000, GM.copperCount);
        // With no gold left, the second exchange is refused: the copper stays and the message box
        // shows the lack-of-gold text.
        Assert.Equal(Localization.instance.Get("tipLackGold"), Commands.Find("LabelBody").GetComponent<UILabel>().text);
        Click("BtnOK");
        Assert.False(Commands.Find("MessageBox"));
    }

    [Fact]
    public void PurchasePaysOnlyWhenBillingPays()
    {
        OpenShop(0);
        string log = Logged(() => Click("MoreGems"));
        Assert.True(Commands.Find("IAPFailed").activeInHierarchy);
        Assert.Equal(0, GM.goldCount);
        Assert.DoesNotContain("GA charge success", log);
        // The product id is the text after "Buying product: " up to the end of that log line.
        string product = log.Split("Buying product: ")[1].Split('\n')[0].Trim();
        // Marked paid, the same product is bought again; this time it succeeds and adds 400 gold.
        Prime31.IAP.MarkPaidForTest(product);
        log = Logged(() => Click("MoreGems"));
        Assert.True(Commands.Find("IAPSuccess").activeInHierarchy);
        Assert.False(Commands.Find("IAPFailed").activeInHierarchy);
        Assert.Equal(400, GM.goldCount);
        Assert.Contains("GA charge success", log);
    }

    [Fact]
    public void AnAdSoonAfterAnInterstitialIsABannerForFifteenSecondsAndRemoveAdsFor100GoldStopsThem()
    {
        OpenShop(150);
        KMADController ads = KMADController.Instance;
        Assert.Contains("interstitial shown", Logged(() => ads.ShowAD()));
        ads.ShowAD(); // the next interstitial is not loaded yet: the banner instead
        Assert.True(ads.adsManager.isBannerShown);
        Click("BtnRemoveAD");
        // Cancelling with BtnNo charges nothing.
        Click("BtnNo");
        Assert.Equal(150, GM.goldCount);
        Click("BtnRemoveAD");
        Click("BtnOK");
        Click("BtnRemoveAD");
        Click("BtnOK");
        // Two confirmed purchases take 100 gold in all, from 150 to 50, so the second one charges
        // nothing more.
        Assert.Equal(50, GM.goldCount);
        EngineHost.Run(15.1f); // the banner shown before the removal goes all the same
        Assert.False(ads.adsManager.isBannerShown);
        Assert.DoesNotContain("AdsManager", Logged(() => ads.ShowAD()));
    }

    [Theory]
    [InlineData("Level_1_1", false)]
    [InlineData("Level_1_2", true)]
    public void WonLevelShowsTheAdFromSmallLevelTwoOn(string level, bool shown)
    {
        World.Load(level);
        EngineHost.Step();
        GameCtrl.self.isWin = true;
        // Only the second level shows the interstitial after a win, three seconds in.
        Assert.Equal(shown, Logged(() => EngineHost.Run(3)).Contains("AdsManager: interstitial shown"));
    }

    [Fact]
    public void SixthVideoWaitsFiveMinutes()
    {
        OpenShop(0);
        // Five videos can be watched one after another, and each closes its panel.
        for (int i = 0; i < 5; i++)
        {
            Click("BtnFreeVideo");
            Click("BtnWatchVideo");
            Assert.False(Commands.Find("PanelWatchVideo").activeSelf);
        }
        Assert.True(GM.goldCount + GM.pointCount >= 5);
        int gold = GM.goldCount, exp = GM.pointCount;
        Click("BtnFreeVideo");
        // The sixth is refused: the click is not taken, nothing is paid out, and the countdown
        // starts at 4 minutes.
        Assert.False(UICamera.Click(Commands.Find("BtnWatchVideo")));
        Assert.Equal(gold, GM.goldCount);
        Assert.Equal(exp, GM.pointCount);
        Assert.StartsWith("4:", Commands.Find("LabelCountDown").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ReloadedMenuKeepsOneControllerSetAndItsShopWorks()
    {
        OpenShop(10);
        Application.LoadLevel("Menu");
        EngineHost.Run(0.1f);
        // Reloading the menu must not add a second set of the objects kept across scenes.
        Assert.Single(EngineHost.SceneObjects, o => o.GetComponent<KMDontDestroy>());
        Assert.Single(EngineHost.SceneObjects, o => o.GetComponent<IAPController>());
        Click("BtnShop");
        Click("BtnFewCoppers");
        Click("BtnOK");
        Assert.Equal(2000, GM.copperCount);
    }
}
