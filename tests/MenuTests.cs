/*
 * Plays the main menu scene through the shared Game helpers and checks panels, mute state, level
 * select, slide-in positions and the sign-in, lottery, notice, gold and promo widgets. Log
 * captures console output, so calls into MiliPay are checked by the messages they print. Saved
 * values such as the RateUs visit count and the sign-in day are read back after reloading MainMenu
 * in the same test.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

// What the main menu scene offers, played through the example's scene and commands.
public class MenuTests
{
    /// <summary>
    /// Casts to RectTransform, so it throws for a UI name whose object lacks one.
    /// </summary>
    static Vector2 Pos(string name) => ((RectTransform)Find(name).transform).anchoredPosition;

    [Fact]
    public void MainMenu_CountsVisitsSwitchesPanelsMutesAndQuits()
    {
        Menu();
        // Each visit to the menu bumps the RateUs counter: 1 now, 2 after the reload below.
        Assert.Equal(1, Preferences.Instance.RateUs);
        Do("click Help");
        Assert.True(Shown("Back"));
        Assert.False(Shown("Play"));
        Do("click Back");
        Assert.False(Shown("Back"));
        Assert.True(Shown("Play"));

        Do("click Mute");
        Assert.True(YHGameSet.isMute);
        Assert.All(Find("MainMenuUI").GetComponents<AudioSource>(), s => Assert.True(s.mute));
        Assert.True(Shown("Unmute"));
        // Reloading the menu keeps the mute state, along with the Unmute button and the muted
        // sources.
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
        Wait(0.1f);
        Assert.Equal(2, Preferences.Instance.RateUs);
        Assert.True(Shown("Unmute"));
        Assert.False(Shown("Mute"));
        Assert.All(Find("MainMenuUI").GetComponents<AudioSource>(), s => Assert.True(s.mute));
        Do("click Unmute");
        Assert.False(YHGameSet.isMute);
        Assert.All(Find("MainMenuUI").GetComponents<AudioSource>(), s => Assert.False(s.mute));

        // Rating now only prints the exit dialog message; Later then returns to the menu.
        Assert.Contains("MiliPay exit dialog", Log(() => Do("click RateUs", "click Now")));
        Do("click Later");
        Assert.False(Shown("Later"));
        Assert.True(Shown("Play"));

        Do("click Exit", "click No");
        Assert.False(Shown("No"));
        Do("click Exit", "click Yes");
        // Yes on the exit prompt quits; No only closes the prompt.
        Assert.True(Application.hasQuit);

        Do("click Play");
        Assert.False(Shown("Play"));
        Assert.True(Shown("Level1"));
        Wait(2);
        // Two seconds after Play the level buttons have slid into place: Level1 at x -225 and
        // Level8 at y -80.
        Assert.Equal(-225, Pos("Level1").x, 2);
        Assert.Equal(-80, Pos("Level8").y, 2);
    }

    [Fact]
    public void LevelSelect_OnlyUnlockedLevelsLoadThroughTheLoadingScene()
    {
        Menu();
        Do("click Play", "click Level2", "wait 0.1");
        // Level2 is still locked, so clicking it keeps the menu.
        Assert.Equal("MainMenu", Engine.sceneName);
        Do("click Level1", "wait 0.017");
        // An unlocked level loads LoadingScene first and GamePlay on the next short wait.
        Assert.Equal("LoadingScene", Engine.sceneName);
        Do("wait 0.017");
        Assert.Equal("GamePlay", Engine.sceneName);
        Assert.Equal(1, Preferences.Instance.Level);

        Preferences.Instance.LevelUnlock = 3;
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
        Do("wait 0.1", "click Play", "click Level3", "wait 0.1");
        // Raising the unlock to 3 and reloading lets Level3 load.
        Assert.Equal(3, Preferences.Instance.Level);
        Assert.True(Shown("Level3"));
    }

    [Fact]
    public void SlideIns_MoveEachButtonAndBackReturnsALevelButtonAtOnce()
    {
        Menu();
        Wait(3);
        // After 3 s each slide-in button has reached its resting x.
        Assert.Equal(-175, Pos("RemoveAds").x, 2);
        Assert.Equal(158, Pos("RateUs").x, 2);
        Assert.Equal(192, Pos("MoreGames").x, 2);

        Do("click Play", "wait 0.7");
        var level = Find("Level4").GetComponent<AnimateLevelButtons>();
        Assert.NotEqual(-1000, Pos("Level4").x);
        level.Back();
        Wait(1);
        // Back sends this level button out to x -1000, while Level8 stays at 225.
        Assert.Equal(-1000, Pos("Level4").x);
        Assert.Equal(225, Pos("Level8").x, 2);
    }

    [Fact]
    public void SignIn_ShowsUntilSignedTodayAndSavesTheDay()
    {
        Menu();
        Assert.True(Shown("SignIn"));
        Do("click Sign");
        Assert.True(Shown("Day1"));
        Assert.False(Shown("Day2"));
        Assert.Equal(1, PlayerPrefs.GetInt(JALRITIA_LoginDayUI.SignNumPrefs));
        // Signing saves day 1 and today's date; a second click the same day does not count again.
        Assert.Equal(DateTime.Today.ToString(), PlayerPrefs.GetString(JALRITIA_LoginDayUI.SignDataPrefs));
        Do("click Sign");
        Assert.Equal(1, PlayerPrefs.GetInt(JALRITIA_LoginDayUI.SignNumPrefs));
        Do("wait 1.1");
        Assert.Null(Find("SignIn"));

        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
        Wait(0.1f);
        // With today's date saved, a reloaded menu no longer has the sign-in panel.
        Assert.Null(Find("SignIn"));
    }

    [Fact]
    public void Lottery_FlickersThenShowsTheDrawnItemAndRefusesToCloseMeanwhile()
    {
        Menu();
        Assert.False(Shown("Hint"));
        Do("click Draw", "wait 0.5");
        var sprites = Find("Lottery").GetComponent<JALRITIA_Lottery>().ItemSprite;
        Assert.Contains(Find("Item").GetComponent<Image>().sprite, sprites);
        // A Draw during the flicker does not start another ShowItem.
        Assert.DoesNotContain("ShowItem Begin", Log(() => Do("click Draw")));
        Do("click LotteryBack", "wait 0.1");
        Assert.True(Shown("Lottery"));
        // Back is refused while the draw runs; the hint appears only once it ends, about 1.5 s
        // after Draw.
        Assert.False(Shown("Hint"));
        Do("wait 1");
        Assert.True(Shown("Hint"));
        // The hint names the drawn item's index, 0 to 2.
        Assert.Matches("^You won item [0-2]$", Text("HintText"));
        // A second draw flickers for its whole time again.
        Do("click Draw", "wait 0.5", "click LotteryBack", "wait 0.1");
        Assert.True(Shown("Lottery"));
        Do("wait 1.5", "click HintOk", "wait 0.1");
        Assert.Null(Find("Lottery"));
    }

    [Fact]
    public void Notice_StepsToTheGiftAndAnUnpaidPurchaseClosesWithoutSuccess()
    {
        Menu();
        var notice = Find("Notice").GetComponent<JALRITIA_NoticeUI>();
        bool succeeded = false, failed = false;
        notice.SetCallBack(() => succeeded = true, () => failed = true);
        string first = Text("NoticeText");
        Do("click NoticeNext");
        // The first NoticeNext changes the page text; the second hides it and shows the price, buy
        // button, gift and close.
        Assert.NotEqual(first, Text("NoticeText"));
        Assert.False(Shown("NoticeBuy"));
        Do("click NoticeNext");
        Assert.False(Shown("NoticeText"));
        Assert.True(Shown("Price") && Shown("NoticeBuy") && Shown("Gift") && Shown("NoticeClose"));
        Assert.Equal("claim", Find("NoticeNext").GetComponent<Image>().sprite.name);
        // The claim click prints the unpaid message and removes the notice without calling either
        // callback.
        Assert.Contains("MiliPay msg 90: unpaid", Log(() => Do("click NoticeNext", "wait 0.1")));
        Assert.Null(Find("Notice"));
        Assert.False(succeeded || failed);
    }

    [Fact]
    public void Gold_ShowsTheSavedGold()
    {
        Menu();
        Assert.Equal("0", Text("Gold"));
        PlayerPrefs.SetInt("Gold", 25);
        Wait(0.1f);
        // The gold label follows the saved Gold value within 0.1 s.
        Assert.Equal("25", Text("Gold"));
    }

    [Fact]
    public void PromotedImage_ShowsTheDownloadAndAClickMovesToTheNextUrl()
    {
        Menu();
        Wait(0.1f);
        Assert.NotNull(Find("Promo").GetComponent<RawImage>().texture);
        MiliPay.Instance.ImaUrl.Add("file:///no/such/image.png");
        string log = Log(() => Do("click Promo", "wait 0.1"));
        // A click reports index 0 and shows index 1; an unreadable file still leaves a texture on
        // the image.
        Assert.Contains("MiliPay clickUrl 0", log);
        Assert.Contains("MiliPay showUrl 1", log);
        Assert.NotNull(Find("Promo").GetComponent<RawImage>().texture);
        // The click after index 1 goes back to index 0.
        Assert.Contains("MiliPay showUrl 0", Log(() => Do("click Promo")));

        MiliPay.Instance.isShowNT = "0";
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
        // With isShowNT set to "0" the promo is never shown and its object is gone.
        Assert.DoesNotContain("showUrl", Log(() => Wait(0.1f)));
        Assert.Null(Find("Promo"));
    }
}
