/*
 * Awards coins when this object is enabled and advances the saved level index. The reward is a
 * per-level bonus chosen by the saved "SelectLevel" value plus, for the lower levels, a time bonus
 * derived from GameController.timeCount. Both are added to the saved coin total. It then
 * increments SelectLevel and sets an unlock key for the next level of the map named in
 * PlayerSelection_Script.loadedLevelName. The two static bonus fields stay readable by other code
 * after OnEnable runs. Enabling the object again repeats both the payout and the advancement.
 */
using UnityEngine;

public class MissionComplete : MonoBehaviour
{
    /// <summary>
    /// Set by OnEnable; stays 0 when SelectLevel matches no branch, that is, when it is negative or
    /// 16 and above.
    /// </summary>
    public static int missionCompleteBonus;
    public static int timeBonus;
	public GameObject doubleCoins;
    void OnEnable()
    {
        // Reset first so that an out-of-range level reports no bonus instead of the previous
        // value.
        missionCompleteBonus = 0;
        // The cast applies before the division, so the fraction is dropped first and integer
        // division truncates. For example, 57.9 becomes 57, and 57 / 10 gives 5.
        timeBonus = (int)GameController.timeCount / 10;
        // Levels 0 through 5 add both bonuses. For example, level 2 with timeCount 57.9 adds 30 +
        // 5 = 35 coins.
        if (PlayerPrefs.GetInt("SelectLevel") == 0)
        {
            missionCompleteBonus = 20;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }
        else if (PlayerPrefs.GetInt("SelectLevel") == 1)
        {
            missionCompleteBonus = 20;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }
        else if (PlayerPrefs.GetInt("SelectLevel") == 2)
        {
            missionCompleteBonus = 30;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }
        else if (PlayerPrefs.GetInt("SelectLevel") == 3)
        {
            missionCompleteBonus = 40;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 4)
        {
            missionCompleteBonus = 50;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 5)
        {
            missionCompleteBonus = 60;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + timeBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 6)
        {
            missionCompleteBonus = 70;
            // From level 6 on, timeBonus is still computed and exposed but is not added to the
            // coins.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 7)
        {
            missionCompleteBonus = 80;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 8)
        {
            missionCompleteBonus = 90;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        else if (PlayerPrefs.GetInt("SelectLevel") == 9)
        {
            missionCompleteBonus = 100;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 10)
        {
            // Levels 10 through 15 each pay a flat 150.
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 11)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 12)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 13)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }
        else if (PlayerPrefs.GetInt("SelectLevel") == 14)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        else if (PlayerPrefs.GetInt("SelectLevel") == 15)
        {
            missionCompleteBonus = 150;
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus);
        }

        // Any index below 16, including negative ones, advances by one; an index of 16 or above is
        // left unchanged and no unlock key is written.
        if (PlayerPrefs.GetInt("SelectLevel") < 16)
        {

            // The increment happens before the unlock keys are built, so each key uses the new
            // index plus one. For example, finishing level 2 stores SelectLevel 3 and sets the
            // map's "_Level4" key to 1.
            PlayerPrefs.SetInt("SelectLevel", PlayerPrefs.GetInt("SelectLevel") + 1);
            Debug.Log(PlayerPrefs.GetInt("SelectLevel"));
            // Only these four map names write a key. Any other name advances SelectLevel without
            // unlocking anything.
            if (PlayerSelection_Script.loadedLevelName == "Only_de_aztec")
            {
                PlayerPrefs.SetInt("aztec_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
            }
            if (PlayerSelection_Script.loadedLevelName == "Only_de_city")
            {
                PlayerPrefs.SetInt("city_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
                Debug.Log(PlayerSelection_Script.loadedLevelName + " :SelectLevel :" + PlayerPrefs.GetInt("SelectLevel") + "city_Level :"+ PlayerPrefs.GetInt("city_Level2") + "Valie"+ PlayerPrefs.GetInt("city_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1)));
            }
            if (PlayerSelection_Script.loadedLevelName == "Only_de_dust")
            {
                PlayerPrefs.SetInt("dust_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
            }
            if (PlayerSelection_Script.loadedLevelName == "Only_de_nuke")
            {
                PlayerPrefs.SetInt("nuke_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
            }
        }

    }
    void Update()
    {

    }
}
