using UnityEngine;

/// <summary>
/// Counts the seconds of the level being played; MissionComplete turns them into a time bonus.
/// </summary>
public class GameController : MonoBehaviour
{
    public static float timeCount;

    void Start()
    {
        timeCount = 0;
    }

    void Update()
    {
        timeCount += Time.deltaTime;
    }
}
