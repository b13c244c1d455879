/*
 * Drives the main menu: on first run it seeds the saved coin balance at 100 and shows it, routes
 * button presses by name, and swaps this panel for the store or attachment panel after a timed
 * loading overlay. A saved "FromLevel" flag decides whether enabling the menu runs the splash
 * coroutine. Enabling always sets that flag to 1, and opening the exit panel resets it to 0.
 * Rewarded video requests store the parsed bonus in cashAdded, which the ad result callback later
 * adds to the saved coin total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class MainMenu_Script : MonoBehaviour
{

	public GameObject WeaponStore;
	public GameObject ExitPanel;
	public GameObject BIKESelection;
	public GameObject levelloading;
	public GameObject AttachmentSystem;
	public GameObject gos_Cong;
	public GameObject gos_VideoNotAvaiable;
	public Text TotalCoins;
	/// <summary>
	/// Held between WatchVideo and HandleShowResult, so a second WatchVideo call before the
	/// callback fires replaces the amount that gets paid.
	/// </summary>
	int cashAdded;

	string zoneId = "rewardedVideo";

	/// <summary>
	/// Blocks Escape from reopening the exit panel until ExitBack clears it.
	/// </summary>
	bool IsShow;

	static Dictionary<String, int> dl;

    

    // Use this for initialization
    void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		IsShow = false;
		// GetInt returns 0 for a missing key, so a fresh install takes this branch once; the flag
		// then stops later runs from resetting the balance to 100.
		if (PlayerPrefs.GetInt ("FirstTimeCoins") == 0)
		{
			PlayerPrefs.SetInt ("TotalCoins", 100);
			PlayerPrefs.SetInt ("FirstTimeCoins", 1);

		}
		TotalCoins.text = (PlayerPrefs.GetInt ("TotalCoins")).ToString ();

	}
	void OnEnable()
	{
		// The splash runs only while the flag is 0 (unset, or reset by an exit path); setting it
		// to 1 afterwards makes a later re-enable skip it.
		if (PlayerPrefs.GetInt ("FromLevel") == 0) {
			StartCoroutine (ShowAdSplash ());
		}
		PlayerPrefs.SetInt ("FromLevel", 1);
	}
	private void showSplashAds()
	{
		

	}
	private IEnumerator ShowAdWhenReady()
	{

		yield return null;
	}

	private IEnumerator ShowAdSplash()
	{
		levelloading.SetActive (true);
		// The overlay stays up two seconds before the splash call, which is made only on Android.
		yield return new WaitForSeconds (2f);
		if(Application.platform == RuntimePlatform.Android)
			StartApp.StartAppWrapper.showSplash (); 
		levelloading.SetActive (false);
	}


    // Update is called once per frame
    void Update()
	{
		// Resets the time scale every frame while this component runs, so any other value set
		// elsewhere does not persist in the menu.
		Time.timeScale = 1f;
		if (Input.GetKeyUp (KeyCode.Escape) && !IsShow && gameObject.activeInHierarchy) {
			PlayerPrefs.SetInt ("FromLevel", 0);
			Debug.Log ("Exit");
			ExitPanel.SetActive (true);
			IsShow = true;
		}
	}

	public void OpenLink(string link)
	{
		Application.OpenURL(link);
	}

	public void ExitBack()
	{
		ExitPanel.SetActive(false);
		IsShow = false;
	}

	public void ExitOK()
	{
		Application.Quit();
	}

	// Button Function
	public void BtnController(string btnName)
	{
		// Names not listed here do nothing.
		switch (btnName)
		{
		case "Play":
			StartCoroutine (showAds ());
			break;

		case "Rate":
			string linkRate = "https://play.google.com/store/apps/details?id=com.example.sniper.strike";
			Application.OpenURL(linkRate);
			break;

		case "More":
			string linkMore = "https://play.google.com/store/apps/developer?id=Example+Games";
			Application.OpenURL(linkMore);
			break;
		case "Privacy":
			string linkPrivacy = "http://studio.example/privacy.html";
			Application.OpenURL (linkPrivacy);
			break;
		case "Attachments":
			StartCoroutine (showAdsAttachments ());
			break;

		case "Exit":
			Debug.Log ("Exit");
			PlayerPrefs.SetInt ("FromLevel", 0);
			ExitPanel.SetActive(true);
			IsShow = true;
			break;

		}
	}
	/// <summary>
	/// Shows the overlay for 2.5 seconds in total, then switches to the attachment panel.
	/// Deactivating this object stops coroutines started on it, so that step comes last.
	/// </summary>
	IEnumerator showAdsAttachments(){
		levelloading.SetActive (true);
		yield return new WaitForSeconds (2f);
		yield return new WaitForSeconds (0.5f);
		levelloading.SetActive (false);
		AttachmentSystem.SetActive (true);
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Same sequence as the attachments path, with 2 seconds in total, ending on WeaponStore.
	/// </summary>
	IEnumerator showAds(){
		levelloading.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		yield return new WaitForSeconds (0.5f);
		levelloading.SetActive (false);
		WeaponStore.SetActive (true);
		gameObject.SetActive (false);
	}

	public void WatchVideo(string bonusPoints)
	{
		// int.Parse throws on non-numeric text, so the button argument must be a plain integer
		// such as "50".
		cashAdded = int.Parse (bonusPoints);
		if (string.IsNullOrEmpty(zoneId))
			zoneId = null;
		// When no ad is ready, the unavailable dialog opens and cashAdded is stored but never
		// paid.
		if (Advertisement.IsReady (zoneId)) {
			ShowOptions options = new ShowOptions ();
			options.resultCallback = HandleShowResult;
			Advertisement.Show (zoneId, options);
		} else {
			VideoNotShow ();
		}
	}
	void HandleShowResult (ShowResult result)
	{
		// Only a finished view pays out; skipped or failed results change nothing. For example, a
		// balance of 100 with cashAdded 50 saves and shows 150.
		if (result == ShowResult.Finished) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + cashAdded);
			TotalCoins.text = (PlayerPrefs.GetInt ("TotalCoins")).ToString ();
			Congratulaion ();
		}
	}
	public void VideoNotShow()
	{
		gos_VideoNotAvaiable.SetActive (true);

	}
	public void VideoNotShowClose()
	{
		gos_VideoNotAvaiable.SetActive (false);
	}
	public void Congratulaion()
	{
		gos_Cong.SetActive (true);
	}
	public void CloseDialogue()
	{
		gos_Cong.SetActive (false);
	}
}
