/*
 * Checks the weapon store: owned weapons unlock, selecting a weapon saves it or offers it for
 * sale, prices come off the coin balance, rewarded videos pay 300 and unlock, and the showcase gun
 * and Play button animate over time.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class StoreTests : GameTest
{
    static WeaponCaches1 OpenStore()
    {
        Boot("MainMenu");
        Find<MainMenuController>().mainToStoreNext();
        // One frame runs so the newly shown store has been updated before it is read.
        Engine.Frame();
        return Find<WeaponCaches1>();
    }

    [Fact]
    public void StoreUnlocksOwnedWeaponsShowsTheSelectionAndBuys()
    {
        PlayerPrefs.SetInt("isWeapon4Purchased", 1);
        WeaponCaches1 store = OpenStore();
        Assert.False(store.LockedWeapon[4].activeSelf);
        Assert.True(store.LockedWeapon[3].activeSelf);
        // An owned weapon is saved as the gun at once and offers Next.
        store.PurchaseWeapons(4);
        Assert.Equal(4, PlayerPrefs.GetInt("Gun"));
        Assert.True(store.NextBtn.activeSelf);
        // An unowned weapon offers Buy, shows its model and sets the sliders to its power and
        // speed.
        store.PurchaseWeapons(2);
        Engine.Frame();
        Assert.True(store.BuyBtn.activeSelf);
        Assert.True(store.Guns[2].activeSelf);
        Assert.False(store.Guns[4].activeSelf);
        Assert.Equal(store.power_f[2], store.power.value);
        Assert.Equal(store.speed_f[2], store.speed.value);
        store.Yes_buyGun();
        // Weapon 2 costs 400, so 500 leaves 100.
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("Gun"));
        Assert.Equal("Purchased", store.WeaponText[2].text);
        Assert.False(store.LockedWeapon[2].activeSelf);
    }

    [Fact]
    public void AnExactBalanceBuysAndTooFewCoinsShowNotEnough()
    {
        WeaponCaches1 store = OpenStore();
        PlayerPrefs.SetInt("TotalCoins", 400);
        store.PurchaseWeapons(2);
        store.buyGun();
        // A balance equal to the price is enough.
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("isWeapon2Purchased"));
        store.PurchaseWeapons(3);
        store.buyGun();
        // Weapon 3 with no coins shows the not-enough panel and hides the 3D guns until ok.
        Assert.True(store.NEC_.activeSelf);
        Assert.False(store.Guns_3D.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("isWeapon3Purchased"));
        store.ok();
        Assert.False(store.NEC_.activeSelf);
        Assert.True(store.Guns_3D.activeSelf);
    }

    [Fact]
    public void VideoButtonFollowsAdReadiness()
    {
        WeaponCaches1 store = OpenStore();
        Assert.True(store.VideoBtn.activeSelf);
        store.PurchaseWeapons(1);
        store.WatchVideo();
        // The video pays 300 and unlocks the selected weapon; Video pays another 300, giving 600.
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("isWeapon1Purchased"));
        store.Video();
        Assert.Equal(600, PlayerPrefs.GetInt("TotalCoins"));

        Advertisement.Show();
        Chartboost.showRewardedVideo(CBLocation.Default);
        // With Unity's and Chartboost's rewarded videos spent, the next frame hides the video
        // button.
        Engine.Frame();
        Assert.False(store.VideoBtn.activeSelf);
        store.WatchVideo();
        Assert.True(store.VideoNotAvailable.activeSelf);
        store.Ok_();
        Assert.False(store.VideoNotAvailable.activeSelf);
    }

    [Fact]
    public void ShowcaseGunTurnsAndThePlayButtonFlashes()
    {
        WeaponCaches1 store = OpenStore();
        store.PurchaseWeapons(0);
        Transform gun = store.Guns[0].transform;
        Engine.Run(1f);
        // About 30 degrees after one second, so the gun turns around 30 degrees a second.
        Assert.InRange(gun.localEulerAngles.y, 29f, 31f);

        MainMenuController menu = Find<MainMenuController>();
        menu.storeToMode();
        menu.ModeSelect(1);
        GameObject play = menu.playBtn;
        Material sprite = play.AddComponent<SpriteRenderer>().material, mesh = play.AddComponent<MeshRenderer>().material;
        Light light = play.AddComponent<Light>();
        // The renderers and light are added after mode selection, so a frame runs before sampling.
        Engine.Frame();
        var before = (sprite.color, mesh.color, light.color, play.GetComponent<CanvasGroup>().alpha, play.GetComponent<Text>().color);
        Engine.Run(0.2f);
        var after = (sprite.color, mesh.color, light.color, play.GetComponent<CanvasGroup>().alpha, play.GetComponent<Text>().color);
        // All five colours and the alpha change within 0.2 seconds, so every part of the button
        // flashes.
        Assert.NotEqual(before.Item1, after.Item1);
        Assert.NotEqual(before.Item2, after.Item2);
        Assert.NotEqual(before.Item3, after.Item3);
        Assert.NotEqual(before.Item4, after.Item4);
        Assert.NotEqual(before.Item5, after.Item5);
    }
}
