/*
 * Checks the Splash timeline and the SoundsManager sliders, settings panel and music choice per
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SplashAndSoundTests : GameTest
{
    [Fact]
    public void SplashPlaysMenuMusicShowsTheSplashAdThenLoadsTheMainMenu()
    {
        Load("Splash");
        Assert.True(SoundsManager.instance.MainMenuMusic.isPlaying);
        // The splash ad appears between 1.4 and 1.6 seconds, and MainMenu loads between 3.4 and
        // 3.6 seconds.
        Engine.Run(1.4f);
        Assert.DoesNotContain("[StartApp] splash shown", Log);
        Engine.Run(0.2f);
        Assert.Contains("[StartApp] splash shown", Log);
        Engine.Run(1.8f);
        Assert.Equal("Splash", SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SoundSlidersDriveTheMixerAndMusicFollowsTheLocation()
    {
        Load("Splash");
        SoundsManager sounds = SoundsManager.instance;
        // The music slider starts at 10.
        Assert.Equal(10f, sounds.MusicSlider.value);
        sounds.SoundsSlider.value = 4f;
        // Moving the sounds slider sets the mixer's BG_Sound and saves G_Sound.
        Assert.True(sounds.Audio_Mixer.GetFloat("BG_Sound", out float level));
        Assert.Equal(4f, level);
        Assert.Equal(4f, PlayerPrefs.GetFloat("G_Sound"));
        sounds.SettingsPanel();
        Assert.True(sounds.Settings.activeSelf);
        sounds.SettingsPanelOk();
        Assert.False(sounds.Settings.activeSelf);

        Load("Army_Environment");
        sounds.Play_Sound(SoundsLocation.GamePlayMusic);
        sounds.Play_Sound(SoundsLocation.Pause);
        sounds.Play_Sound(SoundsLocation.Resume);
        // In the army scene gameplay music plays the army track, and Pause then Resume leave it
        // playing.
        Assert.True(sounds.ArmyGamePlayMusic.isPlaying);
        Assert.False(sounds.GamePlayMusic.isPlaying);
        Assert.False(sounds.MainMenuMusic.isPlaying);
        Assert.Equal(1, Count("Start Function   Army_Environment"));
    }
}
