/*
 * Opens the pause menu, either when this object is clicked or when the player raises its homeSG
 * flag. Opening it stops play, swaps the game UI for the menu and its buttons, and sets pauseGame.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	public GameObject pause;
	public GameObject player;
	public GameObject settings;
	public GameObject resume_button;
	public GameObject home_button;
	public GameObject resumeHandler;
	public GameObject homeHandler;
	public GameObject pauseCube;
	public GameObject GameUI;
	public GameObject bonusButtons;
	public GameObject insto2;
	public GameObject faceo2;
	public GameObject pauseUI;
	public bool pauseGame;

	void Start () {
	}
	
	void Update () {
		// The flag is cleared right after the menu opens, so each time it is set the menu opens
		// once.
		if(player.GetComponent<Player>().homeSG){
			resPause();
			player.GetComponent<Player>().homeSG = false;
		}
	}

	void OnMouseDown () {
		resPause();
	}

	/// <summary>
	/// Home reverses these steps and clears pauseGame again.
	/// </summary>
	void resPause(){
		bonusButtons.SetActive(true);
		player.GetComponent<Player>().startGame = false;
		pause.SetActive(false);
		pauseCube.SetActive(true);
		settings.SetActive(true);
		resume_button.SetActive(true);
		home_button.SetActive(true);
		GameUI.SetActive(false);
		pauseUI.SetActive(true);
		resumeHandler.SetActive(true);
		homeHandler.SetActive(true);
		pauseGame = true;
	}
}
