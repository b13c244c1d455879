/// <summary>
/// Names the game moments a sound belongs to, from menus to results.
/// </summary>
public enum SoundsLocation
{
    MainMenu,
    LevelSelection,
    Store,
    GamePlayMusic,
    Pause,
    Resume,
    LevelComplete,
    LevelFail,
    pickup,
    ButtonSound
}
