/*
 * Switches between a pause panel and a settings panel. Start hides both panels. OnSet opens
 * settings and OfSet goes back to pause, and both keep Time.timeScale at 0 so the game stays
 * frozen.
 */
using UnityEngine.UI;
using UnityEngine;


public class SettMenu : MonoBehaviour {

	public GameObject pauseButton;
	public GameObject pausePanel;
	public GameObject setPanel;
	public GameObject moveButton;
	public GameObject tiltButton;
	public GameObject backButton;





	// Use this for initialization
	void Start () {

		pausePanel.SetActive (false);
		setPanel.SetActive (false);
	}

	public void OnSet(){


		pausePanel.SetActive (false);
		setPanel.SetActive (true);
		Time.timeScale = 0f;

	}
	public void OfSet(){


		pausePanel.SetActive (true);
		setPanel.SetActive (false);
		Time.timeScale = 0f;

	}


}
