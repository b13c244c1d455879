/*
 * Keeps one audio object alive across scenes, which other scripts reach through the static
 * instance to switch music, play single sound cues and open the settings panel. Awake keeps the
 * first copy and destroys later ones, so each scene can hold one without doubling the music.
 * Volumes are stored in PlayerPrefs as G_Sound and G_Music, sent to exposed AudioMixer parameters
 * at start, and updated from the sliders. Play_Sound maps each SoundsLocation to which music
 * sources play, stop, pause or resume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Audio;

public class SoundsManager : MonoBehaviour
{
    public static SoundsManager instance;


    public GameObject Settings;
    public Slider SoundsSlider;
    public Slider MusicSlider;

    public AudioMixer Audio_Mixer;

    public AudioSource MainMenuMusic;
    public AudioSource GamePlayMusic;
    public AudioSource ArmyGamePlayMusic;
    public AudioSource ButtonSound;
    public AudioSource LevelComplete_DS;
    public AudioSource LevelFail_DS;

    private void Awake()
    {

        // Runs on every copy; a later copy is still removed by the else branch below.
        DontDestroyOnLoad(gameObject);
        if (instance == null)

        {
            instance = this;
            // Only the kept instance subscribes, so the scene-load log runs once per load.
            SceneManager.sceneLoaded += OnSceneLoaded;
        }
        else

        {
            Destroy(transform.gameObject);
        }

    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)

    {
        Debug.Log("Start Function   " + SceneManager.GetActiveScene().name);
    }

    void Start()
    {
        // A missing "First" key reads as 0, so the defaults of 10 are written only on the first
        // run.
        if (PlayerPrefs.GetInt("First") == 0)
        {
            PlayerPrefs.SetFloat("G_Sound", 10);
            PlayerPrefs.SetFloat("G_Music", 10);
            PlayerPrefs.SetInt("First", 1);
        }
        SoundsSlider.value = PlayerPrefs.GetFloat("G_Sound");
        MusicSlider.value = PlayerPrefs.GetFloat("G_Music");
        // Slider values go to the mixer parameters unchanged, so the slider range is the parameter
        // range.
        Audio_Mixer.SetFloat("BG_Sound", SoundsSlider.value);
        Audio_Mixer.SetFloat("Music", MusicSlider.value);

    }

    void Update()
    {
        

    }



    public void SetSoundsLevel(float SoundsLevel)

    {
        // The mixer takes the callback argument, but the saved value is read from the slider, so
        // the two agree when the slider raised the call.
        Audio_Mixer.SetFloat("BG_Sound", SoundsLevel);
        PlayerPrefs.SetFloat("G_Sound", SoundsSlider.value);
    }

    public void SetMusicLevel(float MusicLevel)

    {
        Audio_Mixer.SetFloat("Music", MusicLevel);
        PlayerPrefs.SetFloat("G_Music", MusicSlider.value);
    }



    public void Play_Sound(SoundsLocation Location)


    {
        if (Location == SoundsLocation.MainMenu)
        {
            MainMenuMusic.Play();
            GamePlayMusic.Stop();
            ArmyGamePlayMusic.Stop();
        }
        else if (Location == SoundsLocation.LevelSelection)
        {
            // For LevelSelection and Store, all three tracks stop, so no music plays.
            MainMenuMusic.Stop();
            GamePlayMusic.Stop();
            ArmyGamePlayMusic.Stop();
        }
        else if (Location == SoundsLocation.Store)
        {
            MainMenuMusic.Stop();
            GamePlayMusic.Stop();
            ArmyGamePlayMusic.Stop();
        }
        else if (Location == SoundsLocation.GamePlayMusic)
        {
            // The track is chosen by the active scene name; any other scene gets no gameplay
            // track, though menu music still stops.
            if (SceneManager.GetActiveScene().name == "Castle_Environment")
            {
                GamePlayMusic.Play();
            }
            else if (SceneManager.GetActiveScene().name == "Army_Environment")
            {
                ArmyGamePlayMusic.Play();
            }
            MainMenuMusic.Stop();
        }
        else if (Location == SoundsLocation.Pause)
        {
            GamePlayMusic.Pause();
            ArmyGamePlayMusic.Pause();
        }
        else if (Location == SoundsLocation.Resume)
        {
            GamePlayMusic.UnPause();
            ArmyGamePlayMusic.UnPause();
        }
        else if (Location == SoundsLocation.LevelComplete)
        {
            LevelComplete_DS.Play();
            // Gameplay music is paused rather than stopped, so a later Resume continues from the
            // same point.
            GamePlayMusic.Pause();
            ArmyGamePlayMusic.Pause();
        }
        else if (Location == SoundsLocation.LevelFail)
        {
            LevelFail_DS.Play();
            GamePlayMusic.Pause();
            ArmyGamePlayMusic.Pause();
        }
        else if (Location == SoundsLocation.pickup)
        {
            GamePlayMusic.Pause();
            ArmyGamePlayMusic.Pause();
        }
        else if (Location == SoundsLocation.ButtonSound)
        {
            ButtonSound.Play();

        }


    }
    public void SettingsPanel()
    {
        Settings.SetActive(true);
    }
    public void SettingsPanelOk()
    {
        Settings.SetActive(false);
    }


}
