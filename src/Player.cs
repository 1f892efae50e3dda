/*
 * Drives an endless downward fall, the menu around it and the ads that can revive or reward the
 * player. FixedUpdate lowers the player by speed_fall each physics step while startGame is set.
 * Update compares the player's y with the y of the current oxygen pickup, background planet and
 * monster, and replaces each once the player is far enough past it. It also polls flags that
 * button components set, acts on them and clears them. The rewarded-video close callback sets
 * videoCont or videoClick, which reach Update through resumeGame and rewardDue. A background web
 * request decides whether ads are offered.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using UnityEngine.SocialPlatforms;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class Player : MonoBehaviour, IRewardedVideoAdListener
{
    public float force_x;
    /// <summary>
    /// Copied into the pforce_y of the current planet and both menu planets on every in-game frame.
    /// </summary>
    public float force_y;
    /// <summary>
    /// Units the player drops per fixed step. A collision sets it to 5, a resume raises it by
    /// score, and every frame it is passed to the planets.
    /// </summary>
    public float speed_fall;

    /// <summary>
    /// Set after the move, so it holds the y the next fixed step will reach.
    /// </summary>
    public float trans_y;

    /// <summary>
    /// Mirrors the stored "Money" value. A pickup adds 1 and a finished rewarded video adds 25.
    /// </summary>
    public int money;
    /// <summary>
    /// Deaths since an interstitial was last shown.
    /// </summary>
    public int dead;
    public int pb;

    public bool startGame;
    /// <summary>
    /// In-run logic in Update needs both menu and startGame. A loss clears both.
    /// </summary>
    public bool menu;
    public bool looseGame;

    /// <summary>
    /// Set by Escape while the loss screen or a run is active.
    /// </summary>
    public bool homeLG;
    public bool homeSG;

    public GameObject O2;

    public GameObject[] planets;
    public GameObject[] monsters;

    public GameObject planet_menu1;
    public GameObject planet_menu2;

    public GameObject pause;

    public GameObject Game_UI;
    public GameObject LG_UI;

    public GameObject gameScene;
    public GameObject pauseCube;

    public GameObject videoButton;
    public GameObject AddDie;

    public GameObject restart_button;
    public GameObject came;

    public GameObject continueButton;

    public GameObject offSounds;
    public GameObject record_button;

    public GameObject sgButton;
    public GameObject left;
    public GameObject right;


    public GameObject resumeButton;
    public GameObject homeButton;
    public GameObject instButton;

    public GameObject looseHome;


    public GameObject menu1;
    public GameObject menu2;
    public GameObject menu3;
    public GameObject menu4;
    public GameObject menu5;

    public GameObject sgHandler;

    public GameObject settingsUI;

    public GameObject instBonus;
    public GameObject bonusButtons;

    public GameObject pauseUI;
    public GameObject exitUI;
    public GameObject menuUI;

    /// <summary>
    /// Y of the current monster. The next monster spawns 400 units past it.
    /// </summary>
    private float spawn_planetY;
    private GameObject newMonster;
    private GameObject newAddO2;

    private GameObject newPlanet;
    private Animator anim;

    private Transform myT;

    private int rn = 0;

    /// <summary>
    /// Y of the current oxygen pickup.
    /// </summary>
    private float spawn;
    /// <summary>
    /// Y of the current background planet.
    /// </summary>
    private float start_planetY;

    /// <summary>
    /// Continues used in this run. Only 0 allows a continue offer.
    /// </summary>
    private int continues = 0;

    private int destroyO2;
    private int monstersSinceAligned;

    private bool player2;

    /// <summary>
    /// Marks a video started from the continue button, so that closing it schedules the resume.
    /// </summary>
    private bool videoCont;
    /// <summary>
    /// Marks a video started from a video button, so that closing it grants the reward.
    /// </summary>
    private bool videoClick;
    private bool rewardDue;
    public bool destroyMonster = true;

    /// <summary>
    /// Set by Nextlvl and handled, then cleared, by the next Update.
    /// </summary>
    private bool resumeGame;

    /// <summary>
    /// Seconds left before the shop video can be used again after a reward.
    /// </summary>
    private float timer;

    public RuntimeAnimatorController p1anim;
    public RuntimeAnimatorController p2anim;
    public RuntimeAnimatorController p3anim;
    public RuntimeAnimatorController p4anim;

    public Sprite p1;
    public Sprite p2;
    public Sprite p3;
    public Sprite p4;

    // The collider offset of the prefab, before a skin moves it; the shop puts it back.
    public Vector2 colliderOffset;

    public AudioClip o2sound;

    public GameObject us;
    public GameObject us1;
    public GameObject us2;
    public GameObject us3;

    /// <summary>
    /// Five x lanes. Random.Range(0, 5) on ints excludes 5, so it picks index 0 to 4.
    /// </summary>
    private int[] x_pos = new int[] {-100, -50, 0, 50, 100};

    public GameObject buyButton;
    public GameObject resumeShop;
    public GameObject shopHandler;


    public Sprite offSoundss;
    public Sprite onSoundss;



    public float score;
    public float best;

    public Text oxygen;
    public Text scoreText;
    public Text bestScore;
    public Text scoreLoose;
    public Text o2Menu;

    public GameObject o2Gui;

    public GameObject videoShop;

    /// <summary>
    /// Body prefix from GetHtmlFromUri. It stays empty until the thread finishes or when the
    /// request fails.
    /// </summary>
    private string adrequest = string.Empty;

    //Android api key من توی بخش کنترل پنل ساخته میشود
    private const string AndroidApiKey = "YOUR_APPODEAL_APP_KEY";

    private int score_int;

    /// <summary>
    /// Blocking GET request. It returns text only for status 200 to 298, otherwise an empty string.
    /// Any exception also gives an empty string.
    /// </summary>
    public string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
        try
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                    {
                        //We are limiting the array to 80 so we don't have
                        //to parse the entire html document
                        char[] cs = new char[80];
                        // A read may fill fewer than 80 slots. The rest stay '\0' and are still
                        // appended, so a successful read always gives 80 characters.
                        reader.Read(cs, 0, cs.Length);
                        foreach (char ch in cs)
                        {
                            html += ch;
                        }
                    }
                }
            }
        }
        catch
        {
            return string.Empty;
        }
        return html;
    }


    /// <summary>
    /// Spawner and AddPlanet must run here so Update has a pickup and a planet to measure against
    /// and to pass speed to.
    /// </summary>
    void Start()
    {

Screen.sleepTimeout = SleepTimeout.NeverSleep;

        //Создаём объект анимации гга
        anim = GetComponent<Animator>();

        //Создаём планеты на старте
        Spawner();
        AddPlanet();

        bonusButtons.SetActive(false);

        anim.SetInteger("animList", 1);
        //Грузим кол-во кол-во понкодышащего порошка (денег)
        money = PlayerPrefs.GetInt("Money", money);

        // This runs on a thread of its own, so Start goes on at once. Until the response arrives,
        // and when the request fails, the result is empty, read everywhere below as "no usable
        // internet".
        new Thread(() => adrequest = GetHtmlFromUri("http://google.com")) { IsBackground = true }.Start();

        // GetInt gives 0 for a missing key, so this only writes the key with 0.
        if (PlayerPrefs.GetInt("Play_before") == 0)
        {
            pb = 0;
            PlayerPrefs.SetInt("Play_before", pb);
        }

        // The networks are disabled before AppInit initializes the SDK.
        Appodeal.disableNetwork("inmobi");
        Appodeal.disableNetwork("yandex");

    AppInit();

        // The stored balance is shown, with money as the fallback when nothing is stored.
        o2Menu.text = PlayerPrefs.GetInt("Money", money).ToString();

        // A stored 1 means sound is off. The toggle shows the off sprite and the AudioSource on
        // each listed button and object is disabled.
        if (PlayerPrefs.GetInt("Sounds") == 1)
        {
            offSounds.GetComponent<SpriteRenderer>().sprite = offSoundss;

            resumeButton.GetComponent<AudioSource>().enabled = false;
            homeButton.GetComponent<AudioSource>().enabled = false;
            restart_button.GetComponent<AudioSource>().enabled = false;
            record_button.GetComponent<AudioSource>().enabled = false;
            instButton.GetComponent<AudioSource>().enabled = false;
            sgHandler.GetComponent<AudioSource>().enabled = false;
            continueButton.GetComponent<AudioSource>().enabled = false;
            videoButton.GetComponent<AudioSource>().enabled = false;
            left.GetComponent<AudioSource>().enabled = false;
            O2.GetComponent<AudioSource>().enabled = false;
            right.GetComponent<AudioSource>().enabled = false;
            instBonus.GetComponent<AudioSource>().enabled = false;
            us.GetComponent<AudioSource>().enabled = false;
            us1.GetComponent<AudioSource>().enabled = false;
            us2.GetComponent<AudioSource>().enabled = false;
            us3.GetComponent<AudioSource>().enabled = false;
            buyButton.GetComponent<AudioSource>().enabled = false;
            resumeShop.GetComponent<AudioSource>().enabled = false;
            shopHandler.GetComponent<AudioSource>().enabled = false;
        }


        //Shop
        colliderOffset = GetComponent<CircleCollider2D>().offset;
        // SelectShop picks skin 0 to 3. Skins 1 to 3 also need their "PlayerN" key set to 1,
        // otherwise the prefab's own sprite and animator stay.
        if (PlayerPrefs.GetInt("SelectShop") == 0)
        {
            GetComponent<SpriteRenderer>().sprite = p1;
            GetComponent<Animator>().runtimeAnimatorController = p1anim;
        }
        if (PlayerPrefs.GetInt("SelectShop") == 1 && PlayerPrefs.GetInt("Player2") == 1)
        {
            GetComponent<SpriteRenderer>().sprite = p2;
            GetComponent<Animator>().runtimeAnimatorController = p2anim;
        }
        if (PlayerPrefs.GetInt("SelectShop") == 2 && PlayerPrefs.GetInt("Player3") == 1)
        {
            GetComponent<SpriteRenderer>().sprite = p3;
            GetComponent<Animator>().runtimeAnimatorController = p3anim;
            // Only skin 2 moves the collider, to y 0.69. The offset saved above lets the shop
            // restore it.
            GetComponent<CircleCollider2D>().offset = new Vector2(GetComponent<CircleCollider2D>().offset.x, 0.69f);
        }
        if (PlayerPrefs.GetInt("SelectShop") == 3 && PlayerPrefs.GetInt("Player4") == 1)
        {
            GetComponent<SpriteRenderer>().sprite = p4;
            GetComponent<Animator>().runtimeAnimatorController = p4anim;
        }

    }

    void Update()
    {
        // Escape opens the exit dialog while the main menu is shown. During a run or on the loss
        // screen it only sets a flag.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            if (menu1.activeSelf)
            {
                menuUI.SetActive(false);
                exitUI.SetActive(true);
                pauseCube.SetActive(true);
            }
            if (startGame == true)
            {
                homeSG = true;
            }
            if (LG_UI.activeSelf)
            {
                homeLG = true;
            }
        }

        //ContinueButton
        if (continueButton.GetComponent<continueButton>().cont)
        {
            Appodeal.show(Appodeal.REWARDED_VIDEO);
            AddDie.SetActive(false);
            LG_UI.SetActive(false);
            continueButton.GetComponent<continueButton>().cont = false;
            videoCont = true;
        }

        //VideoButton
        if (videoButton.GetComponent<videoButton>().clickVB == true || videoShop.GetComponent<videoButton>().clickVB == true)
        {
            Appodeal.show(Appodeal.REWARDED_VIDEO);

            videoClick = true;
            videoButton.GetComponent<videoButton>().clickVB = false;
            videoShop.GetComponent<videoButton>().clickVB = false;
        }

        // Resume after a continue. The monster that was hit is replaced by a fresh one below the
        // player, and speed is restored by score. For example, score 95 passes 40 and 80, giving
        // 8.5, while score 30 keeps the 5 set at death. continues++ blocks a second offer in this
        // run.
        if (resumeGame == true)
        {
            Destroy(newMonster);
            AddPlanetWithMonster();
            looseGame = false;
            startGame = true;
            menu = true;
            if (score > 40f)
            {
                speed_fall = 7;
            }
            if (score > 80f)
            {
                speed_fall = 8.5f;
            }
            if (score > 120f)
            {
                speed_fall = 10f;
            }
            o2Gui.SetActive(true);
            Game_UI.SetActive(true);
            pauseCube.SetActive(false);
            videoCont = false;
            anim.SetInteger("animList", 1);
            continues++;
            resumeGame = false;
        }


        //Просмотр заврешено награда получена
        if (rewardDue == true)
        {
            timer = 120;
            money = PlayerPrefs.GetInt("Money") + 25;
            PlayerPrefs.SetInt("Money", money);
            videoButton.SetActive(false);
            o2Menu.text = PlayerPrefs.GetInt("Money", money).ToString();
            videoClick = false;
            rewardDue = false;
        }

        if (timer > 0)
        {
            // While the cooldown runs, the shop video is greyed and its collider turned off on
            // every frame.
            timer -= Time.deltaTime;

            videoShop.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
            videoShop.GetComponent<BoxCollider>().enabled = false;
        }

        // The loss screen's video button appears only when the response is non-empty and has the
        // marker, a video is loaded and the cooldown is over.
        if (LG_UI.activeSelf)
        {
            //Проверка на плохой интернетус
            if (adrequest != string.Empty)
            {
                if (adrequest.Contains("schema.org/WebPage"))
                {
                    if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO) && timer <= 0)
                    {
                        videoButton.SetActive(true);
                    }
                }
            }
        }


        //Проверка на плохой интернетус
        if (videoShop.activeSelf == true)
        {
            // The shop video button stays greyed and unclickable while the response lacks the
            // marker. It is re-enabled only when the marker is present and the cooldown is over.
            if (!adrequest.Contains("schema.org/WebPage"))
            {
                videoShop.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
                videoShop.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                if (adrequest.Contains("schema.org/WebPage"))
                {
                    if (timer <= 0)
                    {
                        videoShop.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                        videoShop.GetComponent<BoxCollider>().enabled = true;
                    }
                }
            }
        }


        //restart
        if (looseHome.GetComponent<homeButtonLG>().lgHome)
        {
            looseGame = false;
            Destroy(newMonster);
            destroyMonster = true;
            menu1.SetActive(true);
            menu2.SetActive(true);
            menu3.SetActive(true);
            menu4.SetActive(true);
            menu5.SetActive(true);
            sgHandler.SetActive(true);
            anim.SetInteger("animList", 1);
            looseHome.GetComponent<homeButtonLG>().lgHome = false;
        }


        //Menu
        if (homeButton.GetComponent<homeHandlerPause>().click_homePause)
        {
            Destroy(newMonster);
            destroyMonster = true;
            menu1.SetActive(true);
            menu2.SetActive(true);
            menu3.SetActive(true);
            menu4.SetActive(true);
            menu5.SetActive(true);
            sgHandler.SetActive(true);
            anim.SetInteger("animList", 1);
            homeButton.GetComponent<homeHandlerPause>().click_homePause = false;
        }

        if (menu == true)
        {
            //Пошла игра
            if (startGame == true)
            {
                oxygen.text = PlayerPrefs.GetInt("Money", money).ToString();


                //Генерируем и уничтожаем астроиды
                if (spawn - transform.position.y > 2000)
                {
                    Destroy(newAddO2);
                    Spawner();
                }

                // The background planet is replaced 12000 units past it.
                if (start_planetY - transform.position.y > 12000)
                {
                    AddPlanet();
                }

                // The monster is replaced 400 units past it.
                if (spawn_planetY - transform.position.y > 400)
                {
                    Destroy(newMonster);
                    score++;
                    AddPlanetWithMonster();
                }


                newPlanet.GetComponent<Planet>().pforce_y = force_y;
                newPlanet.GetComponent<Planet>().pspeed_fall = speed_fall;

                planet_menu1.GetComponent<Planet>().pforce_y = force_y;
                planet_menu1.GetComponent<Planet>().pspeed_fall = speed_fall;

                planet_menu2.GetComponent<Planet>().pforce_y = force_y;

                // Score is metres fallen, 100 units each. For example, y -4560 gives 46.
                score = Mathf.Round(-transform.position.y / 100);
                scoreText.text = "Score: " + score + "m";
                scoreLoose.text = "" + score + "m";


                // A missing best reads as 0. A new best is saved and reported each time score
                // rises above it, so at most once per metre.
                if (PlayerPrefs.GetFloat("Best_Score") < score)
                {
                    PlayerPrefs.SetFloat("Best_Score", score);
                    score_int = (int)score;
                    Social.ReportScore(score_int, GameConstants.LeaderboardId, (bool success) =>
                    {
                    });
                }
                bestScore.text = "" + PlayerPrefs.GetFloat("Best_Score") + "m";

                //Счётчик для вывода кислорода
                if (O2.GetComponent<O2>().destroyO2)
                {
                    newAddO2.GetComponent<AudioSource>().PlayOneShot(o2sound);
                    O2.GetComponent<O2>().destroyO2 = false;
                }

                // Score stays at 40 for about 100 units of fall, so 0.1 is added on every frame
                // inside that metre. The total rise depends on the frame count. The same holds at
                // 80 and 120.
                if (score == 40f)
                {
                    speed_fall = speed_fall + 0.1f;
                }
                if (score == 80f)
                {
                    speed_fall = speed_fall + 0.1f;
                }
                if (score == 120f)
                {
                    speed_fall = speed_fall + 0.1f;
                }
            }

            //Проиграл
            if (looseGame)
            {
                startGame = false;
                menu = false;
                anim.SetInteger("animList", 2);

            }

            // The start button asks for the first monster of a run.
            if (sgButton.GetComponent<StartGame>().createMonstr == true)
            {
                AddPlanetWithMonster();
                sgButton.GetComponent<StartGame>().createMonstr = false;
            }

            //Галки для отключения движения планет
            newPlanet.GetComponent<Planet>().psg = startGame;
            planet_menu1.GetComponent<Planet>().psg = startGame;
            planet_menu2.GetComponent<Planet>().psg = startGame;

        }


        //onclick Restart

        if (restart_button.GetComponent<Restart>().restartGame == true)
        {
            // Position is reset first, because every spawner places objects relative to the
            // player's current y. speed_fall keeps the 5 set by the collision.
            transform.position = new Vector2(0f, -52f);

            looseGame = false;

            score = 0;

            Destroy(newMonster);

            AddPlanetWithMonster();
            Destroy(newPlanet);

            AddPlanet();

            anim.SetInteger("animList", 1);

            planet_menu1.transform.position = new Vector2(180, -100);
            planet_menu2.transform.position = new Vector2(-90f, -220);

            came.transform.position = new Vector3(0, 0, -353);

            startGame = true;
            menu = true;

            restart_button.GetComponent<Restart>().restartGame = false;

            Destroy(newAddO2);
            Spawner();
        }

        // Runs on every frame, also outside a run, unlike the other planet updates.
        planet_menu2.GetComponent<Planet>().pspeed_fall = speed_fall;
    }

    private IEnumerator Nextlvl()
    {
        // Lets three seconds pass after the video closes before the fall resumes.
        yield return new WaitForSeconds(3.0f);
        resumeGame = true;
    }

    public void onRewardedVideoLoaded()
    {
    }

    public void onRewardedVideoFailedToLoad()
    {
    }

    public void onRewardedVideoShown()
    {
    }

    /// <summary>
    /// finished is not read, so a closed video counts as watched. Only flags are set here, and
    /// Update does the work.
    /// </summary>
    public void onRewardedVideoClosed(bool finished)
    {

        if (videoCont == true)
        {
            StartCoroutine(Nextlvl());
        }

        if (videoClick == true)
        {
            rewardDue = true;
        }

    }

    public void onRewardedVideoFinished(int amount, string name)
    {
    }

    void FixedUpdate()
    {
        if (startGame == true)
        {
            // The move is a direct position change by speed_fall each step, not a physics force.
            transform.position = new Vector2(transform.position.x, transform.position.y - speed_fall);
            trans_y = transform.position.y - speed_fall;
        }
    }

    //Генерирует O2 объекты
    void Spawner()
    {
        // The pickup lands in one of the five lanes, 2000 to 7000 units below the player.
        newAddO2 = Instantiate(O2, new Vector2(x_pos[UnityEngine.Random.Range(0, 5)], transform.position.y - UnityEngine.Random.Range(2000f, 7000f)), Quaternion.identity);
        spawn = newAddO2.transform.position.y;
    }

    //Генерирует планеты объекты
    void AddPlanet()
    {
        // Picks planets index 0 to 4, so the array needs at least five. The planet goes at x -120
        // to 120, 480 to 500 units below.
        newPlanet = Instantiate(planets[UnityEngine.Random.Range(0, 5)], new Vector2(UnityEngine.Random.Range(-120f, 120f), transform.position.y - UnityEngine.Random.Range(480f, 500f)), Quaternion.identity);
        start_planetY = newPlanet.transform.position.y;

    }

    void AddPlanetWithMonster()
    {
        // Counts monsters since the last one placed directly under the player. The 4th monster is
        // placed there, and then every 3rd: calls 4, 7, 10 and so on.
        if (monstersSinceAligned >= 3)
        {
            // In this case the monster uses the player's own x, so the player must steer to dodge
            // it.
            newMonster = Instantiate(monsters[UnityEngine.Random.Range(0, 5)], new Vector2(transform.position.x, transform.position.y - UnityEngine.Random.Range(480f, 500f)), Quaternion.identity);
            monstersSinceAligned = 0;
        }
        else
        {
            // Otherwise the monster takes a random lane. monsters also needs at least five
            // entries.
            newMonster = Instantiate(monsters[UnityEngine.Random.Range(0, 5)], new Vector2(x_pos[UnityEngine.Random.Range(0, 5)], transform.position.y - UnityEngine.Random.Range(480f, 500f)), Quaternion.identity);
        }
        spawn_planetY = newMonster.transform.position.y;
        monstersSinceAligned++;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        //Столкновение с O2 и +1 к кислороду
        if (other.gameObject.tag == "O2")
        {
            Debug.Log("Join O2");
            // The pickup adds 1 to the stored balance, and both counters are refreshed from
            // storage.
            money = PlayerPrefs.GetInt("Money", money) + 1;
            PlayerPrefs.SetInt("Money", money);
            oxygen.text = PlayerPrefs.GetInt("Money", money).ToString();
            o2Menu.text = PlayerPrefs.GetInt("Money", money).ToString();
            Destroy(newAddO2);
            Spawner();
        }

        //Столкновение с метеоритом и проигрыш
        if (other.gameObject.tag == "Monster")
        {
            // A hit drops speed to 5 and marks the loss. Update stops the run on its next frame.
            speed_fall = 5;
            Debug.Log("Die");
            looseGame = true;


            Game_UI.SetActive(false);

            // Counts every death, whether or not an ad follows.
            dead++;
            // The interstitial is shown when the death count reaches a fresh draw of 4 or 5. The
            // count resets only when an ad is actually shown.
            if (dead >= UnityEngine.Random.Range(4, 6))
            {
                if (adrequest != string.Empty)
                {
                    if (adrequest.Contains("schema.org/WebPage"))
                    {
                        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
                        {
                            Appodeal.show(Appodeal.INTERSTITIAL);
                            dead = 0;
                        }
                    }
                }
            }

            // A continue offer appears only past 15 m, on the first death of the run, with a
            // marker-bearing response and a loaded video. Otherwise the normal loss screen opens.
            if (score > 15)
            {
                if (continues == 0)
                {
                    //Проверка на плохой интернетус
                    if (!adrequest.Contains("schema.org/WebPage") || !Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
                    {
                        LG_UI.SetActive(true);
                        pauseCube.SetActive(true);
                    }
                    else
                    {
                        if (adrequest.Contains("schema.org/WebPage"))
                        {
                            AddDie.SetActive(true);

                            pauseCube.SetActive(true);
                            o2Gui.SetActive(false);

                        }
                    }
                }
                else
                {
                    LG_UI.SetActive(true);

                    pauseCube.SetActive(true);
                    continues = 0;
                }

            }
            else
            {
                LG_UI.SetActive(true);

                pauseCube.SetActive(true);
            }
            // The hit monster's collider is disabled so it cannot trigger again while it stays in
            // the scene. The pending pickup is destroyed.
            if (newMonster.GetComponent<BoxCollider2D>())
            {
                newMonster.GetComponent<BoxCollider2D>().enabled = false;
            }
            if (newMonster.GetComponent<CircleCollider2D>())
            {
                newMonster.GetComponent<CircleCollider2D>().enabled = false;
            }
            Destroy(newAddO2);
        }
    }

    void AppInit()
    {
        // Callbacks are registered after initialization, for interstitial and rewarded video ads.
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(AndroidApiKey, Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
        Appodeal.setRewardedVideoCallbacks(this);
    }


}
