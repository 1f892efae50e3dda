/*
 * Clicking this object ends play and closes the pause menu, reshowing the pause button and hiding
 * the game UI, then plays a button sound.
 */
using UnityEngine;

public class Home : MonoBehaviour {
	public GameObject pause;
	public GameObject player;
	public GameObject settings;
	public GameObject resume_button;
	public GameObject home_button;
	public GameObject pauseCube;
	public GameObject Game_UI;
	public GameObject Menu_UI;
	public AudioClip button;

	void OnMouseDown () {
		Debug.Log("resume");
		player.GetComponent<Player>().startGame = false;
		pause.SetActive(true);
		pauseCube.SetActive(false);
		settings.SetActive(false);
		resume_button.SetActive(false);
		home_button.SetActive(false); 
		// Clears the flag that Pause sets when it opens the menu.
		pause.GetComponent<Pause>().pauseGame = false;
		Game_UI.SetActive(false);
		GetComponent<AudioSource>().PlayOneShot(button);
	}
}
