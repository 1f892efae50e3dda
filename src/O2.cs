/*
 * When the player touches this object, it plays a sound and fades the sprite each frame until the
 * alpha reaches zero, then destroys the object.
 */
using UnityEngine;

public class O2 : MonoBehaviour {
	public float speedDestroy;
	private bool deleteO2;
	public AudioClip o2;
	public bool destroyO2;
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "Player") {
			deleteO2 = true;
			GetComponent<AudioSource>().PlayOneShot(o2);
		}
	}

	void Update(){
		if(deleteO2){
			// Alpha drops by speedDestroy/100 per frame, so speedDestroy = 5 takes 20 frames to go
			// from 1 to 0.
			GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r,GetComponent<SpriteRenderer>().color.g,GetComponent<SpriteRenderer>().color.b,GetComponent<SpriteRenderer>().color.a - speedDestroy/100);
			if(GetComponent<SpriteRenderer>().color.a <= 0){
				Debug.Log("Alpha zero");
				deleteO2 = false;
				destroyO2 = true;
				Destroy(gameObject);
			}
		}
	}
}
