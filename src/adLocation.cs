/// <summary>
/// Names the screens and moments where an ad may be shown, including rewarded video.
/// </summary>
public enum adLocation
{
    Splash,
    MainMenu,
    GameStart,
    WeaponSelection,
    LevelSelection,
    SceneSelection,
    Setting,
    Store,
    Loading,
    Pause,
    LevelComplete,
    LevelFail,
    NextLevel,
    Restart,
    RewardedVideo
}
