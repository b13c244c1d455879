/*
 * Runs the weapon store, where each weapon index points into matching arrays of prices, stat
 * values, gun models, labels and lock overlays. Ownership is kept in PlayerPrefs as
 * "isWeapon{i}Purchased", and the chosen gun as "Gun". PurchaseWeapons records the pressed index
 * in the static WeaponIndex and shows Next for an owned weapon or Buy for a locked one. buyGun,
 * reached through Yes_buyGun, takes the price from "TotalCoins". Update redraws the stat sliders
 * every frame, shows only the selected gun, and toggles the video button by checking three ad
 * providers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class WeaponCaches1 : MonoBehaviour
{
    public Text buyAlert;
    public static int WeaponIndex;
    public Text[] WeaponText;
    public int[] WeaponPrice;
    public GameObject[] Guns;
    public GameObject[] LockedWeapon;
    public Image WeaponDetail;
    public RectTransform[] WeaponBtns;
    public GameObject BuyBtn;
    public GameObject NextBtn;
    public GameObject conformationBuy;
    public GameObject NEC_;
    public float UpTrans;
    public float DownTrans;
    public float Speed;
    public int UpIndex;

    public Slider power;
    public Slider range;
    public Slider Magzine;
    public Slider speed;

    public float[] power_f;
    public float[] range_f;
    public float[] Magzine_f;
    public float[] speed_f;
    public GameObject Guns_3D;
    public Text[] GunPriceText;



    public GameObject VideoBtn;
    public GameObject VideoNotAvailable;
    void Start()
    {
        // Index 0 is always labeled Free; other weapons lose their lock overlay only if already
        // bought. LockedWeapon must have at least as many entries as WeaponText.
        for (int i = 0; i < WeaponText.Length; i++)
        {
            if (i == 0)
            {
                WeaponText[i].text = "Free";
            }
            else
            if (PlayerPrefs.GetInt("isWeapon" + i + "Purchased") == 1)
            {
                LockedWeapon[i].SetActive(false);
            }
            else
            {

            }
        }
        buyAlert.text = "Select Any Weapon";
    }

    private void Update()
    {
        Debug.Log("Weapon Price Text" + WeaponPrice[WeaponIndex]);
        // The four stat arrays and WeaponPrice are all read at WeaponIndex, so each needs an entry
        // for every selectable index.
        power.value = power_f[WeaponIndex];
        range.value = range_f[WeaponIndex];
        Magzine.value = Magzine_f[WeaponIndex];
        speed.value = speed_f[WeaponIndex];
        // Only the gun and price label at WeaponIndex stay visible; for example, WeaponIndex 2 out
        // of 4 guns enables element 2 and disables 0, 1 and 3.
        for (int i = 0; i < Guns.Length; i++)
        {
            if (i == WeaponIndex)
            {
                Guns[i].SetActive(true);
                GunPriceText[i].enabled = true;
            }
            else
            {
                Guns[i].SetActive(false);
                GunPriceText[i].enabled = false;
            }

        }
        Debug.Log("weapon index number" + WeaponIndex);

        // The video button shows when any of GoogleMobileAdsDemoScript, Unity Ads or Chartboost
        // reports a rewarded video.
        if (GoogleMobileAdsDemoScript.instance.isRewardedVideoLoaded() == true || Advertisement.IsReady() == true || Chartboost.hasRewardedVideo(CBLocation.Default))

        {
            VideoBtn.SetActive(true);
        }
        else
        {
            VideoBtn.SetActive(false);
        }
    }

    public void PurchaseWeapons(int btnWeaponIndex)
    {
        WeaponIndex = btnWeaponIndex;
        // Weapon 0 skips the ownership check and is selected at once.
        if (WeaponIndex == 0)
        {
            PlayerPrefs.SetInt("Gun", WeaponIndex);
            WeaponText[WeaponIndex].text = "Purchased";
            buyAlert.text = "Selected";
            NextBtn.SetActive(true);
            BuyBtn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 1)
        {
            PlayerPrefs.SetInt("Gun", WeaponIndex);
            WeaponText[WeaponIndex].text = "Purchased";
            buyAlert.text = "Selected";
            NextBtn.SetActive(true);
            BuyBtn.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
        {
            buyAlert.text = string.Empty;
            BuyBtn.SetActive(true);
            NextBtn.SetActive(false);
        }


    }


    public void buyGun()
    {


        // The check uses >=, so exactly enough coins succeeds; for example, 1500 coins for a
        // 1500-coin weapon leaves 0.
        if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])

        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
            buyAlert.text = "Buy Successfully!";
            PlayerPrefs.SetInt("Gun", WeaponIndex);
            PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
            WeaponText[WeaponIndex].text = "Purchased";
            BuyBtn.SetActive(false);
            NextBtn.SetActive(true);
            conformationBuy.SetActive(false);
            Guns_3D.SetActive(true);
            LockedWeapon[WeaponIndex].SetActive(false);
            NEC_.SetActive(false);
        }
        else
        {
            // The 3D gun is hidden while the not-enough-coins panel is up; ok brings it back.
            NEC_.SetActive(true);
            Guns_3D.SetActive(false);
        }
    }
    public void Yes_buyGun()
    {
        buyGun();
    }

    public void No_Buy()
    {
        conformationBuy.SetActive(false);
        Guns_3D.SetActive(true);
    }
    public void ok()
    {
        NEC_.SetActive(false);
        Guns_3D.SetActive(true);
    }


    public void Video()
    {
        AdsManager.instance.showAd(adLocation.RewardedVideo);
    }
    public void WatchVideo()
    {
        // Asks for the Store ad, then runs the same purchase as buyGun when coins are enough; if
        // they fall short, nothing more happens.
        if (GoogleMobileAdsDemoScript.instance.isRewardedVideoLoaded() == true || Advertisement.IsReady() == true || Chartboost.hasRewardedVideo(CBLocation.Default))

        {

            AdsManager.instance.showAd(adLocation.Store);

            if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])

            {
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
                buyAlert.text = "Buy Successfully!";
                PlayerPrefs.SetInt("Gun", WeaponIndex);
                PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
                WeaponText[WeaponIndex].text = "Purchased";
                BuyBtn.SetActive(false);
                NextBtn.SetActive(true);
                conformationBuy.SetActive(false);
                Guns_3D.SetActive(true);
                LockedWeapon[WeaponIndex].SetActive(false);
                NEC_.SetActive(false);
            }
        }
        else
        {
            // With no video from any provider, the not-available panel replaces the coin panel;
            // Ok_ closes it and shows the gun model again.
            NEC_.SetActive(false);
            VideoNotAvailable.SetActive(true);
        }
    }

    public void Ok_()
    {
        VideoNotAvailable.SetActive(false);
        Guns_3D.SetActive(true);
    }
}
