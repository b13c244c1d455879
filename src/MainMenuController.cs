/*
 * Drives the main menu by switching groups of panels between the menu, store, shop, mode
 * selection, level selection and team store screens. Most moves play a button sound and ask
 * AdsManager for an ad. Coins live in PlayerPrefs under "TotalCoins", granted once in Awake and
 * redrawn into the Cash label every frame. A mode choice goes into the static Environment_Index,
 * which levelsToGamePlay later reads to pick a scene, so ModeSelect must run before play can load
 * anything. Buying the team takes two steps: buyPlayer opens a confirmation or a not-enough-coins
 * panel, and yes_BuyPlayer takes the coins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainMenuController : MonoBehaviour
{
    //in-Game UI
    public Button ModeNextBtn;
    public Text Cash;
    public GameObject ModeSelection;
    public GameObject levelsSelectionBtns;
    public GameObject Conformation;
    public GameObject NEC;

    public GameObject[] MainMenu;
    public GameObject[] Store;
    public GameObject[] Shop;
    public GameObject[] MainCanvas;
    public GameObject[] BuildTeamStore;

    public bool isback;
    public bool IsModeSelected;
    public static int Environment_Index;
    public float BtnsFlashingSpeed;

    public bl_SceneLoader Loading;
    public GameObject playBtn;

    private void Awake()
    {
        // The play button stays hidden until ModeSelect picks an environment.
        playBtn.SetActive(false);
        // A missing "GamePlayFirstTime" key reads as 0, so the 500-coin grant runs on the first
        // launch and the flag then stops it from running again.
        if (PlayerPrefs.GetInt("GamePlayFirstTime") == 0)
        {
            PlayerPrefs.SetInt("TotalCoins", 500);
            PlayerPrefs.SetInt("GamePlayFirstTime", 1);
        }

        // FixedUpdate, which drives the Next button flashing, does not run while timeScale is 0,
        // so a pause left over from another scene is cleared here.
        Time.timeScale = 1f; // Reseting the TimeScale Back to 1;//
        // Awake runs before any Start, so AdsManager is set up here before Start and the button
        // handlers call showAd.
        AdsManager.instance.InitializeAds();

        AdsManager.instance.requestBanner();


    }



    void Start()
    {
        Debug.Log("cash" + PlayerPrefs.GetInt("TotalCoins"));
        // Resets the screen to the main menu with every store panel hidden, the mode panel closed
        // and its Next button disabled.
        foreach (GameObject menu in MainMenu)
        {
            menu.SetActive(true);
        }
        foreach (GameObject store in Store)
        {
            store.SetActive(false);
        }
        ModeSelection.SetActive(false);
        ModeNextBtn.interactable = false;
        SoundsManager.instance.Play_Sound(SoundsLocation.MainMenu);
        AdsManager.instance.showAd(adLocation.MainMenu);
    }


    void Update()
    {
        // GetKey stays true on every frame the key is held, so isback latches after the first
        // frame and Quit is requested once until ExitNo clears it.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (isback == false)
            {
                Application.Quit();
                isback = true;
            }

        }
        // Refreshed every frame so coin changes written to PlayerPrefs by other scripts appear
        // without a callback.
        Cash.text = PlayerPrefs.GetInt("TotalCoins").ToString();

    }

    private void FixedUpdate()
    {
        if (IsModeSelected)
        {
            // PingPong walks 0 to 1 and back with a period of 2/BtnsFlashingSpeed seconds, and
            // alpha follows it between 0.4 and 1; for example, speed 2 gives one full pulse per
            // second. IsModeSelected is set only when the button has a CanvasGroup.
            ModeNextBtn.gameObject.GetComponent<CanvasGroup>().alpha = Mathf.Lerp(0.4f, 1f, Mathf.PingPong(Time.time * BtnsFlashingSpeed, 1f));
        }
    }


    //Main_Menu_Buttons___________//

    public void buttonClick()
    {
        SoundsManager.instance.Play_Sound(SoundsLocation.ButtonSound);
    }

    public void Rate()
    {
        buttonClick();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shootergame");
    }

    public void More()
    {
        buttonClick();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void Privacy()
    {
        buttonClick();
        Application.OpenURL("https://privacy.example/home");
    }

    public void Game1()
    {
        buttonClick();
    }
    public void Game2()
    {
        buttonClick();
    }

    public void mainToStoreNext()
    {
        buttonClick();
        foreach (GameObject menu in MainMenu)
        {
            menu.SetActive(false);
        }
        foreach (GameObject store in Store)
        {
            store.SetActive(true);
        }
        AdsManager.instance.showAd(adLocation.WeaponSelection);
    }

    public void mainToShopNext()
    {
        buttonClick();
        foreach (GameObject menu in MainMenu)
        {
            menu.SetActive(false);
        }
        foreach (GameObject shop in Shop)
        {
            shop.SetActive(true);
        }
        AdsManager.instance.showAd(adLocation.WeaponSelection);
    }


    public void ShopToMainBack()
    {
        buttonClick();
        foreach (GameObject shop in Shop)
        {
            shop.SetActive(false);
        }
        foreach (GameObject menu in MainMenu)
        {
            menu.SetActive(true);
        }
        AdsManager.instance.showAd(adLocation.WeaponSelection);
    }


    public void storeToMainBack()
    {
        buttonClick();
        foreach (GameObject menu in MainMenu)
        {
            menu.SetActive(true);
        }
        foreach (GameObject store in Store)
        {
            store.SetActive(false);
        }
    }
    /// <summary>
    /// Closes the store panels and opens mode selection without turning the main menu back on.
    /// </summary>
    public void storeToMode()
    {
        buttonClick();
        ModeSelection.SetActive(true);
        foreach (GameObject store in Store)
        {
            store.SetActive(false);
        }
        AdsManager.instance.showAd(adLocation.SceneSelection);
    }
    public void mainToModeSelectionNext()
    {
        buttonClick();
        foreach (GameObject menu in MainMenu)
        {
            menu.SetActive(false);
        }
        ModeSelection.SetActive(true);
        AdsManager.instance.showAd(adLocation.LevelSelection);
    }
    public void ModeSelectionToMainBack()
    {
        buttonClick();
        foreach (GameObject menu in MainMenu)
        {
            menu.SetActive(true);
        }
        ModeSelection.SetActive(false);
        // Clears the selection state so the Next button neither flashes nor takes clicks when the
        // panel reopens; playBtn, shown by ModeSelect, stays visible.
        ModeNextBtnDis();
    }
    public void ModeToLevelsNext()
    {
        buttonClick();
        ModeSelection.SetActive(false);
        levelsSelectionBtns.SetActive(true);
        ModeNextBtnDis();
        AdsManager.instance.showAd(adLocation.LevelSelection);

    }
    public void levelsToModeBack()
    {
        buttonClick();
        levelsSelectionBtns.SetActive(false);
        ModeSelection.SetActive(true);
    }

    /// <summary>
    /// Maps Environment_Index to a scene: 1 loads "Urban City" and 2 loads "UCP Environment". Any
    /// other value, including the default 0 when no mode was chosen, loads nothing and shows no ad.
    /// </summary>
    public void levelsToGamePlay()
    {
        Debug.Log("level number" + PlayerPrefs.GetInt("Level_Number_Mode1"));

        buttonClick();

        if (Environment_Index == 1)
        {
                Loading.LoadLevel("Urban City");
                AdsManager.instance.showAd(adLocation.Loading);
            
        }
        else if (Environment_Index == 2)
        {
                Loading.LoadLevel("UCP Environment");
                AdsManager.instance.showAd(adLocation.Loading);
        }

        
    }

    public void ExitYes()
    {
        Application.Quit();
    }

    public void ExitNo()
    {
        isback = false;
    }

    /// <summary>
    /// The index is kept in a static field, so it lasts across scene loads for the rest of the
    /// session, and levelsToGamePlay acts only on 1 or 2.
    /// </summary>
    public void ModeSelect(int Mode_index)
    {
        Environment_Index = Mode_index;
        Debug.Log("mode" + Environment_Index);
        buttonClick();
        ModeNextBtn.interactable = true;
        playBtn.SetActive(true);
        // Flashing is turned on only if the Next button has a CanvasGroup, because FixedUpdate
        // sets alpha on that component.
        if (ModeNextBtn.gameObject.GetComponent<CanvasGroup>())
        {
            IsModeSelected = true;
        }
    }


    public void mainToPlayerStoreNext()
    {
        buttonClick();
        // Uses MainCanvas instead of MainMenu, so the team store replaces the whole canvas set and
        // not just the menu panels.
        foreach (GameObject menu in MainCanvas)
        {
            menu.SetActive(false);
        }
        foreach (GameObject store in BuildTeamStore)
        {
            store.SetActive(true);
        }

        AdsManager.instance.showAd(adLocation.Store);

        if (Application.platform == RuntimePlatform.Android)
        {
        }
    }

    public void PlayerStoreToMainBack()
    {
        buttonClick();
        foreach (GameObject menu in MainCanvas)
        {
            menu.SetActive(true);
        }
        foreach (GameObject store in BuildTeamStore)
        {
            store.SetActive(false);
        }
    }


    public void buyPlayer()
    {
        // Needs strictly more than 5000 coins; with exactly 5000, the not-enough-coins panel NEC
        // opens instead of Conformation.
        if (PlayerPrefs.GetInt("TotalCoins") > 5000)
        {
            Conformation.SetActive(true);

        }
        else
        {
            NEC.SetActive(true);
        }

    }
    public void yes_BuyPlayer()
    {
        Conformation.SetActive(false);
        // Takes 5000 without its own check, relying on buyPlayer having opened Conformation only
        // above 5000; for example, 6200 coins leaves 1200 and PlayerTeam becomes 1.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
        PlayerPrefs.SetInt("PlayerTeam", 1);
        Cash.text = PlayerPrefs.GetInt("TotalCoins").ToString();

    }
    public void No_BuyPlayer()
    {
        Conformation.SetActive(false);
    }

    public void ok_BuyPlayer()
    {
        NEC.SetActive(false);
    }


    public void GoToSettings()
    {
        AdsManager.instance.showAd(adLocation.Setting);
        SoundsManager.instance.SettingsPanel();
    }
    public void WatchVideo()
    {
        // On platforms other than Android, this handler does nothing.
        if (Application.platform == RuntimePlatform.Android)
        {
            AdsManager.instance.isVideoReady();
        }
    }

    /// <summary>
    /// Shared by the back and next moves to undo what ModeSelect turned on for the Next button.
    /// </summary>
    private void ModeNextBtnDis()
    {
        ModeNextBtn.interactable = false;
        IsModeSelected = false;
    }
}
