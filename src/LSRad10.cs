/*
 * Fills a loading bar from 0 to 100 at speed units per second of scaled time, showing the whole
 * percent. Once it reaches 100 it shows DONE! and loads the Level10 scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LSRad10 : MonoBehaviour {

    [SerializeField]
    private float currentAmount;
    [SerializeField]
    private float speed;

    public Transform LoadingBar;
    public Transform TextIndicator;
    public Transform TextLoading;
    

    // Use this for initialization
    void Start () {
        currentAmount = 0f;
        // Reset because deltaTime is scaled; at timeScale 0 the bar would never move.
        Time.timeScale = 1;
        Debug.Log(currentAmount);
    }
	
	// Update is called once per frame
    void Update()
    {
        if (currentAmount < 100)
        {
            // With speed 50 the bar reaches 100 after two seconds; with speed 0 it never finishes.
            currentAmount += speed * Time.deltaTime;

            TextIndicator.GetComponent<Text>().text = ((int)currentAmount).ToString() + "%";
            TextLoading.gameObject.SetActive(true);
        }
        else
        {
            TextLoading.gameObject.SetActive(false);
            TextIndicator.GetComponent<Text>().text = "DONE!";
            LoadLevel10();
        }
        LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 100;
    }

    void LoadLevel10()
    {
        SceneManager.LoadScene("Level10");
    }
}
