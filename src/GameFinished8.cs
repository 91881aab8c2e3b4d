/*
 * Loads scene "Level8" from reload and "MainMenu" from MM; both must be in build settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameFinished8 : MonoBehaviour
{
    public void reload()
    {
        SceneManager.LoadScene("Level8");
    }
    public void MM()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
