/*
 * Builds one level-select entry and stores level state in PlayerPrefs. FillList creates a
 * levelButton copy, lights its stars from the saved score and puts it under Spacer. It then calls
 * Save, which writes the unlocked value of every active object tagged LevelButton. The public
 * methods load a named scene or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using System.Xml.Serialization;

public class RewardManager : MonoBehaviour {

	public GameObject levelButton;
	public Transform Spacer;

	[System.Serializable]
	public class Level { //ข้อมูลของ level

		public string LevelText;
		public int Unlocked;
		public bool IsInteractable;

	}

	void Start () {
		FillList ();
	}



	void FillList (){
		
		GameObject newButton = Instantiate (levelButton);
		LevelButton newLevelButton = newButton.GetComponent<LevelButton> ();



		{
			// For button text "3" the key read is "Level3_score". A missing key reads as 0, so no
			// star lights.
			if (PlayerPrefs.GetInt ("Level" + newLevelButton.LevelText.text + "_score") > 0) {
				Debug.Log ("Star1 Active");
				newLevelButton.Star1.SetActive (true);

			}
			if (PlayerPrefs.GetInt ("Level" + newLevelButton.LevelText.text + "_score") >= 40) {
				newLevelButton.Star2.SetActive (true);

			}
			// Star3 on this screen needs a score of 50, while the results panels use 70.
			if (PlayerPrefs.GetInt ("Level" + newLevelButton.LevelText.text + "_score") >=50) {
				newLevelButton.Star3.SetActive (true);

			}


		}




		newButton.transform.SetParent (Spacer);
		Save ();


	}
	void Save() {
		// This runs after the new button is parented, so the new button is included if it carries
		// the LevelButton tag.
		GameObject[] levelButtons = GameObject.FindGameObjectsWithTag("LevelButton");

		foreach(GameObject go in levelButtons)
		{
			LevelButton button = go.GetComponent<LevelButton>();

			PlayerPrefs.SetInt("Level" + button.LevelText.text, button.unlocked);
		}
	}
	void DeleteAll() {
		PlayerPrefs.DeleteAll();


	}
	void loadLevels(string value) {
		SceneManager.LoadScene(value);

	}
		
	public void LSelect(string LevelSelect){

		SceneManager.LoadScene (LevelSelect);
	}

	public void Opt(string 	Options){

		SceneManager.LoadScene (Options);
	}

	public void Quit(){

		Application.Quit ();
	}
}
