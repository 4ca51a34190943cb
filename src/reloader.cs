/*
 * Loads the scene named 2dGAME whenever Reload is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class reloader : MonoBehaviour
{
    public void Reload()
    {
        SceneManager.LoadScene("2dGAME");
    }
}
