/*
 * Spins its object about the Y axis at rotationSpeed degrees per second, kept independent of frame
 * rate by Time.deltaTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponRotation : MonoBehaviour
{
    public int rotationSpeed;
    void Start()
    {

    }

    void Update()
    {
        gameObject.transform.Rotate(0,rotationSpeed*Time.deltaTime,0);
    }
}
