using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A level button of the main menu. RewardManager lights its stars from the score saved for the
/// level named by LevelText, and saves unlocked under "Level" plus that text.
/// </summary>
public class LevelButton : MonoBehaviour {

	public Text LevelText;
	public int unlocked;
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
}
