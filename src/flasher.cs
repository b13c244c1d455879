/*
 * Pulses color or alpha every frame on each of SpriteRenderer, MeshRenderer, Light, CanvasGroup
 * and Text that the object has. All of them share one PingPong phase with a period of 2/speed
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class flasher : MonoBehaviour
{
    public float speed;
    public Color col1;
    public Color col2;

    void Update()
    {
        if (GetComponent<SpriteRenderer>())
        {
            // Reading .material gives this renderer its own material copy, so other objects
            // sharing the material are not recolored.
            GetComponent<SpriteRenderer>().material.color= Color.Lerp(Color.grey, Color.yellow, Mathf.PingPong(Time.time * speed, 1f));
        }
        if (GetComponent<MeshRenderer>())
        {
            GetComponent<MeshRenderer>().material.color = Color.Lerp(Color.red, Color.yellow, Mathf.PingPong(Time.time * speed, 1f));
        }
        if (GetComponent<Light>())
        {
            GetComponent<Light>().color = Color.Lerp(Color.red, Color.yellow, Mathf.PingPong(Time.time * speed, 1f));
        }
        if (GetComponent<CanvasGroup>())
        {
            GetComponent<CanvasGroup>().alpha = Mathf.Lerp(0.4f, 1f, Mathf.PingPong(Time.time * speed, 1f));
        }
        if (GetComponent<Text>())
        {
            // Only Text uses the inspector colors col1 and col2; the other components use fixed
            // color pairs.
            GetComponent<Text>().color = Color.Lerp(col1, col2, Mathf.PingPong(Time.time * speed, 1f));
        }


    }
}
