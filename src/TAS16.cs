/*
 * Tracks the score and a 120-second countdown for one level. Start sets the score to zero, finds
 * CurrentLevel from the scene name and saves. AddScore16 adds points and refreshes the label. On
 * each frame, Update ticks the timer, calls over.OnPause once the timer is below zero, writes
 * Level16_score and, from 50 points, sets Level17 to 1.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Xml.Serialization;
public class TAS16 : MonoBehaviour {

	public Text scoreText ; 
	public int score ;
	public Text RT;
	private int CurrentLevel ;
	private float timeleft = 120f;
	private int LevelAmount = 20;
	public GameOver over;

	void Start () {
		score = 0;
		CheckCurrentLevel ();
		UpdateScore16 ();
	}

	void Update() {

		timeleft -= Time.deltaTime;
		RT.text = "Time : " + Mathf.Round (timeleft);
		if (timeleft < 0) 
		{
			over.OnPause ();
		} 
		PlayerPrefs.SetInt ("Level16_score", score);
		if(score >= 50){
			PlayerPrefs.SetInt("Level17",1);
		}
	}


	public void AddScore16(int newScoreValue16) {
		score += newScoreValue16;
		UpdateScore16();
	}

	void UpdateScore16 (){
		scoreText.text = "Score : " + score;
	}
	void CheckCurrentLevel(){
		// A scene named Level16 gives CurrentLevel 16. The loop variable i only reaches 19, and a
		// name that matches nothing leaves CurrentLevel at 0 and saves nothing.
		for (int i = 1; i < LevelAmount; i++) {
			if (SceneManager.GetActiveScene ().name == "Level" + i) {
				CurrentLevel = i;
				SaveMyGame ();
			}
		}
	}
	void SaveMyGame(){

		int NextLevel = CurrentLevel + 1 ; //เลเวลถัดไป

		if (NextLevel < LevelAmount && score >= 50) // ถ้าเลเวลถัดไปไม่เกินจำนวนที่ต้องการ 
		{
			PlayerPrefs.SetInt ("Level" + NextLevel.ToString (), 1);
			PlayerPrefs.SetInt("Level"+CurrentLevel.ToString()+"_score", score);
		}
		else
		{
			PlayerPrefs.SetInt ("Level" + CurrentLevel.ToString () + "_score" , score);
		}
	}
}
