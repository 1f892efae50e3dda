using UnityEngine;

public class Logo : MonoBehaviour {
	public Sprite logoLast;
	public Sprite logoFirst;
	public GameObject rocket;
	public GameObject sg;
	public GameObject shop;
	public bool createRock;
	public int speedDestroy;
	private GameObject createRocket;
	private float step;

	void Update () {

		// Stops the animation once it reaches its last frame.
		if(GetComponent<SpriteRenderer>().sprite == logoLast){
			GetComponent<Animator>().enabled = false;
		}

		// createRock makes sure only one rocket is ever spawned.
		if(!GetComponent<Animator>().enabled && !createRock){
			createRocket = Instantiate(rocket,rocket.transform.position,rocket.transform.rotation);
			GetComponent<SpriteRenderer>().sprite = logoFirst;
			createRock = true;
		}
		
		// Applies an impulse on every frame while both conditions hold, once the animation has
		// finished and the rocket is spawned.
		if(createRock && sg.GetComponent<StartGame>().click == 0 && sg.GetComponent<StartGame>().off_menu){
			createRocket.GetComponent<Rigidbody2D>().AddForce(new Vector2(-createRocket.transform.position.x * 2,createRocket.transform.position.y * 2), ForceMode2D.Impulse);
		}
	}
}
