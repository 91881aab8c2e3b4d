/*
 * Loads scene "Level7" from reload and "MainMenu" from MM; both need build settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver7 : MonoBehaviour
{
    public void reload()
    {
        SceneManager.LoadScene("Level7");
    }
    public void MM()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
