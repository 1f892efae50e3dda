using UnityEngine;

public class homeHandlerPause : MonoBehaviour
{
	/// <summary>
	/// Player destroys the monster, shows the menu items and clears this.
	/// </summary>
	public bool click_homePause;
	public GameObject bonusButtons;
	public GameObject pauseCube;
	public GameObject settings;
	public GameObject resume_button;
	public GameObject home_button;
	public GameObject pauseUI;
	public GameObject resumeHandler;
	public GameObject homeHandler;
	public GameObject menuUI;
	public AudioClip button;
	/// <summary>
	/// Plays on press, before the release decides whether anything happens.
	/// </summary>
	void OnMouseDown()//Sound
	{
		GetComponent<AudioSource>().PlayOneShot(button);
		
	}
	/// <summary>
	/// Unity calls this only when the release is over the collider that was pressed, so sliding off
	/// cancels.
	/// </summary>
	void OnMouseUpAsButton ()
	{
		// Hides what Pause.resPause showed.
		click_homePause = true;
		bonusButtons.SetActive(false);
		pauseCube.SetActive(false);
		settings.SetActive(false);
		resume_button.SetActive(false);
		home_button.SetActive(false);
		pauseUI.SetActive(false);
		resumeHandler.SetActive(false);
		homeHandler.SetActive(false);
		menuUI.SetActive(true);
	}
}
