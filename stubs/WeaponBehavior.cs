// Stand-in for the bought FPS kit's weapon component: only the flag that gives the player the weapon.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}
