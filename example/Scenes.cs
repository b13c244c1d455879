/*
 * Builds each scene's objects in code and fills the components' public fields in place of scene
 * files. Register maps the three menu scenes to their own builders and every name in Levels to the
 * one Level builder, so all eight levels share a layout. Obj creates a named object under an
 * optional parent, and Add creates such a child holding one component. Store builds the weapon
 * store used by both MainMenu and Menu. Objects created inactive stay hidden until game code or a
 * "show" command turns them on.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as the editor would hold them, every inspector field wired.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each name becomes a loadable scene built by Level. Names with spaces still load from a
    /// command, since Program keeps the whole rest of the line as the argument.
    /// </summary>
    public static readonly string[] Levels = { "Urban City", "UCP Environment", "Castle_Environment", "Army_Environment", "Only_de_aztec", "Only_de_city", "Only_de_dust", "Only_de_nuke" };

    public static void Register()
    {
        Engine.Register("Splash", Splash);
        Engine.Register("MainMenu", MainMenu);
        Engine.Register("Menu", Menu);
        foreach (string level in Levels)
        {
            Engine.Register(level, Level);
        }
    }

    /// <summary>
    /// Every field here is filled before any Awake runs, because the engine calls Awake only after
    /// the builder returns.
    /// </summary>
    static void Splash()
    {
        AdsManager ads = Obj("AdsManager").AddComponent<AdsManager>();
        // Both ad panels start hidden, as children of the AdsManager object.
        ads.videoNotReadyPanel = Obj("VideoNotReady", ads.gameObject, false);
        ads.wantToSeeVideoAD = Obj("WantToSeeVideo", ads.gameObject, false);

        SoundsManager sounds = Obj("SoundsManager").AddComponent<SoundsManager>();
        sounds.Settings = Obj("Settings", sounds.gameObject, false);
        sounds.SoundsSlider = Add<Slider>("SoundsSlider", sounds.Settings);
        // The listeners are added in code, so moving a slider calls SetSoundsLevel or
        // SetMusicLevel on this SoundsManager.
        sounds.SoundsSlider.onValueChanged.AddListener(sounds.SetSoundsLevel);
        sounds.MusicSlider = Add<Slider>("MusicSlider", sounds.Settings);
        sounds.MusicSlider.onValueChanged.AddListener(sounds.SetMusicLevel);
        // Created directly rather than from an asset; it keeps only the values later passed to
        // SetFloat.
        sounds.Audio_Mixer = new AudioMixer();
        // Each music and effect source is a separate child of the SoundsManager object, named
        // after its field.
        sounds.MainMenuMusic = Add<AudioSource>("MainMenuMusic", sounds.gameObject);
        sounds.GamePlayMusic = Add<AudioSource>("GamePlayMusic", sounds.gameObject);
        sounds.ArmyGamePlayMusic = Add<AudioSource>("ArmyGamePlayMusic", sounds.gameObject);
        sounds.ButtonSound = Add<AudioSource>("ButtonSound", sounds.gameObject);
        sounds.LevelComplete_DS = Add<AudioSource>("LevelComplete_DS", sounds.gameObject);
        sounds.LevelFail_DS = Add<AudioSource>("LevelFail_DS", sounds.gameObject);

        Obj("Splash").AddComponent<Splash>();
    }

    static void MainMenu()
    {
        MainMenuController menu = Obj("MainMenuController").AddComponent<MainMenuController>();
        menu.Loading = Obj("SceneLoader").AddComponent<bl_SceneLoader>();
        menu.BtnsFlashingSpeed = 2f;
        GameObject canvas = Obj("Canvas");
        // These fields are arrays; each gets one object here.
        menu.MainCanvas = new[] { canvas };
        menu.Cash = Add<Text>("Cash", canvas);
        menu.MainMenu = new[] { Obj("MainMenu", canvas) };
        // The store panel is built by Store and starts inactive under the canvas.
        menu.Store = new[] { Store(canvas) };
        menu.Shop = new[] { Obj("Shop", canvas, false) };
        menu.ModeSelection = Obj("ModeSelection", canvas, false);
        menu.ModeNextBtn = Add<Button>("Next", menu.ModeSelection);
        // Both the Next button and the Play object carry a CanvasGroup, so
        // GetComponent<CanvasGroup> finds one on each.
        menu.ModeNextBtn.gameObject.AddComponent<CanvasGroup>();
        menu.playBtn = Obj("Play", menu.ModeSelection);
        menu.playBtn.AddComponent<Text>().text = "Play";
        menu.playBtn.AddComponent<CanvasGroup>();
        // The flasher on Play gets speed 1 and the colours white and yellow.
        flasher flash = menu.playBtn.AddComponent<flasher>();
        flash.speed = 1f;
        flash.col1 = Color.white;
        flash.col2 = Color.yellow;
        menu.levelsSelectionBtns = Obj("LevelsSelection", canvas, false);
        // A root object rather than a canvas child, created inactive, so its children Conformation
        // and NotEnoughCoins stay hidden until it is shown.
        GameObject team = Obj("TeamStore", null, false);
        menu.BuildTeamStore = new[] { team };
        menu.Conformation = Obj("Conformation", team, false);
        // A second object named "NotEnoughCoins" also exists inside the store panel; a "show" by
        // name reaches whichever comes first.
        menu.NEC = Obj("NotEnoughCoins", team, false);
    }

    static void Menu()
    {
        GameObject canvas = Obj("Canvas");
        // The Menu object is active under the canvas, and TotalCoins sits beneath it.
        MainMenu_Script menu = Obj("Menu", canvas).AddComponent<MainMenu_Script>();
        menu.TotalCoins = Add<Text>("TotalCoins", menu.gameObject);
        menu.levelloading = Obj("Loading", canvas, false);
        menu.ExitPanel = Obj("ExitPanel", canvas, false);
        menu.gos_Cong = Obj("Congratulations", canvas, false);
        menu.gos_VideoNotAvaiable = Obj("VideoNotAvailable", canvas, false);
        // The same store layout as in MainMenu, reached here through WeaponStore.
        menu.WeaponStore = Store(canvas);
        menu.AttachmentSystem = Obj("Attachments", canvas, false);
        menu.BIKESelection = Obj("BikeSelection", canvas, false);
    }

    /// <summary>
    /// Shared by every level. The engine marks the level as the active scene before this runs, so
    /// PlayerSelection_Script's Awake records that level's name.
    /// </summary>
    static void Level()
    {
        Obj("GameController").AddComponent<GameController>();
        GameObject player = Obj("Player");
        player.AddComponent<PlayerSelection_Script>();
        SelectGun guns = player.AddComponent<SelectGun>();
        // Five weapon objects, each an active child of Player, one per SelectGun field.
        guns.ak47behavious = Add<WeaponBehavior>("AK47", player);
        guns.mp5behavious = Add<WeaponBehavior>("MP5", player);
        guns.m4behavious = Add<WeaponBehavior>("M4", player);
        guns.shotgunbehavious = Add<WeaponBehavior>("Shotgun", player);
        guns.sniperbehavious = Add<WeaponBehavior>("Sniper", player);
        GameObject complete = Obj("MissionComplete", null, false);
        // DoubleCoins is active itself but stays hidden while its MissionComplete parent is
        // inactive.
        complete.AddComponent<MissionComplete>().doubleCoins = Obj("DoubleCoins", complete);
    }

    /// <summary>
    /// Builds a six-weapon store. Every per-weapon array is sized from WeaponPrice, so index i is
    /// the same weapon in each; weapon 3, for example, costs 800 and has power 65, range 60,
    /// magazine 40 and speed 80.
    /// </summary>
    static GameObject Store(GameObject parent)
    {
        GameObject panel = Obj("Store", parent, false);
        WeaponCaches1 store = panel.AddComponent<WeaponCaches1>();
        store.WeaponPrice = new[] { 0, 200, 400, 800, 1500, 3000 };
        store.power_f = new[] { 30f, 45f, 55f, 65f, 80f, 95f };
        store.range_f = new[] { 20f, 35f, 50f, 60f, 40f, 100f };
        store.Magzine_f = new[] { 30f, 30f, 30f, 40f, 8f, 5f };
        store.speed_f = new[] { 60f, 90f, 70f, 80f, 30f, 20f };
        store.buyAlert = Add<Text>("BuyAlert", panel);
        store.power = Add<Slider>("Power", panel);
        store.range = Add<Slider>("Range", panel);
        store.Magzine = Add<Slider>("Magazine", panel);
        store.speed = Add<Slider>("Speed", panel);
        store.WeaponDetail = Add<Image>("WeaponDetail", panel);
        store.Guns_3D = Obj("Guns3D", panel);
        int count = store.WeaponPrice.Length;
        store.WeaponText = new Text[count];
        store.GunPriceText = new Text[count];
        store.Guns = new GameObject[count];
        store.LockedWeapon = new GameObject[count];
        store.WeaponBtns = new RectTransform[count];
        // Each weapon gets a button object with a "Locked" status text, a price text and a 3D gun
        // turning at speed 30.
        for (int i = 0; i < count; i++)
        {
            store.WeaponBtns[i] = Add<RectTransform>("Weapon" + i, panel);
            store.WeaponText[i] = Add<Text>("Status", store.WeaponBtns[i].gameObject);
            store.WeaponText[i].text = "Locked";
            // The Lock child is active only for i > 0, so weapon 0 starts without a lock and
            // weapons 1 to 5 with one.
            store.LockedWeapon[i] = Obj("Lock", store.WeaponBtns[i].gameObject, i > 0);
            store.GunPriceText[i] = Add<Text>("Price" + i, panel);
            store.GunPriceText[i].text = store.WeaponPrice[i].ToString();
            store.Guns[i] = Obj("Gun" + i, store.Guns_3D);
            store.Guns[i].AddComponent<MeshRenderer>();
            store.Guns[i].AddComponent<WeaponRotation>().rotationSpeed = 30;
        }
        store.BuyBtn = Obj("Buy", panel, false);
        store.NextBtn = Obj("Next", panel, false);
        store.conformationBuy = Obj("ConfirmBuy", panel, false);
        store.NEC_ = Obj("NotEnoughCoins", panel, false);
        store.VideoBtn = Obj("Video", panel, false);
        store.VideoNotAvailable = Obj("VideoNotAvailable", panel, false);
        store.UpTrans = 20f;
        store.DownTrans = -20f;
        store.Speed = 5f;
        return panel;
    }

    /// <summary>
    /// Parenting comes before SetActive, so a child of an inactive parent is inactive in the
    /// hierarchy even when active itself. Nothing is woken while a scene is being built.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent)
        {
            go.transform.parent = parent.transform;
        }
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The component goes on a new active child named name, not on parent itself.
    /// </summary>
    static T Add<T>(string name, GameObject parent) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }
}
