/*
 * Tests the coin-pack purchase flow, the analytics counters and their JSON event lines, the
 * survival of the first analytics manager across a scene load, the start of an analytics session
 * and the two page openers. Each test starts a new scene, drives the components through public
 * calls or simulated time, and checks PlayerPrefs, UI objects and the log lines collected by Host.
 * Counters are read from saved prefs, increased, saved again and sent as strings, so a test seeds
 * a pref and expects the next value.
 */
using System.Globalization;
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Volleyball;
using Xunit;
using Object = UnityEngine.Object;

public class StoreAndAnalyticsTests
{
    [Fact]
    public void CoinPackConfirmsThenHandsProductToStoreKitWhichLeavesBalanceUnpaid()
    {
        Host.NewScene();
        // The expected "1,000" and "3,000" rely on the comma group separator of the invariant
        // culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host.Add<storekitManager>("Billing").tag = "StoreKit";
        var panel = Host.Obj("BuySuccefull", false);
        var balance = Host.Text("CurrentText");
        var question = Host.Text("cantCurrencyBuy");
        var buy = Host.Build<buyCurrentRealMoney>(b =>
        {
            b.BuySuccefull = panel; b.CurrentText = balance; b.cantCurrencyBuy = question;
        });
        // The saved and runtime balances are both set, so the test can show that neither changes
        // after an unpaid purchase.
        PlayerPrefs.SetInt("current", 3000);
        CurrencyLogic.CurrentMoney = 3000;

        buy.IdProduct("coins_1000");
        buy.CantCoins(1000);
        // IdProduct and CantCoins have to come first, because "buycoins" opens the confirm panel
        // and writes the stored amount into the question.
        buy.buyCoins("buycoins");
        Assert.True(panel.activeSelf);
        Assert.Equal("Confirm purchase of\n 1,000 Coins?", question.text);

        // "yescoins" hands the product to the store object; one frame later the panel is closed,
        // and since no payment was made the balance stays at 3,000.
        buy.buyCoins("yescoins");
        Engine.Frame();
        Assert.False(panel.activeSelf);
        Assert.Contains("StoreKit: purchase of coins_1000 was not paid; nothing credited", Host.Logs);
        Assert.Equal(3000, PlayerPrefs.GetInt("current"));
        Assert.Equal("3,000", balance.text);

        buy.buyCoins("buycoins");
        // "nocoins" closes the panel without calling the store, so the unpaid purchase remains the
        // only store log line.
        buy.buyCoins("nocoins");
        Assert.False(panel.activeSelf);
        Assert.Single(Host.Logs, l => l.StartsWith("StoreKit:"));
    }

    [Fact]
    public void CountersGoOnFromSavedValuesAndAreSentInJson()
    {
        Host.NewScene();
        PlayerPrefs.SetInt("tapBrinonoNews", 4);
        PlayerPrefs.SetInt("tapFreeCoins", 2);
        PlayerPrefs.SetInt("brinonoTour", 1);
        PlayerPrefs.SetInt("SkipTutorial", 7);

        // Each call goes on from its saved count: 4 becomes 5, 2 becomes 3, 1 becomes 2 and 7
        // becomes 8, while WinFirstMatch, with no saved record, reaches 2 after two calls.
        kochavaManager.TapBRINONOMenu();
        kochavaManager.TapFreeCoinsMenu();
        kochavaManager.BrinonoTour();
        kochavaManager.WinFirstMatch();
        kochavaManager.WinFirstMatch();
        kochavaManager.SkipTutorial();

        Assert.Contains("Kochava: BrinonoFeed {\"id\":\"avpmenu\",\"tapsA\":\"5\"}", Host.Logs);
        Assert.Contains("Flurry: event BrinonoFeed=Tap", Host.Logs);
        Assert.Contains("Kochava: FreeCoins {\"id\":\"freecoins\",\"tapsF\":\"3\"}", Host.Logs);
        Assert.Contains("Kochava: brinonoTour {\"id\":\"avptour\",\"count\":\"2\"}", Host.Logs);
        Assert.Contains("Kochava: WinFirstMatch {\"id\":\"firstmatch\",\"winF\":\"2\"}", Host.Logs);
        Assert.Contains("Kochava: SkipTutorial {\"id\":\"skiptutorial\",\"tutorial\":\"8\"}", Host.Logs);
        Assert.Equal(2, PlayerPrefs.GetInt("WinFirstMatchRec"));
        Assert.Equal(8, PlayerPrefs.GetInt("SkipTutorial"));
        Assert.Equal(5, PlayerPrefs.GetInt("tapBrinonoNews"));
    }

    [Fact]
    public void PurchaseEventSendsTheIdLeftByTheLastEvent()
    {
        Host.NewScene();
        kochavaManager.myItem = "Cap";
        // SelectItem sends myItem and Compra sends myName, and both events carry the id "item".
        kochavaManager.SelectItem();
        kochavaManager.myName = "Cap";
        kochavaManager.Compra();

        Assert.Contains("Kochava: ItemSelect-Cap {\"id\":\"item\",\"item\":\"Cap\"}", Host.Logs);
        Assert.Contains("Flurry: event ItemBuy=Cap", Host.Logs);
        Assert.Contains("Kochava: Purchasing-Cap {\"id\":\"item\",\"name\":\"Cap\"}", Host.Logs);
        Assert.Contains("Flurry: event Purchasing=Cap", Host.Logs);
    }

    [Fact]
    public void FirstKochavaManagerLivesOnAndLaterOneDestroysItself()
    {
        Host.NewScene();
        // Managers left by earlier tests are destroyed, so the one added next is the first one.
        foreach (var left in Object.FindObjectsOfType<kochavaManager>()) Object.Destroy(left.gameObject);
        PlayerPrefs.SetInt("current", 700);
        PlayerPrefs.SetInt("tapFreeCoins", 3);
        var first = Host.Add<kochavaManager>();
        Engine.Frame();
        // On its first frame the manager loads the saved coins and free-coin taps into statics.
        Assert.Equal(700, CurrencyLogic.CurrentMoney);
        Assert.Equal(3, kochavaManager.tapFreeCoins);

        SceneManager.LoadScene("TournamentsMenu");
        var second = Host.Add<kochavaManager>();
        Engine.Frame();

        // A destroyed Unity object converts to false, so this shows the first manager survived the
        // scene load while the second one destroyed itself.
        Assert.True(first);
        Assert.False(second);
        Assert.Single(Object.FindObjectsOfType<kochavaManager>());
        // The survivor is removed so that later tests start without it.
        Object.Destroy(first.gameObject);
    }

    [Fact]
    public void TestScriptStartsFlurrySession()
    {
        Host.NewScene();
        Host.Add<TestScript>();
        Assert.Contains("Flurry: log level All", Host.Logs);
        Assert.Contains("Flurry: session started (iOS key '', Android key '')", Host.Logs);
    }

    [Fact]
    public void BrinonoButtonShowsOverlayOpensPageAfterTwoSecondsAndHidesItTwoSecondsLater()
    {
        Host.NewScene();
        PlayerPrefs.SetInt("tapBrinonoNews", 2);
        var overlay = Host.Obj("MenuLoading");
        var intro = Host.Obj("Intro", false);
        var menu = Host.Build<GameManager>(g => { g.intro = intro; g.pageToOpen = "http://news.example"; });
        Engine.Frame();
        Assert.False(overlay.activeSelf);

        // The click shows the overlay and raises the saved tap count from 2 to 3; the page opens
        // between 1.5 s and 2.5 s, and the overlay hides between 3.5 s and 4.5 s.
        menu.OnButtonClicked();
        Assert.True(overlay.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("tapBrinonoNews"));
        Engine.Run(1.5f);
        Assert.DoesNotContain("InAppBrowser: opening http://news.example", Host.Logs);
        Engine.Run(1f);
        Assert.Contains("InAppBrowser: opening http://news.example", Host.Logs);
        Engine.Run(1f);
        Assert.True(overlay.activeSelf);
        Engine.Run(1f);
        Assert.False(overlay.activeSelf);
    }

    [Fact]
    public void BrowserOpenerOpensPageOnStartAndOnClick()
    {
        Host.NewScene();
        var opener = Host.Build<BrowserOpener>(b => b.pageToOpen = "http://page.example");
        // Building the opener logs nothing; it opens its page on the first frame and then again on
        // each click.
        Assert.Empty(Host.Logs);
        Engine.Frame();
        Assert.Single(Host.Logs, "InAppBrowser: opening http://page.example");
        opener.OnButtonClicked();
        Assert.Equal(2, Host.Logs.Count(l => l == "InAppBrowser: opening http://page.example"));
    }
}
