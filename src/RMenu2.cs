/*
 * Turns the score in sc into up to three stars and runs an end-of-level panel. Start hides the
 * panel, resumes time and requests a banner. OnPause shows the panel and freezes time, and Update
 * asks govideo for an interstitial every frame the panel is active. Next loads Level3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RMenu2 : MonoBehaviour {


    public GameObject rewardPanel;
    public GameObject restartButton;
    public GameObject mmButton;
    public GameObject exitButton;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;
    private string active;
    public TAS2 sc;
    public Text scoreText;
    public GoogleMobileAdsDemoScript1 govideo;

    // Use this for initialization
    void Start()
    {
        // Time.timeScale is global and survives scene loads, so without this reset a restart from
        // the frozen panel would start paused.
        OnUnPause();
        Scene scene = SceneManager.GetActiveScene();
        active = scene.name;
        govideo.RequestBanner();
    }

    void Update()
    {
        if (rewardPanel.activeSelf)
        {
            govideo.ShowInterstitial();
        }
    }

    public void OnPause()
    {
        rewardPanel.SetActive(true);
        Time.timeScale = 0f;
        Debug.Log(sc.score);
    }
    public void OnUnPause()
    {
        rewardPanel.SetActive(false);
        Time.timeScale = 1;
    }
    public void FixedUpdate()
    {
        // The thresholds stack and stars are never switched off, so a score of 45 lights Star1 and
        // Star2. Unity skips FixedUpdate at timeScale 0, so this stops updating while paused.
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
    public void MMLoad(string MainMenu)
    {
        SceneManager.LoadScene(MainMenu);
    }

    public void Next()
    {
        SceneManager.LoadScene("Level3");
    }
}
