/*
 * Starts a round when pressed: sets the player's startGame flag, shows the pause control, hides
 * this start control, enables the monster's spring joint and clears the pause flag.
 */
using UnityEngine;

public class startPause : MonoBehaviour {
	public GameObject pause;
	public GameObject player;
	public GameObject start_pause;
	public AudioClip button;
	GameObject monster;
	// Use this for initialization
	void Start ()
	{
		// Looked up once here; OnMouseDown needs a Monster-tagged object with a SpringJoint2D to
		// exist by then.
		monster = GameObject.FindWithTag("Monster");
	}
	void OnMouseDown()//Sound
	{
		player.GetComponent<Player>().startGame = true;
		pause.SetActive(true);
		start_pause.SetActive(false);
		monster.GetComponent<SpringJoint2D>().enabled = true;
		pause.GetComponent<Pause>().pauseGame = false;
		GetComponent<AudioSource>().PlayOneShot(button);
		
	}
}
