using UnityEngine;

public class homeButtonLG : MonoBehaviour
{
	/// <summary>
	/// Player destroys the monster, shows the menu items and clears this.
	/// </summary>
	public bool lgHome;
	public GameObject player;
	public GameObject LG_UI;
	public GameObject pauseCube;
	public GameObject menuUI;
	void Update()
	{
		// homeLG is Back on the loss screen, a one-shot request cleared here.
		if(player.GetComponent<Player>().homeLG){
			OnMouseUpAsButton();
		}
	}
	void OnMouseUpAsButton ()
	{
		lgHome = true;
		player.GetComponent<Player>().homeLG = false;
		LG_UI.SetActive(false);
		pauseCube.SetActive(false);
		menuUI.SetActive(true);
	}
}
