/*
 * Runs the main-menu shop: one script sits on many clickable objects, and OnMouseUpAsButton picks
 * its action from the object's name. All state lives in PlayerPrefs: Money, SelectShop (slot 0 to
 * 3) and the ownership flags Player2 to Player4, so every instance sees the same values. Choosing
 * a slot stores SelectShop, buying spends 100 and sets a flag, and resuming applies the selected,
 * owned outfit to the player. Update recolours the buy button each frame from that same state.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

public class shop : MonoBehaviour {
	public GameObject menuUI;
	public GameObject shopUI;
	public GameObject player;
	public GameObject none1;
	public GameObject none2;
	public GameObject none3;
	public GameObject none4;
	public GameObject nonePlayer2;
	public GameObject nonePlayer3;
	public GameObject nonePlayer4;
	public GameObject exitUI;
	public GameObject pauseCube;
    public Sprite select;
    public Sprite none;
	public Sprite Player2;
	public Sprite Player3;
	public Sprite Player4;
	public Sprite nonPlayer2;
	public Sprite nonPlayer3;
	public Sprite nonPlayer4;
	public Sprite p1;
	public Sprite p2;
	public Sprite p3;
	public Sprite p4;
	public Text o2Menu;
	public GameObject buyButton;
	/// <summary>
	/// Working copy of the stored Money; each branch rereads PlayerPrefs rather than trusting this
	/// field.
	/// </summary>
	private int money;
	public RuntimeAnimatorController p1anim;
	public RuntimeAnimatorController p2anim;
	public RuntimeAnimatorController p3anim;
	public RuntimeAnimatorController p4anim;
	//Sound
	public AudioClip button;

	void Awake()
    {
        // Makes Play Games the Social platform, so the later Social.localUser.Authenticate call
        // goes through it.
        PlayGamesPlatform.Activate();
    }
	void OnMouseDown()//Sound
	{
		// Sound plays on press; the action itself waits for release over the same object in
		// OnMouseUpAsButton.
		GetComponent<AudioSource>().PlayOneShot(button);
		
	}
//เสื้อ 

	void Start(){
		// Highlights the saved slot first, then greys the buy button; Update recolours it every
		// frame afterwards.
		mark();
		buyButton.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
		// GetInt returns 0 for a missing key, so on a fresh install every outfit shows its
		// not-owned sprite.
		if(PlayerPrefs.GetInt("Player2") == 1)
		{
			nonePlayer2.GetComponent<SpriteRenderer>().sprite = Player2;
		}
		else
		{
			nonePlayer2.GetComponent<SpriteRenderer>().sprite = nonPlayer2;
		}
		if(PlayerPrefs.GetInt("Player3") == 1)
		{
			nonePlayer3.GetComponent<SpriteRenderer>().sprite = Player3;
		}
		else
		{
			nonePlayer3.GetComponent<SpriteRenderer>().sprite = nonPlayer3;
		}
		if(PlayerPrefs.GetInt("Player4") == 1)
		{
			nonePlayer4.GetComponent<SpriteRenderer>().sprite = Player4;
		}
		else
		{
			nonePlayer4.GetComponent<SpriteRenderer>().sprite = nonPlayer4;
		}
	}
	void OnMouseUpAsButton () {
		// The object's name picks the action, and a name with no case does nothing.
		switch (this.gameObject.name) {
		case "shopHandler":

			menuUI.SetActive (false);
			shopUI.SetActive (true);
			// Only alpha changes: 0 hides the player behind the shop while keeping its colour, and
			// resumeShop sets it back to 1.
			player.GetComponent<SpriteRenderer> ().color = new Color(player.GetComponent<SpriteRenderer> ().color.r, player.GetComponent<SpriteRenderer> ().color.g, player.GetComponent<SpriteRenderer> ().color.b,0);
			break;
//เลือกเสื้อ
		case "unselect_shop":
				// Exactly one slot shows the select sprite; the stored SelectShop index is what
				// buying and resuming read.
				none1.GetComponent<SpriteRenderer>().sprite = select;
				none2.GetComponent<SpriteRenderer>().sprite = none;
				none3.GetComponent<SpriteRenderer>().sprite = none;
				none4.GetComponent<SpriteRenderer>().sprite = none;
				PlayerPrefs.SetInt("SelectShop",0);
			break;
		case "unselect_shop1":
				none1.GetComponent<SpriteRenderer>().sprite = none;
				none2.GetComponent<SpriteRenderer>().sprite = select;
				none3.GetComponent<SpriteRenderer>().sprite = none;
				none4.GetComponent<SpriteRenderer>().sprite = none;
				PlayerPrefs.SetInt("SelectShop",1);
			break;
		case "unselect_shop2":
				none1.GetComponent<SpriteRenderer>().sprite = none;
				none2.GetComponent<SpriteRenderer>().sprite = none;
				none3.GetComponent<SpriteRenderer>().sprite = select;
				none4.GetComponent<SpriteRenderer>().sprite = none;
				PlayerPrefs.SetInt("SelectShop",2);
			break;
		case "unselect_shop3":
				none1.GetComponent<SpriteRenderer>().sprite = none;
				none2.GetComponent<SpriteRenderer>().sprite = none;
				none3.GetComponent<SpriteRenderer>().sprite = none;
				none4.GetComponent<SpriteRenderer>().sprite = select;
				PlayerPrefs.SetInt("SelectShop",3);
			break;
		case "buy_button":
			Debug.Log("buy");
			// Each branch rereads Money and subtracts 100, so with Money 250, SelectShop 2 and
			// Player3 at 0, Player3 becomes 1 and Money becomes 150.
			money = PlayerPrefs.GetInt("Money");
			if(money >= 100)
			{
				// SelectShop holds one value, so at most one branch runs per click; slot 0 is
				// never for sale, and an owned outfit is not charged again.
				if(PlayerPrefs.GetInt("SelectShop") == 1 && PlayerPrefs.GetInt("Player2") == 0)
				{
					PlayerPrefs.SetInt("Player2", 1);
					money = PlayerPrefs.GetInt("Money")-100;
					nonePlayer2.GetComponent<SpriteRenderer>().sprite = Player2;
					PlayerPrefs.SetInt("Money", money);
					// The key was just written, so the default argument goes unused and the label
					// shows the new balance.
					o2Menu.text = PlayerPrefs.GetInt("Money", money).ToString();
				}
				if(PlayerPrefs.GetInt("SelectShop") == 2 && PlayerPrefs.GetInt("Player3") == 0)
				{
					PlayerPrefs.SetInt("Player3", 1);
					money = PlayerPrefs.GetInt("Money")-100;
					nonePlayer3.GetComponent<SpriteRenderer>().sprite = Player3;
					PlayerPrefs.SetInt("Money", money);
					o2Menu.text = PlayerPrefs.GetInt("Money", money).ToString();
				}
				if(PlayerPrefs.GetInt("SelectShop") == 3 && PlayerPrefs.GetInt("Player4") == 0)
				{
					PlayerPrefs.SetInt("Player4", 1);
					money = PlayerPrefs.GetInt("Money")-100;
					nonePlayer4.GetComponent<SpriteRenderer>().sprite = Player4;
					PlayerPrefs.SetInt("Money", money);
					o2Menu.text = PlayerPrefs.GetInt("Money", money).ToString();
				}
			}
			break;
		case "resumeShop":
			// An outfit is applied only when it is both selected and owned; picking an unowned
			// slot leaves the player's sprite, animator and collider as they were.
			if(PlayerPrefs.GetInt("SelectShop") == 0)
			{
				player.GetComponent<SpriteRenderer>().sprite = p1;
				player.GetComponent<Animator>().runtimeAnimatorController = p1anim;
				player.GetComponent<CircleCollider2D>().offset = player.GetComponent<Player>().colliderOffset;
			}
			if(PlayerPrefs.GetInt("SelectShop") == 1 && PlayerPrefs.GetInt("Player2") == 1)
			{
				player.GetComponent<SpriteRenderer>().sprite = p2;
				player.GetComponent<Animator>().runtimeAnimatorController = p2anim;
				player.GetComponent<CircleCollider2D>().offset = player.GetComponent<Player>().colliderOffset;
			}
			if(PlayerPrefs.GetInt("SelectShop") == 2 && PlayerPrefs.GetInt("Player3") == 1)
			{
				player.GetComponent<SpriteRenderer>().sprite = p3;
				player.GetComponent<Animator>().runtimeAnimatorController = p3anim;
				// Only this outfit moves the collider; y becomes 0.69 and x is kept. The others put
				// back the offset the player started with.
				player.GetComponent<CircleCollider2D>().offset = new Vector2(player.GetComponent<CircleCollider2D>().offset.x, 0.69f);
			}
			if(PlayerPrefs.GetInt("SelectShop") == 3 && PlayerPrefs.GetInt("Player4") == 1)
			{
				player.GetComponent<SpriteRenderer>().sprite = p4;
				player.GetComponent<Animator>().runtimeAnimatorController = p4anim;
				player.GetComponent<CircleCollider2D>().offset = player.GetComponent<Player>().colliderOffset;
			}
			shopUI.SetActive(false);
			menuUI.SetActive (true);
			player.GetComponent<SpriteRenderer> ().color = new Color(player.GetComponent<SpriteRenderer> ().color.r, player.GetComponent<SpriteRenderer> ().color.g, player.GetComponent<SpriteRenderer> ().color.b,1);
			break;
		case "leaderBoard":
			// Authentication completes asynchronously; the leaderboard is opened from its
			// callback, which does not read the success flag.
			Social.localUser.Authenticate((bool success) => {
				PlayGamesPlatform.Instance.ShowLeaderboardUI(GameConstants.LeaderboardId);
				Debug.Log("showLB");
			});
			break;
		case "yes_button":
			PlayGamesPlatform.Instance.SignOut();
			Application.Quit();
			break;
		case "no_button":
			exitUI.SetActive(false);
			pauseCube.SetActive(false);
			menuUI.SetActive(true);
			break;
		}
	}
	/// <summary>
	/// Each frame the button goes grey when Money is below 100, otherwise white, and the later
	/// checks grey it again when slot 0 is chosen or the chosen outfit is already owned; with Money
	/// 300, SelectShop 1 and Player2 at 1, it ends grey.
	/// </summary>
	void Update(){
		if(PlayerPrefs.GetInt("Money") < 100)
		{
			buyButton.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
		}
		else
		{
			buyButton.GetComponent<SpriteRenderer>().color = new Color(255f,255f,255f,1f);
		}
		if(PlayerPrefs.GetInt("SelectShop") == 0)
		{
			buyButton.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
		}
		if(PlayerPrefs.GetInt("SelectShop") == 1 && PlayerPrefs.GetInt("Player2") == 1)
			{
				buyButton.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
			}
			if(PlayerPrefs.GetInt("SelectShop") == 2 && PlayerPrefs.GetInt("Player3") == 1)
			{
				buyButton.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
			}
			if(PlayerPrefs.GetInt("SelectShop") == 3 && PlayerPrefs.GetInt("Player4") == 1)
			{
				buyButton.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
			}
	}

    /// <summary>
    /// Marks the saved selection at startup: the first slot gets the select sprite when SelectShop
    /// is 0 or names an outfit not owned, otherwise the matching slot does, and the other slots
    /// keep the sprites the scene gave them.
    /// </summary>
    void mark()
    {
        if (PlayerPrefs.GetInt("SelectShop") == 1 && PlayerPrefs.GetInt("Player2") != 1)
        {
            none1.GetComponent<SpriteRenderer>().sprite = select;
        }
        if (PlayerPrefs.GetInt("SelectShop") == 2 && PlayerPrefs.GetInt("Player3") != 1)
        {
            none1.GetComponent<SpriteRenderer>().sprite = select;
        }
        if (PlayerPrefs.GetInt("SelectShop") == 3 && PlayerPrefs.GetInt("Player4") != 1)
        {
            none1.GetComponent<SpriteRenderer>().sprite = select;
        }
        if (PlayerPrefs.GetInt("SelectShop") == 0)
        {
            none1.GetComponent<SpriteRenderer>().sprite = select;
        }
        if (PlayerPrefs.GetInt("SelectShop") == 1 && PlayerPrefs.GetInt("Player2") == 1)
        {
            none2.GetComponent<SpriteRenderer>().sprite = select;
        }
        if (PlayerPrefs.GetInt("SelectShop") == 2 && PlayerPrefs.GetInt("Player3") == 1)
        {
            none3.GetComponent<SpriteRenderer>().sprite = select;
        }
        if (PlayerPrefs.GetInt("SelectShop") == 3 && PlayerPrefs.GetInt("Player4") == 1)
        {
            none4.GetComponent<SpriteRenderer>().sprite = select;
        }
    }
//เสื้อ
}
