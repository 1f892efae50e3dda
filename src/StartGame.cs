using UnityEngine;

public class StartGame : MonoBehaviour
{
	public int click;
	public bool off_menu;
	public bool show_lesson;
	public bool createMonstr;
	public GameObject player;
	public GameObject menuUI;
	public GameObject menu1;
	public GameObject menu2;
	public GameObject menu3;
	public GameObject menu4;
	public GameObject menu5;
	public GameObject pauseCube;
	public GameObject leftFinger;
	public GameObject rightFinger;
	public GameObject lesson;
	public GameObject Game_UI;
	public GameObject pause;
	public AudioClip button;
	void OnMouseDown()//Sound
	{
		GetComponent<AudioSource>().PlayOneShot(button);
		
	}
	void OnMouseUpAsButton ()
	{
		off_menu = true;
		menuUI.SetActive(false);
		menu1.SetActive(false);
		menu2.SetActive(false);
		menu3.SetActive(false);
		menu4.SetActive(false);
		menu5.SetActive(false);
		gameObject.SetActive(false);
		// The player spawns the run's first monster; it sets destroyMonster again when it destroys
		// the monster on the way home.
		if(player.GetComponent<Player>().destroyMonster){
			createMonstr = true;
			player.GetComponent<Player>().destroyMonster = false;
		}
		// Until a run has ever started, the lesson shows instead; Left closes it and starts the run.
		if(PlayerPrefs.GetInt("Play_before") == 0){
			show_lesson = true;
			pauseCube.SetActive(true);
			leftFinger.SetActive(true);
			rightFinger.SetActive(true);
			lesson.SetActive(true);
		}
		else{
			Game_UI.SetActive(true);
			pause.SetActive(true);
			player.GetComponent<Player>().startGame = true;
			player.GetComponent<Player>().menu = true;
		}
	}
}
