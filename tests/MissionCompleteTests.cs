using UnityEngine;
using Xunit;

public class MissionCompleteTests : GameTest
{
    [Fact]
    public void EnablingThePanelPaysTheLevelBonusAndAdvances()
    {
        Load("Urban City");
        PlayerPrefs.SetInt("SelectLevel", 3);
        GameController.timeCount = 47;
        Named("MissionComplete").SetActive(true);
        Assert.Equal(44, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(4, PlayerPrefs.GetInt("SelectLevel"));
    }
}
