/*
 * Gives the player one weapon chosen by the integer saved under the PlayerPrefs key "Gun", mapping
 * 1 to 5 onto the five WeaponBehavior references. Start sets the flag on load and Update sets it
 * again every frame.
 */
using UnityEngine;

public class SelectGun : MonoBehaviour
{
    public WeaponBehavior mp5behavious,m4behavious,ak47behavious,shotgunbehavious,sniperbehavious;
    void Start()
    {
        // Any value outside 1 to 5, including the default 0 for a missing key, grants nothing.
        if (PlayerPrefs.GetInt("Gun") == 1)
        {
            ak47behavious.haveWeapon = true;
        } else if (PlayerPrefs.GetInt("Gun") == 2) {
            mp5behavious.haveWeapon = true;
        } else if (PlayerPrefs.GetInt("Gun") == 3) {
            m4behavious.haveWeapon = true;
        } else if (PlayerPrefs.GetInt("Gun") == 4) {
            shotgunbehavious.haveWeapon = true;
        } else if (PlayerPrefs.GetInt("Gun") == 5) {
            sniperbehavious.haveWeapon = true;
        }
    }

    /// <summary>
    /// Flags are only ever set to true, so changing "Gun" mid-game leaves the earlier weapon's
    /// haveWeapon still true.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("Gun") == 1)
        {
            ak47behavious.haveWeapon = true;
        }
        else if (PlayerPrefs.GetInt("Gun") == 2)
        {
            mp5behavious.haveWeapon = true;
        }
        else if (PlayerPrefs.GetInt("Gun") == 3)
        {
            m4behavious.haveWeapon = true;
        }
        else if (PlayerPrefs.GetInt("Gun") == 4)
        {
            shotgunbehavious.haveWeapon = true;
        }
        else if (PlayerPrefs.GetInt("Gun") == 5)
        {
            sniperbehavious.haveWeapon = true;
        }
    }
}
