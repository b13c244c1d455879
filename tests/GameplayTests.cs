/*
 * Checks the level-complete panel's coin payout, level advance and map unlocks, and that the saved
 * gun choice arms the player.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
    [Fact]
    public void EnablingThePanelPaysTheLevelBonusAndAdvances()
    {
        GameController.timeCount = 99;
        Load("Urban City");
        // Loading the level replaces the 99 set before it, leaving only the few hundredths of a
        // second counted by Load's frames.
        Assert.InRange(GameController.timeCount, 0.01f, 0.03f);
        PlayerPrefs.SetInt("SelectLevel", 3);
        GameController.timeCount = 47;
        Named("MissionComplete").SetActive(true);
        // Level 3 with 47 on the timer is expected to pay exactly 44 coins from an empty balance.
        Assert.Equal(44, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(4, PlayerPrefs.GetInt("SelectLevel"));
    }

    [Fact]
    public void OnlyTheFourNamedMapsUnlockTheirNextLevel()
    {
        Load("Only_de_city");
        PlayerPrefs.SetInt("SelectLevel", 3);
        Named("MissionComplete").SetActive(true);
        // Completing level 3 on the city map sets city_Level5.
        Assert.Equal(1, PlayerPrefs.GetInt("city_Level5"));

        Load("Castle_Environment");
        Named("MissionComplete").SetActive(true);
        // Castle_Environment still advances the level (4 to 5) but is not one of the four maps, so
        // no Level6 key is set.
        Assert.Equal(5, PlayerPrefs.GetInt("SelectLevel"));
        foreach (string map in new[] { "aztec", "city", "dust", "nuke" })
        {
            Assert.Equal(0, PlayerPrefs.GetInt(map + "_Level6"));
        }
    }

    [Fact]
    public void FromLevel16NothingIsPaidOrAdvanced()
    {
        Load("Only_de_dust");
        PlayerPrefs.SetInt("SelectLevel", 16);
        Named("MissionComplete").SetActive(true);
        // At level 16 the panel pays nothing, keeps the level and unlocks nothing.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(16, PlayerPrefs.GetInt("SelectLevel"));
        Assert.Equal(0, PlayerPrefs.GetInt("dust_Level18"));
    }

    [Fact]
    public void TheSavedGunIsGivenToThePlayer()
    {
        PlayerPrefs.SetInt("Gun", 3);
        Load("Urban City");
        SelectGun guns = Find<SelectGun>();
        Assert.True(guns.m4behavious.haveWeapon);
        // Gun index 3 arms only the M4.
        Assert.False(guns.mp5behavious.haveWeapon || guns.ak47behavious.haveWeapon || guns.shotgunbehavious.haveWeapon || guns.sniperbehavious.haveWeapon);
    }

    [Fact]
    public void AnUnsetGunGivesNoWeapon()
    {
        Load("Urban City");
        SelectGun guns = Find<SelectGun>();
        // With no Gun key saved none of the five weapons is given.
        Assert.False(guns.m4behavious.haveWeapon || guns.mp5behavious.haveWeapon || guns.ak47behavious.haveWeapon || guns.shotgunbehavious.haveWeapon || guns.sniperbehavious.haveWeapon);
    }
}
