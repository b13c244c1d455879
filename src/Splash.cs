/*
 * Plays menu music, asks for the splash ad on Android after 1.5 seconds, then loads MainMenu 2
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour
{
    IEnumerator Start()
    {
        SoundsManager.instance.Play_Sound(SoundsLocation.MainMenu);
        // WaitForSeconds uses scaled time, so a timeScale of 0 would stall the splash.
        Time.timeScale = 1;
        yield return new WaitForSeconds(1.5f);

        if (Application.platform == RuntimePlatform.Android)
        {
            AdsManager.instance.showAd(adLocation.Splash);
        }

        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("MainMenu");

    }
}
