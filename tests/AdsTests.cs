/*
 * Checks the two free-coins reward views and the Chartboost listener against the ad SDKs as the
 * test runtime provides them. Each test starts from a fresh scene holding the Chartboost object
 * and builds a view wired to a Panel of plain objects. It then drives the view through its public
 * methods and Engine.Frame. Afterwards it reads the saved coin balance, which panel parts show,
 * the audio pause and sound flags, and the log lines the game writes for analytics. The Chartboost
 * cases check their rewards after a frame has run, while the Unity Ads cases check them right
 * after the call.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class AdsTests
{
    /// <summary>A scene with the SDK's object, after playing away whatever an earlier test left loaded.</summary>
    static void NewSceneWithNoAds()
    {
        Host.NewScene();
        Host.Add<Chartboost>();
        Chartboost.showRewardedVideo(CBLocation.Default);
        Chartboost.showInterstitial(CBLocation.Default);
        Engine.Frame();
        // Sound is switched back on because the interstitial path in ChartboostView2 turns
        // SoundManager.SoundOn off until a frame passes, and a test could end in that state.
        SoundManager.SoundOn = true;
    }

    /// <summary>The free-coins reward panel as the scene holds it: hidden panel, coins and repeat button shown.</summary>
    class Panel
    {
        /// <summary>
        /// Starts hidden; the tests read its activeSelf to tell whether the reward or no-videos
        /// panel opened.
        /// </summary>
        public GameObject VideoCompleto = Host.Obj("VideoCompleto", false);
        public GameObject ButtonRepeat = Host.Obj("ButtonRepeat");
        public GameObject Coins = Host.Obj("Coins");
        public Text currencyWin = Host.Text("currencyWin");
        public Text NoVideos = Host.Text("NoVideos");
    }

    static chartboostView FreeCoins(Panel p) => Host.Build<chartboostView>(v =>
    {
        // Recompensa is the coin reward; with 50 the tests expect 500 to become 550, 1000 to
        // become 1050 and so on.
        v.Recompensa = 50; v.VideoCompleto = p.VideoCompleto; v.ButtonRepeat = p.ButtonRepeat;
        v.Coins = p.Coins; v.currencyWin = p.currencyWin; v.NoVideos = p.NoVideos;
    });

    static ChartboostView2 FreeCoins2(Panel p) => Host.Build<ChartboostView2>(v =>
    {
        v.Recompensa = 50; v.VideoCompleto = p.VideoCompleto; v.ButtonRepeat = p.ButtonRepeat;
        v.Coins = p.Coins; v.currencyWin = p.currencyWin; v.NoVideos = p.NoVideos;
    });

    [Fact]
    public void FreeCoinsChartboostVideoCreditsSavedBalanceAndShowsReward()
    {
        NewSceneWithNoAds();
        // With Unity Ads reported uninitialized, only the Chartboost path can pay out.
        Advertisement.isInitialized = false;
        var p = new Panel();
        var view = FreeCoins(p);
        Engine.Frame();
        PlayerPrefs.SetInt("current", 500);
        // CurrentMoney is set apart from the saved balance to show the reward is added to
        // PlayerPrefs "current" (500 + 50 = 550) and CurrentMoney then takes that saved value, not
        // 9999 + 50.
        CurrencyLogic.CurrentMoney = 9999;

        view.Chartoboots();
        // Audio stays paused while the video plays and is released once the frame passes.
        Assert.True(AudioListener.pause);
        Engine.Frame();

        Assert.False(AudioListener.pause);
        Assert.Equal(550, PlayerPrefs.GetInt("current"));
        Assert.Equal(550, CurrencyLogic.CurrentMoney);
        Assert.Equal("50", p.currencyWin.text);
        Assert.True(p.VideoCompleto.activeSelf);
        Assert.False(p.ButtonRepeat.activeSelf);
        Assert.False(Chartboost.hasRewardedVideo(CBLocation.Default));
        Assert.Contains("Flurry: event RewardVideoGetCoins=Chartboost", Host.Logs);
        Assert.Contains("Kochava: FreeCoins {\"id\":\"freecoins\",\"tapsF\":\"1\"}", Host.Logs);

        // An interstitial is ready here; ChartobootsInter uses it up and pauses audio until the
        // next frame.
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
        view.ChartobootsInter();
        Assert.False(Chartboost.hasInterstitial(CBLocation.Default));
        Assert.True(AudioListener.pause);
        Engine.Frame();
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void FreeCoinsFallsBackToUnityAdsThenToNoVideosMessage()
    {
        NewSceneWithNoAds();
        var p = new Panel();
        var view = FreeCoins(p);
        Engine.Frame();
        // This first call uses up the Chartboost rewarded video, and no frame runs before the
        // balance is reset to 1000, so the later calls find no Chartboost video.
        view.Chartoboots();
        view.CerrarMenuRecompensa();
        PlayerPrefs.SetInt("current", 1000);

        Advertisement.isInitialized = true;
        view.Chartoboots();
        // Unity Ads pays inside the call: 1000 + 50 = 1050 with no frame run and the audio never
        // paused.
        Assert.Equal(1050, PlayerPrefs.GetInt("current"));
        Assert.True(p.VideoCompleto.activeSelf);
        Assert.False(AudioListener.pause);
        Assert.Contains("Flurry: event RewardVideoGetCoins=UnityAds", Host.Logs);

        view.CerrarMenuRecompensa();
        Advertisement.isInitialized = false;
        // With neither network available the balance stays 1050 and the panel opens in its
        // no-videos form, coins and repeat button hidden.
        view.Chartoboots();
        Assert.Equal(1050, PlayerPrefs.GetInt("current"));
        Assert.True(p.VideoCompleto.activeSelf);
        Assert.False(p.Coins.activeSelf);
        Assert.False(p.ButtonRepeat.activeSelf);
        Assert.Equal("There are no video ads right now, check back later!", p.NoVideos.text);

        // Closing puts the panel back to its reward form for the next use.
        view.CerrarMenuRecompensa();
        Assert.False(p.VideoCompleto.activeSelf);
        Assert.True(p.Coins.activeSelf);
        Assert.True(p.ButtonRepeat.activeSelf);
        Assert.Equal("You earned:", p.NoVideos.text);
    }

    [Fact]
    public void FreeCoins2ShowsInterstitialOnEveryThirdCallElseUnityAdsVideo()
    {
        NewSceneWithNoAds();
        Advertisement.isInitialized = false;
        var view = FreeCoins2(new Panel());
        Engine.Frame();
        Chartboost.cacheInterstitial(CBLocation.Default);

        view.CallbackRewardVideoCOINS();
        view.CallbackRewardVideoCOINS();
        // PlayerPrefs "videoPantallaCoins" counts the calls; after two it is 2 and the
        // interstitial is still unused.
        Assert.Equal(2, PlayerPrefs.GetInt("videoPantallaCoins"));
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
        // The third call shows the interstitial, resets the count to 0 and turns sound off until
        // the next frame.
        view.CallbackRewardVideoCOINS();
        Assert.Equal(0, PlayerPrefs.GetInt("videoPantallaCoins"));
        Assert.False(Chartboost.hasInterstitial(CBLocation.Default));
        Assert.Contains("Chartboost: interstitial shown at Default", Host.Logs);
        Assert.False(SoundManager.SoundOn);
        Engine.Frame();
        Assert.True(SoundManager.SoundOn);

        PlayerPrefs.SetInt("current", 300);
        // Count preset to 2 with Unity Ads initialized: a Unity Ads rewarded video is shown
        // instead of the interstitial, the count still resets to 0, sound is never turned off and
        // no coins are added (300 stays).
        PlayerPrefs.SetInt("videoPantallaCoins", 2);
        Advertisement.isInitialized = true;
        view.CallbackRewardVideoCOINS();
        Assert.Contains("Unity Ads: rewardedVideo shown", Host.Logs);
        Assert.True(SoundManager.SoundOn);
        Assert.False(AudioListener.pause);
        Assert.Equal(300, PlayerPrefs.GetInt("current"));
        Assert.Equal(0, PlayerPrefs.GetInt("videoPantallaCoins"));
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
    }

    [Fact]
    public void FreeCoins2ChartobootsTriesChartboostThenUnityAdsThenShowsNoVideos()
    {
        NewSceneWithNoAds();
        var p = new Panel();
        var view = FreeCoins2(p);
        Engine.Frame();
        PlayerPrefs.SetInt("current", 1200);

        Advertisement.isInitialized = true;
        view.Chartoboots();
        // The first call pays through Unity Ads (1200 + 50), and a Chartboost rewarded video is
        // still reported ready afterwards.
        Assert.Equal(1250, PlayerPrefs.GetInt("current"));
        Assert.Contains("Flurry: event RewardVideoMainMenu=UnityAds", Host.Logs);
        Assert.True(Chartboost.hasRewardedVideo(CBLocation.Default));

        view.CerrarMenuRecompensa();
        view.Chartoboots();
        // This time the view goes to Chartboost, and the 50 coins (1300) and the panel show after
        // the frame.
        Engine.Frame();
        Assert.Equal(1300, PlayerPrefs.GetInt("current"));
        Assert.Equal("50", p.currencyWin.text);
        Assert.True(p.VideoCompleto.activeSelf);
        Assert.Contains("Flurry: event RewardVideoMainMenu=Chartboost", Host.Logs);

        view.CerrarMenuRecompensa();
        Advertisement.isInitialized = false;
        // Unity Ads off: the balance stays 1300 and the no-videos form opens, while
        // hasRewardedVideo still reports a Chartboost video ready.
        view.Chartoboots();
        Assert.Equal(1300, PlayerPrefs.GetInt("current"));
        Assert.True(Chartboost.hasRewardedVideo(CBLocation.Default));
        Assert.True(p.VideoCompleto.activeSelf);
        Assert.False(p.Coins.activeSelf);
        Assert.Equal("There are no video ads right now, check back later!", p.NoVideos.text);

        view.CerrarMenuRecompensa();
        Assert.False(p.VideoCompleto.activeSelf);
        Assert.True(p.Coins.activeSelf);
        Assert.Equal("You earned:", p.NoVideos.text);
    }

    [Fact]
    public void ListenerLoadsRewardedVideoAndInterstitialOnceChartboostStarts()
    {
        Host.NewScene();
        // Any ad left cached from an earlier test is shown first, so the asserts below see only
        // what the listener loads.
        Chartboost.showRewardedVideo(CBLocation.Default);
        Chartboost.showInterstitial(CBLocation.Default);
        Host.Add<ChartBoostListenerSound>();
        Host.Add<Chartboost>();
        // The listener is added before Chartboost, and nothing is loaded until a frame runs.
        Assert.False(Chartboost.hasRewardedVideo(CBLocation.Default));

        Engine.Frame();

        Assert.True(Chartboost.hasRewardedVideo(CBLocation.Default));
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
    }
}
