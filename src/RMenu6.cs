/*
 * Runs the end-of-level reward screen. Start hides the panel, restores normal time, remembers the
 * current scene name and requests a banner ad. OnPause shows the panel and freezes time, and
 * OnUnPause reverses both. FixedUpdate turns on stars by score thresholds taken from sc and
 * refreshes the score text. Button handlers reload the remembered scene or load another scene by
 * name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class RMenu6 : MonoBehaviour
{
    public GameObject rewardPanel;
    public GameObject restartButton;
    public GameObject mmButton;
    public GameObject exitButton;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;
    /// <summary>
    /// Set in Start, so restart only works after Start has run.
    /// </summary>
    string active;
    public TAS6 sc;
    public Text scoreText;
    public GoogleMobileAdsDemoScript1 govideo;

    // Start is called before the first frame update
    void Start()
    {
        OnUnPause();
        Scene scene = SceneManager.GetActiveScene();
        active = scene.name;
        govideo.RequestBanner();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so an interstitial show is attempted each frame while the reward panel
        // is open.
        if (rewardPanel.activeSelf)
        {
            govideo.ShowInterstitial();
        }
    }

    public void OnPause()
    {
        rewardPanel.SetActive(true);
        // A time scale of zero also stops FixedUpdate, so the stars and score text stay as they
        // were when the panel opened.
        Time.timeScale = 0.0f;
        Debug.Log(sc.score);
    }

    public void OnUnPause()
    {
        rewardPanel.SetActive(false);
        Time.timeScale = 1.0f;
    }

    public void FixedUpdate()
    {
        // The thresholds are cumulative and no star is ever hidden here. For example, a score of
        // 50 shows Star1 and Star2.
        if (sc.score > 0)
        {
            Debug.Log("Star1 Active");
            Star1.SetActive(true);
        }
        if (sc.score >= 40)
        {
            Debug.Log("Star2 Active");
            Star2.SetActive(true);
        }
        if (sc.score >= 70)
        {
            Debug.Log("Star3 Active");
            Star3.SetActive(true);
        }
        scoreText.text = "Score : " + sc.score; 
    }

    public void restart()
    {
        SceneManager.LoadScene(active);
    }

    /// <summary>
    /// Loads whatever scene name the caller passes, such as a value set on a button event.
    /// </summary>
    public void MMLoad(string MainMenu)
    {
        SceneManager.LoadScene(MainMenu);
    }

    public void Next()
    {
        SceneManager.LoadScene("Level7");
    }
}
