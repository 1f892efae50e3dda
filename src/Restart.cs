using UnityEngine;

public class Restart : MonoBehaviour
{
	/// <summary>
	/// Player resets the world for the new run and clears this.
	/// </summary>
	public bool restartGame;
	public GameObject LG_UI;
	public GameObject pauseCube;
	public GameObject Game_UI;
	public AudioClip button;
	void OnMouseDown()//Sound
	{
		GetComponent<AudioSource>().PlayOneShot(button);
		
	}
	void OnMouseUpAsButton ()
	{
		restartGame = true;
		LG_UI.SetActive(false);
		pauseCube.SetActive(false);
		Game_UI.SetActive(true);
	}
}
