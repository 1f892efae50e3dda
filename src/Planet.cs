/*
 * While psg is set, each physics step moves this object down by pspeed_fall minus 0.1, so 0.3
 * gives 0.2.
 */
using UnityEngine;

public class Planet : MonoBehaviour {
	public GameObject Player;
	public GameObject TapScene;
	public bool stopp;
	public float pforce_y;
	public float pspeed_fall;
	public bool psg;
	
	void FixedUpdate(){
		if(psg){
			transform.position = new Vector2(transform.position.x,transform.position.y-pspeed_fall+0.1f); 
		}
	}	
}
