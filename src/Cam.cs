/*
 * Each physics step, once the player's game has started, moves this object straight down by the
 * player's fall speed, keeping x and z.
 */
using UnityEngine;

public class Cam : MonoBehaviour {
	public GameObject target;
	public GameObject TapScene;
	
	void FixedUpdate() {
		if (target.GetComponent<Player>().startGame){
			transform.position = new Vector3(transform.position.x,transform.position.y-target.GetComponent<Player>().speed_fall,transform.position.z); 
		}
	}
}
