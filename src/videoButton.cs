/*
 * Sets clickVB when released over an object named videoButton or videoShop, with a click sound on
 * press; nothing here resets the flag.
 */
using UnityEngine;

public class videoButton : MonoBehaviour
{
	public bool clickVB;
	public AudioClip button;
	void OnMouseDown()//Sound
	{
		GetComponent<AudioSource>().PlayOneShot(button);
		
	}
	void Start()
	{
		
	}
	void OnMouseUpAsButton ()
	{
		switch (this.gameObject.name){
		case "videoButton":
			clickVB = true;
			break;
		case "videoShop":
			clickVB = true;
			break;
		}
	}
}
