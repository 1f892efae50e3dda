/*
 * Clicking moves the player left by its horizontal step while the game runs, and on a first play
 * it also closes the lesson. The lesson closes through a flag that Update acts on in the next
 * frame.
 */
using UnityEngine;

public class Left : MonoBehaviour {

	public GameObject player;
	public GameObject sg;
	public GameObject pauseCube;
	public GameObject leftFinger;
	public GameObject rightFinger;
	public GameObject lesson;
	public GameObject gameUI;
	public GameObject pause;
	public AudioClip jump;
	public bool clickLesson;
	
	public void OnMouseDown() {
		if(player.GetComponent<Player>().startGame){
			Debug.Log("Left Click");
			// At or past x = -100 the player stays put, and the early return also skips the sound
			// and the lesson check below.
			if(player.transform.position.x <= -100){
				player.transform.position = new Vector2(player.transform.position.x,player.transform.position.y);
				return;
			}
			// For example, x = -40 with force_x = 20 gives x = -60.
			player.transform.position = new Vector2(player.transform.position.x - player.GetComponent<Player>().force_x,player.transform.position.y);

			// The jump sound plays only while the pause cube is hidden.
			if(pauseCube.activeSelf == false){
				GetComponent<AudioSource>().PlayOneShot(jump);
			}
		}
		// GetInt returns 0 for a missing key, so a fresh install counts as never played. The
		// stored 1 keeps this from firing again.
		if(PlayerPrefs.GetInt("Play_before") == 0 && sg.GetComponent<StartGame>().show_lesson){
			PlayerPrefs.SetInt("Play_before",1);
			clickLesson = true;
		}
	}

	/// <summary>
	/// Hides the lesson and finger hints, shows the game UI and starts play, then clears the flag
	/// so this runs once per click.
	/// </summary>
	void Update(){
		if(clickLesson){
			sg.GetComponent<StartGame>().show_lesson = false;
			pauseCube.SetActive(false);
			leftFinger.SetActive(false);
			rightFinger.SetActive(false);
			lesson.SetActive(false);
			gameUI.SetActive(true);
			pause.SetActive(true);
			player.GetComponent<Player>().startGame = true;
			player.GetComponent<Player>().menu = true;
			clickLesson = false;
		}
	}
}
