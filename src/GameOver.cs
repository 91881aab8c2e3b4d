using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Game-over panel for any level; reload returns to whichever scene was active at Start.
/// </summary>
public class GameOver : MonoBehaviour
{
    public GameObject gameOverPanel;
    public GameObject restartButton;
    public GameObject mmButton;
    private string active;

    public GoogleMobileAdsDemoScript1 govideo;

    void Start()
    {
        Scene currentScene = SceneManager.GetActiveScene();
        // The scene name is cached here so reload works without one class per level.
        active = currentScene.name;
        govideo.RequestInterstitial();
    }

    private void Update()
    {
        // Called every frame, including while paused, since Update still runs at timeScale 0; the
        // interstitial is shown only once the game-over panel is open.
        if (gameOverPanel.activeSelf)
        {
            govideo.ShowInterstitial();
        }
    }

    public void OnPause()
    {
        gameOverPanel.SetActive(true);

        // Freezing time also halts physics and scaled-time coroutines until reload or MM sets it back.
        Time.timeScale = 0f;
    }

    public void reload()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene(active);
    }
    public void MM()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("MainMenu");
    }
}
