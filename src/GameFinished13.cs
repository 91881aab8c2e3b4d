/*
 * Loads scene "Level13" from reload and "MainMenu" from MM; both must be in build settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameFinished13 : MonoBehaviour
{
    public void reload()
    {
        SceneManager.LoadScene("Level13");
    }
    public void MM()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
