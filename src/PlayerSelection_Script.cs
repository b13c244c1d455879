using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps the name of the map being played, which MissionComplete reads to unlock its next level.
/// </summary>
public class PlayerSelection_Script : MonoBehaviour
{
    public static string loadedLevelName;

    void Awake()
    {
        loadedLevelName = SceneManager.GetActiveScene().name;
    }
}
