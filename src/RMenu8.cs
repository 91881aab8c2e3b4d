/*
 * Runs the results panel for a level. Start hides the panel, sets time back to normal speed,
 * stores the scene name for restart and requests a banner. OnPause shows the panel and stops time.
 * Each physics step lights stars from the TAS8 score and refreshes the score label. While the
 * panel is active, Update calls ShowInterstitial on every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
public class RMenu8 : MonoBehaviour {

	public GameObject rewardPanel;
	public GameObject restartButton;
	public GameObject mmButton;
	public GameObject exitButton;
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;

	string active;
	public TAS8 sc ;
	public Text scoreText ;

	public GoogleMobileAdsDemoScript1 govideo;
	// Use this for initialization
	void Start () {
		OnUnPause ();
		Scene activeScene = SceneManager.GetActiveScene ();
		active = activeScene.name;
		govideo.RequestBanner ();
	}

	void Update(){
		if (rewardPanel.activeSelf){
			govideo.ShowInterstitial ();
		}
	}

	public void OnPause(){

		rewardPanel.SetActive (true);

		Time.timeScale = 0f;

		Debug.Log (sc.score);



	}

	public void OnUnPause(){

		rewardPanel.SetActive (false);
		Time.timeScale = 1f;
	}
	/// <summary>
	/// Stars are only switched on, never off. A score of 1 lights Star1, 40 also lights Star2, and
	/// 70 lights all three.
	/// </summary>
	public void FixedUpdate(){
		if (sc.score > 0){
			Debug.Log ("Star1 Active");
			Star1.SetActive(true);

		}
		if (sc.score >= 40){
			Debug.Log ("Star2 Active");
			Star2.SetActive(true);

		}
		if (sc.score >= 70){
			Debug.Log ("Star3 Active");
			Star3.SetActive(true);

		}





		scoreText.text = "Score : " + sc.score;
	}
	public void restart (){
		// Reloads the scene name that Start stored, so a restart reopens this same level.
		SceneManager.LoadScene (active);


	}
	public void MMLoad(string MainMenu){
		SceneManager.LoadScene (MainMenu);
	}



	public void Next(){
		// The scene name to load is fixed here and differs in each RMenu class.
		SceneManager.LoadScene ("Level9");
	}



}
