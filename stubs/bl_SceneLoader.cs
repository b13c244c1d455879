// Stand-in for the bought scene-loading asset's loader component: LoadLevel loads the scene (the
// asset's loading screen is not drawn).
using UnityEngine;
using UnityEngine.SceneManagement;

public class bl_SceneLoader : MonoBehaviour
{
    public void LoadLevel(string level)
    {
        Debug.Log("[bl_SceneLoader] loading " + level);
        SceneManager.LoadScene(level);
    }
}
