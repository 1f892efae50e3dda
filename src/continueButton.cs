using UnityEngine;

public class continueButton : MonoBehaviour
{
	/// <summary>
	/// Player shows the rewarded video and clears this.
	/// </summary>
	public bool cont;
	public AudioClip button;
	void OnMouseDown()//Sound
	{
		GetComponent<AudioSource>().PlayOneShot(button);
		
	}
	void OnMouseUpAsButton ()
	{
		cont = true;
	}
}
