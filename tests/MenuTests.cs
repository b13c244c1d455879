/*
 * Drives both menu scenes through their buttons and checks panels, coin balances, links and exit
 * handling. MainMenu starts with 500 coins and Menu with 100, each granted only on its first load;
 * timed steps are checked by running the engine to just before and just after the expected moment.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuGoesThroughStoreAndModeToTheChosenLevel()
    {
        Boot("MainMenu");
        MainMenuController menu = Find<MainMenuController>();
        Assert.Equal("500", menu.Cash.text);
        menu.mainToStoreNext();
        Assert.True(menu.Store[0].activeSelf);
        Assert.False(menu.MainMenu[0].activeSelf);
        menu.storeToMode();
        Assert.True(menu.ModeSelection.activeSelf);
        // Next stays disabled until a mode is picked.
        Assert.False(menu.ModeNextBtn.interactable);
        menu.ModeSelect(2);
        Assert.True(menu.ModeNextBtn.interactable);
        Assert.True(menu.playBtn.activeSelf);
        CanvasGroup next = menu.ModeNextBtn.GetComponent<CanvasGroup>();
        // Two samples a frame apart differ, so the enabled Next button is animated.
        Engine.Frame();
        float alpha = next.alpha;
        Engine.Frame();
        Assert.NotEqual(alpha, next.alpha);
        menu.levelsToGamePlay();
        Engine.Frame();
        // Mode 2 leads to this scene; the load is applied at the end of the single frame run.
        Assert.Equal("UCP Environment", SceneManager.GetActiveScene().name);
        Assert.Equal(2, Count("[AdMob] interstitial shown"));
        // Four button sounds are expected across the four navigation calls above.
        Assert.Equal(4, Count("[Audio] ButtonSound play"));
    }

    [Fact]
    public void MainMenuLinksSettingsAndExit()
    {
        Boot("MainMenu");
        MainMenuController menu = Find<MainMenuController>();
        menu.Rate();
        menu.More();
        menu.Privacy();
        Assert.Equal(3, Count("OpenURL "));
        menu.GoToSettings();
        Assert.True(SoundsManager.instance.Settings.activeSelf);
        // Escape on the main menu both requests quit and sets isback; ExitNo clears it.
        Engine.Press(KeyCode.Escape);
        Assert.True(Engine.quitRequested);
        Assert.True(menu.isback);
        menu.ExitNo();
        Assert.False(menu.isback);
    }

    [Fact]
    public void FirstRunCoinGrantsHappenOnce()
    {
        Boot("MainMenu");
        PlayerPrefs.SetInt("TotalCoins", 42);
        Find<MainMenuController>().ExitYes();
        // A later MainMenu load does not grant its 500 again, so 42 stays.
        Load("MainMenu");
        Assert.Equal(42, PlayerPrefs.GetInt("TotalCoins"));
        Load("Menu");
        // The first Menu load sets the balance to 100 rather than adding to 42.
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
        PlayerPrefs.SetInt("TotalCoins", 42);
        Load("Menu");
        Assert.Equal(42, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void TeamStoreTakes5000CoinsForTheTeam()
    {
        Boot("MainMenu");
        MainMenuController menu = Find<MainMenuController>();
        menu.mainToPlayerStoreNext();
        Assert.True(menu.BuildTeamStore[0].activeSelf);
        Assert.False(menu.MainCanvas[0].activeSelf);
        PlayerPrefs.SetInt("TotalCoins", 5001);
        menu.buyPlayer();
        Assert.True(menu.Conformation.activeSelf);
        menu.yes_BuyPlayer();
        Assert.False(menu.Conformation.activeSelf);
        // 5001 − 5000 leaves 1 shown in Cash.
        Assert.Equal("1", menu.Cash.text);
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerTeam"));
    }

    [Fact]
    public void TeamStoreNeedsMoreThan5000Coins()
    {
        Boot("MainMenu");
        MainMenuController menu = Find<MainMenuController>();
        // Exactly 5000 is refused, so the team costs 5000 but needs a larger balance.
        PlayerPrefs.SetInt("TotalCoins", 5000);
        menu.buyPlayer();
        Assert.False(menu.Conformation.activeSelf);
        Assert.True(menu.NEC.activeSelf);
        menu.ok_BuyPlayer();
        Assert.False(menu.NEC.activeSelf);
        Assert.Equal(5000, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void SecondMenuCoversWithLoadingThenPlaySwapsToTheStore()
    {
        Boot("Menu");
        MainMenu_Script menu = Find<MainMenu_Script>();
        Assert.Equal("100", menu.TotalCoins.text);
        Assert.True(menu.levelloading.activeSelf);
        // The loading cover is gone after 2.1 seconds.
        Engine.Run(2.1f);
        Assert.False(menu.levelloading.activeSelf);
        Assert.Contains("[StartApp] splash shown", Log);
        menu.BtnController("Play");
        // Play swaps to the weapon store between 1.9 and 2.1 seconds later and hides this menu.
        Engine.Run(1.9f);
        Assert.False(menu.WeaponStore.activeSelf);
        Engine.Run(0.2f);
        Assert.True(menu.WeaponStore.activeSelf);
        Assert.False(menu.gameObject.activeSelf);
    }

    [Fact]
    public void SecondMenuLinksAndExitPanel()
    {
        Boot("Menu");
        MainMenu_Script menu = Find<MainMenu_Script>();
        foreach (string button in new[] { "Rate", "More", "Privacy" })
        {
            menu.BtnController(button);
        }
        menu.OpenLink("https://example.org");
        // Three link buttons plus the direct OpenLink make four opened addresses.
        Assert.Equal(4, Count("OpenURL "));
        menu.BtnController("Exit");
        Assert.True(menu.ExitPanel.activeSelf);
        menu.ExitBack();
        Assert.False(menu.ExitPanel.activeSelf);
        menu.ExitOK();
        Assert.True(Engine.quitRequested);
        menu.BtnController("Attachments");
        Engine.Run(2.6f);
        Assert.True(menu.AttachmentSystem.activeSelf);
    }

    [Fact]
    public void EscapeOpensTheExitPanelOnceUntilExitBack()
    {
        Boot("Menu");
        MainMenu_Script menu = Find<MainMenu_Script>();
        Engine.Press(KeyCode.Escape);
        Assert.True(menu.ExitPanel.activeSelf);
        // Hiding the panel by hand does not rearm Escape; only ExitBack does.
        menu.ExitPanel.SetActive(false);
        Engine.Press(KeyCode.Escape);
        Assert.False(menu.ExitPanel.activeSelf);
        menu.ExitBack();
        Engine.Press(KeyCode.Escape);
        Assert.True(menu.ExitPanel.activeSelf);
    }

    [Fact]
    public void SecondMenuVideoPaysTheBonusUntilThePlacementIsUsedUp()
    {
        Boot("Menu");
        MainMenu_Script menu = Find<MainMenu_Script>();
        // The reward comes as text and is parsed, so 100 + 50 gives 150; a second try finds the
        // placement used up and pays nothing, and non-numeric text throws.
        menu.WatchVideo("50");
        Assert.Equal("150", menu.TotalCoins.text);
        Assert.True(menu.gos_Cong.activeSelf);
        menu.CloseDialogue();
        menu.WatchVideo("50");
        Assert.True(menu.gos_VideoNotAvaiable.activeSelf);
        Assert.Equal(150, PlayerPrefs.GetInt("TotalCoins"));
        menu.VideoNotShowClose();
        Assert.False(menu.gos_VideoNotAvaiable.activeSelf);
        Assert.Throws<FormatException>(() => menu.WatchVideo("fifty"));
    }
}
