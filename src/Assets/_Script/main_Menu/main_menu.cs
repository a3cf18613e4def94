/*
 * Runs the main menu scene. It switches between a fixed set of panels held in main_, reads saved
 * progress and ownership flags from PlayerPrefs to unlock level buttons and hide bought weapons,
 * and handles gun previews and coin purchases. Choosing a level writes the choice into static
 * fields, which survive the scene load, then loads scene 1 after a three second delay. When the
 * menu scene starts again, the timeLvls or challengelvls flag set during that choice reopens the
 * matching level panel once and is then cleared. The methods that move between panels loop over
 * main_, showing the target index and hiding every other one.
 */
using UnityEngine;
using UnityEngine.UI;

public class main_menu : MonoBehaviour
{
    /// <summary>
    /// Panels addressed by position. Index 0 is the home panel (Escape only acts there), 1 is
    /// opened by play together with guns, 2 by Go_Mode, 3 by Time_lvls, 4 by challange_lvls, and 5
    /// is the quit prompt. Start and no() touch indices up to 5, so the array needs at least six
    /// entries.
    /// </summary>
    public GameObject[] main_;
    /// <summary>
    /// Parallel to prices: index i in both arrays belongs to the same weapon, and both are hidden
    /// together once that weapon is owned.
    /// </summary>
    public GameObject[] buyBtns;
    public GameObject[] prices;
    /// <summary>
    /// guns is shown alongside panel 1 and hidden while notEnoughCoins is open, so the two never
    /// appear together through these methods.
    /// </summary>
    public GameObject guns, loading, notEnoughCoins;
    /// <summary>
    /// Static so the values survive the LoadLevel call into scene 1, where instance fields of this
    /// component would be lost. time and challange come from the level selection methods, and
    /// enemies comes from enemies_.
    /// </summary>
    public static int time, enemies, challange;
    /// <summary>
    /// Written only by levelTime and, being static, read after the scene change.
    /// </summary>
    public static float currentTime;
    /// <summary>
    /// Start clears this on every menu load, so it is true only for the load that lvl_TimeSelection
    /// starts.
    /// </summary>
    public static bool istimer;
    public static bool ischallange;
    public GameObject[] gunsPanals;
    public GameObject[] GunsModels;
    public AudioSource au;
    public AudioClip btn_sound, reload, woosh;
    public Text Score;
    public int countScore;
    /// <summary>
    /// Set when a timed level is picked. The next Start reads it to reopen panel 3 on return to the
    /// menu and then clears it, so the reopening happens once.
    /// </summary>
    public static bool timeLvls;
    public static bool challengelvls;
    /// <summary>
    /// Each button here must have child 0 carrying a Text and child 1 carrying an Image. Start
    /// indexes up to 14 in both arrays once progress reaches 14, so each array needs 15 entries by
    /// then.
    /// </summary>
    public GameObject[] Timelvls, challangelvls;
    // Use this for initialization
    void Start()
    {
        // Restores normal time speed. Invoke in the level selection methods counts scaled time, so
        // the three second load delay depends on this value, and timeScale is global and can carry
        // over from another scene.
        Time.timeScale = 1;
        // Mode flags from the previous run are cleared before any new selection sets them again.
        istimer = false;
        ischallange = false;
        AdsManager.Instance.showBanner();
        AdsManager.Instance.FB_ShowBanner();
       
        // If both flags are set, only this branch runs. challengelvls then stays true and takes
        // effect on a later Start, once timeLvls has been cleared.
        if (timeLvls)
        {
            main_[0].SetActive(false);
            main_[1].SetActive(false);
            main_[2].SetActive(false);
            main_[3].SetActive(true);
            main_[4].SetActive(false);
            main_[5].SetActive(false);   
    
            timeLvls = false;
        }
        else if (challengelvls)
        {
            main_[0].SetActive(false);
            main_[1].SetActive(false);
            main_[2].SetActive(false);
            main_[3].SetActive(false);
            main_[4].SetActive(true);
            main_[5].SetActive(false);
   
            challengelvls = false;
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unbought weapon keeps its buy
        // button and price visible. Only these four name keys are read here; the GunN keys written
        // by the Buy methods are not consulted.
        if (PlayerPrefs.GetInt("m4") == 1)
        {
            buyBtns[0].SetActive(false);
            prices[0].SetActive(false);

        }
        if (PlayerPrefs.GetInt("mp5") == 1)
        {
            buyBtns[1].SetActive(false);
            prices[1].SetActive(false);

        }
        if (PlayerPrefs.GetInt("ak47") == 1)
        {
            buyBtns[2].SetActive(false);
            prices[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("shotgun") == 1)
        {
            buyBtns[3].SetActive(false);
            prices[3].SetActive(false);
        }
        
        // Progress chain for timed levels. Every step k up to the saved value hides child 1 of
        // button k-1 and enables button k, including its Text and Image. Example: levels_time = 3
        // runs the first three blocks, making buttons 1 to 3 interactable. Buttons 0 to 2 lose
        // their child 1, while button 3 keeps its child 1 with the Image enabled. A value of 0 or
        // a missing key changes nothing, and values above 14 act like 14.
        if (PlayerPrefs.GetInt("levels_time") >= 1)
        {
            Timelvls[0].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[1].GetComponent<Button>().interactable = true;
            Timelvls[1].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[1].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 2)
        {
            Timelvls[1].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[2].GetComponent<Button>().interactable = true;
            Timelvls[2].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[2].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 3)
        {
            Timelvls[2].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[3].GetComponent<Button>().interactable = true;
            Timelvls[3].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[3].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 4)
        {
            Timelvls[3].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[4].GetComponent<Button>().interactable = true;
            Timelvls[4].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[4].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 5)
        {
            Timelvls[4].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[5].GetComponent<Button>().interactable = true;
            Timelvls[5].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[5].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 6)
        {
            Timelvls[5].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[6].GetComponent<Button>().interactable = true;
            Timelvls[6].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[6].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }

        if (PlayerPrefs.GetInt("levels_time") >= 7)
        {
            Timelvls[6].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[7].GetComponent<Button>().interactable = true;
            Timelvls[7].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[7].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 8)
        {
            Timelvls[7].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[8].GetComponent<Button>().interactable = true;
            Timelvls[8].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[8].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 9)
        {
            Timelvls[8].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[9].GetComponent<Button>().interactable = true;
            Timelvls[9].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[9].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 10)
        {
            Timelvls[9].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[10].GetComponent<Button>().interactable = true;
            Timelvls[10].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[10].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 11)
        {
            Timelvls[10].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[11].GetComponent<Button>().interactable = true;
            Timelvls[11].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[11].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 12)
        {
            Timelvls[11].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[12].GetComponent<Button>().interactable = true;
            Timelvls[12].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[12].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 13)
        {
            Timelvls[12].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[13].GetComponent<Button>().interactable = true;
            Timelvls[13].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[13].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_time") >= 14)
        {
            Timelvls[13].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Timelvls[14].GetComponent<Button>().interactable = true;
            Timelvls[14].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            Timelvls[14].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }

        //2nd logic
        if (PlayerPrefs.GetInt("levels_challenge") >= 1)
        {
              // Same chain for challenge levels driven by levels_challenge. For example, 2 enables
              // buttons 1 and 2 and hides child 1 on buttons 0 and 1.
              challangelvls[0].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
           
            challangelvls[1].GetComponent<Button>().interactable = true;
            challangelvls[1].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[1].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 2)
        {
            challangelvls[1].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
          
            challangelvls[2].GetComponent<Button>().interactable = true;
            challangelvls[2].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[2].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 3)
        {
            challangelvls[2].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
        
            challangelvls[3].GetComponent<Button>().interactable = true;
            challangelvls[3].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[3].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 4)
        {
            challangelvls[3].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
      
            challangelvls[4].GetComponent<Button>().interactable = true;
            challangelvls[4].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[4].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 5)
        {
            challangelvls[4].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
           
            challangelvls[5].GetComponent<Button>().interactable = true;
            challangelvls[5].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[5].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 6)
        {
            challangelvls[5].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
       
            challangelvls[6].GetComponent<Button>().interactable = true;
            challangelvls[6].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[6].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 7)
        {
            challangelvls[6].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
           
            challangelvls[7].GetComponent<Button>().interactable = true;
            challangelvls[7].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[7].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 8)
        {
            challangelvls[7].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
     
            challangelvls[8].GetComponent<Button>().interactable = true;
            challangelvls[8].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[8].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 9)
        {
            challangelvls[8].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
        
            challangelvls[9].GetComponent<Button>().interactable = true;
            challangelvls[9].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[9].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 10)
        {
            challangelvls[9].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
        
            challangelvls[10].GetComponent<Button>().interactable = true;
            challangelvls[10].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[10].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 11)
        {
            challangelvls[10].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
      
            challangelvls[11].GetComponent<Button>().interactable = true;
            challangelvls[11].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[11].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 12)
        {
            challangelvls[11].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
      
            challangelvls[12].GetComponent<Button>().interactable = true;
            challangelvls[12].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[12].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 13)
        {
            challangelvls[12].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
        
            challangelvls[13].GetComponent<Button>().interactable = true;
            challangelvls[13].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[13].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        if (PlayerPrefs.GetInt("levels_challenge") >= 14)
        {
            challangelvls[13].GetComponent<Button>().gameObject.transform.GetChild(1).gameObject.SetActive(false);
         
            challangelvls[14].GetComponent<Button>().interactable = true;
            challangelvls[14].GetComponent<Button>().gameObject.transform.GetChild(0).GetComponent<Text>().enabled = true;
            challangelvls[14].GetComponent<Button>().gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Re-read every frame, so a purchase that lowers the saved score shows at once without any
        // extra refresh call.
        Score.text = PlayerPrefs.GetInt("score").ToString();
        // Escape is ignored unless the home panel is showing, so it cannot open the quit prompt
        // over the store or level panels.
        if (Input.GetKeyDown(KeyCode.Escape) && main_[0].activeSelf)
        {
            au.PlayOneShot(btn_sound, 1f);
            // Opens the quit prompt (index 5). no() reverses these two steps, and yes() quits.
            main_[5].SetActive(true);
            main_[0].SetActive(false);
        }
    }
    /// <summary>
    /// Opens the store panel (index 1) together with the guns object and hides all other panels.
    /// </summary>
    public void play()
    {

        for (int a = 0; a < main_.Length; a++)
        {
            if (a == 1)
            {
                // The activeSelf check means the sound, the interstitial request and the guns
                // toggle run only when the panel actually changes. Every other panel is hidden
                // either way.
                if (!main_[a].activeSelf)
                {
                    au.PlayOneShot(btn_sound, 1f);
                    // An interstitial is requested each time the store is entered from another
                    // panel.
                    AdsManager.Instance.ShowInterstitial();
                    main_[a].SetActive(true);
                    guns.SetActive(true);
                }
            }
            else


                main_[a].SetActive(false);
        }
    }
    /// <summary>
    /// Returns to the home panel and hides guns. As in play, effects run only if index 0 was
    /// inactive.
    /// </summary>
    public void Back_main()
    {

        for (int a = 0; a < main_.Length; a++)
        {
            if (a == 0)
            {
                if (!main_[a].activeSelf)
                {
                    au.PlayOneShot(btn_sound, 1f);

                    main_[a].SetActive(true);
                    guns.SetActive(false);
                }
            }
            else


                main_[a].SetActive(false);
        }
    }

    /// <summary>
    /// Opens the mode panel (index 2) and hides guns.
    /// </summary>
    public void Go_Mode()
    {

        for (int a = 0; a < main_.Length; a++)
        {
            if (a == 2)
            {
                if (!main_[a].activeSelf)
                {
                    au.PlayOneShot(btn_sound, 1f);
                    main_[a].SetActive(true);
                    guns.SetActive(false);
                    // The Gun4 key is written every time the mode panel is newly opened. No coin
                    // cost or check is involved.
                    unlock_Gun4();
                }
            }
            else


                main_[a].SetActive(false);
        }
    }
    /// <summary>
    /// Returns to the store panel. This matches play except that no interstitial is requested.
    /// </summary>
    public void Back_store()
    {

        for (int a = 0; a < main_.Length; a++)
        {
            if (a == 1)
            {
                if (!main_[a].activeSelf)
                {
                    au.PlayOneShot(btn_sound, 1f);
                    main_[a].SetActive(true);
                    guns.SetActive(true);
                }
            }
            else


                main_[a].SetActive(false);
        }
    }
    /// <summary>
    /// Opens the timed level list (index 3). Unlike the store methods, it leaves guns untouched.
    /// </summary>
    public void Time_lvls()
    {
        for (int a = 0; a < main_.Length; a++)
        {
            if (a == 3)
            {
                if (!main_[a].activeSelf)
                {
                    au.PlayOneShot(btn_sound, 1f);

                    main_[a].SetActive(true);

                }
            }
            else


                main_[a].SetActive(false);
        }

    }
    /// <summary>
    /// Opens the challenge level list (index 4) with the same pattern as Time_lvls.
    /// </summary>
    public void challange_lvls()
    {
        for (int a = 0; a < main_.Length; a++)
        {
            if (a == 4)
            {
                if (!main_[a].activeSelf)
                {
                    au.PlayOneShot(btn_sound, 1f);

                    main_[a].SetActive(true);

                }
            }
            else


                main_[a].SetActive(false);
        }

    }
    /// <summary>
    /// Returns to the mode panel (index 2). Unlike Go_Mode, it does not write the Gun4 key or
    /// change guns.
    /// </summary>
    public void Back_mode()
    {
        for (int a = 0; a < main_.Length; a++)
        {
            if (a == 2)
            {
                if (!main_[a].activeSelf)
                {
                    au.PlayOneShot(btn_sound, 1f);

                    main_[a].SetActive(true);

                }
            }
            else


                main_[a].SetActive(false);
        }

    }

    /// <summary>
    /// Called with the chosen timed level number. It stores that number in the static time field,
    /// marks timer mode, and sets timeLvls so the menu later reopens the timed list. The scene
    /// changes three seconds later through load.
    /// </summary>
    public void lvl_TimeSelection(int t)
    {
        loading.SetActive(true);
        au.PlayOneShot(reload, 1f);
        time = t;
        istimer = true;
        timeLvls = true;
        // The ad manager is notified before the delayed load starts.
        AdsManager.Instance.level_load();
        // The string must match the method name load exactly, because Invoke finds the method by
        // name.
        Invoke("load", 3f);
    }
    /// <summary>
    /// Challenge counterpart of lvl_TimeSelection. It fills challange, ischallange and
    /// challengelvls, then follows the same loading and three second delay.
    /// </summary>
    public void lvl_ChallangeSelection(int c)
    {
        loading.SetActive(true);
        au.PlayOneShot(reload, 1f);
        challange = c;
        ischallange = true;
        challengelvls = true;
        AdsManager.Instance.level_load();
        Invoke("load", 3f);
    }
    void load()
    {

        // Loads the scene at build index 1. The scene order in the build settings decides which
        // scene that is.
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Stores the enemy count in the static field so the next scene can read it, and logs the
    /// value.
    /// </summary>
    public void enemies_(int e)
    {
        enemies = e;
        print(enemies + "enemies");

    }
    /// <summary>
    /// The parameter named time hides the static int field time inside this method. Only
    /// currentTime is assigned, and the static time keeps its value.
    /// </summary>
    public void levelTime(float time)
    {
        currentTime = time;
    }

    /// <summary>
    /// Confirms quitting from the prompt. Application.Quit has no effect inside the Unity editor.
    /// </summary>
    public void yes()
    {
        au.PlayOneShot(btn_sound, 1f);
        Application.Quit();
    }
    /// <summary>
    /// Cancels the quit prompt and shows the home panel again, reversing the Escape handling in
    /// Update.
    /// </summary>
    public void no()
    {
        au.PlayOneShot(btn_sound, 1f);
        main_[5].SetActive(false);
        main_[0].SetActive(true);

    }

    /// <summary>
    /// Shows preview panel 0 and model 0 and hides the other three of each. Gun2 to Gun4 do the
    /// same for indices 1 to 3, so both arrays need four entries.
    /// </summary>
    public void Gun1()
    {
        au.PlayOneShot(woosh, 1f);
        gunsPanals[0].SetActive(true);
        gunsPanals[1].SetActive(false);
        gunsPanals[2].SetActive(false);
        gunsPanals[3].SetActive(false);

        GunsModels[0].SetActive(true);
        GunsModels[1].SetActive(false);
        GunsModels[2].SetActive(false);
        GunsModels[3].SetActive(false);
    }
    /// <summary>
    /// Shows panel and model 1 only.
    /// </summary>
    public void Gun2()
    {
        au.PlayOneShot(woosh, 1f);
        gunsPanals[0].SetActive(false);
        gunsPanals[1].SetActive(true);
        gunsPanals[2].SetActive(false);
        gunsPanals[3].SetActive(false);
        GunsModels[0].SetActive(false);
        GunsModels[1].SetActive(true);
        GunsModels[2].SetActive(false);
        GunsModels[3].SetActive(false);
    }
    /// <summary>
    /// Shows panel and model 2 only.
    /// </summary>
    public void Gun3()
    {
        au.PlayOneShot(woosh, 1f);
        gunsPanals[0].SetActive(false);
        gunsPanals[1].SetActive(false);
        gunsPanals[2].SetActive(true);
        gunsPanals[3].SetActive(false);
        GunsModels[0].SetActive(false);
        GunsModels[1].SetActive(false);
        GunsModels[2].SetActive(true);
        GunsModels[3].SetActive(false);
    }
    /// <summary>
    /// Shows panel and model 3 only.
    /// </summary>
    public void Gun4()
    {
        au.PlayOneShot(woosh, 1f);
        gunsPanals[0].SetActive(false);
        gunsPanals[1].SetActive(false);
        gunsPanals[2].SetActive(false);
        gunsPanals[3].SetActive(true);
        GunsModels[0].SetActive(false);
        GunsModels[1].SetActive(false);
        GunsModels[2].SetActive(false);
        GunsModels[3].SetActive(true);
    }
    /// <summary>
    /// Buys the weapon at index 0 for 200 coins. The check uses &gt;=, so a score of exactly 200
    /// succeeds and drops to 0. A score of 150 opens the not-enough-coins panel instead and saves
    /// nothing.
    /// </summary>
    public void Buy_Gun1()
    {
        if (PlayerPrefs.GetInt("score") >= 200)
        {
            au.PlayOneShot(reload, 1f);
            buyBtns[0].SetActive(false);
            prices[0].SetActive(false);
            // Two ownership keys are written. Start hides the buy button again on later loads only
            // through the m4 key.
            PlayerPrefs.SetInt("Gun1", 1);
            PlayerPrefs.SetInt("m4", 1);
            // The score is read again after the check. The earlier >= test keeps the result from
            // going below zero.
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 200);
        }
        else
        {
            au.PlayOneShot(btn_sound, 1f);
            // guns is hidden while the coin warning is open. close_notEnough restores it.
            guns.SetActive(false);
            notEnoughCoins.SetActive(true);
        }


    }
    /// <summary>
    /// Same flow for the weapon at index 1 at 400 coins. For example, a score of 450 leaves 50,
    /// while 399 opens the warning.
    /// </summary>
    public void Buy_Gun2()
    {
        if (PlayerPrefs.GetInt("score") >= 400)
        {
            au.PlayOneShot(reload, 1f);
            buyBtns[1].SetActive(false);
            prices[1].SetActive(false);
            // Start reads the mp5 key, not Gun2, when deciding whether to hide this buy button.
            PlayerPrefs.SetInt("Gun2", 1);
            PlayerPrefs.SetInt("mp5", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 400);
        }
        else
        {
            au.PlayOneShot(btn_sound, 1f);
            guns.SetActive(false);
            notEnoughCoins.SetActive(true);
        }
    }
    /// <summary>
    /// Same flow for the weapon at index 2 at 600 coins, writing Gun3 and ak47.
    /// </summary>
    public void Buy_Gun3()
    {
        if (PlayerPrefs.GetInt("score") >= 600)
        {
            au.PlayOneShot(reload, 1f);
            buyBtns[2].SetActive(false);
            prices[2].SetActive(false);
            PlayerPrefs.SetInt("Gun3", 1);
            PlayerPrefs.SetInt("ak47", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 600);
        }
        else
        {
            au.PlayOneShot(btn_sound, 1f);
            guns.SetActive(false);
            notEnoughCoins.SetActive(true);
        }
    }
    /// <summary>
    /// Closes the coin warning and shows guns again, undoing the else branches of the Buy methods.
    /// </summary>
    public void close_notEnough()
    {
        au.PlayOneShot(btn_sound, 1f);
        notEnoughCoins.SetActive(false);
        guns.SetActive(true);
    }
    /// <summary>
    /// Only Go_Mode calls this. It sets the flag without touching the buy button or price arrays.
    /// </summary>
    void unlock_Gun4()
    {
        PlayerPrefs.SetInt("Gun4", 1);
    }
    /// <summary>
    /// Opens a fixed external store page. The platform decides whether this uses a browser or the
    /// store app.
    /// </summary>
    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.free.city.swat.sniper");
    }
    /// <summary>
    /// Opens a fixed external store listing.
    /// </summary>
    public void more() {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=example+game+studio");
    }
    /// <summary>
    /// Opens the privacy policy page at a fixed address.
    /// </summary>
    public void privacy() {
        Application.OpenURL("https://privacy.example/our-privacy-policy.html");
    }
    /// <summary>
    /// Opens another fixed store listing.
    /// </summary>
    public void adss()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.free.dinosaurs.attacked.swat.sniper.battlefield.war");
    }
    /// <summary>
    /// Hands the purchase to the Purchaser singleton. Purchaser.instance must already exist when
    /// the button is pressed.
    /// </summary>
    public void removeads()
    {
        Purchaser.instance.BuyRemoveAd();
    }
    /// <summary>
    /// Delegates weapon unlocking to the Purchaser singleton. Nothing in this script changes the
    /// buy buttons in response.
    /// </summary>
    public void unlock_weapons()
    {
        Purchaser.instance.WeaponsUnlock();
    }
    /// <summary>
    /// Delegates level unlocking to the Purchaser singleton. The level buttons here refresh only on
    /// the next Start.
    /// </summary>
    public void unlock_lvls()
    {
        Purchaser.instance.lvls_unlock();
    }
    /// <summary>
    /// Requests a rewarded ad from the ads manager. Any reward is handled outside this script.
    /// </summary>
    public void reward()
    {
        AdsManager.Instance.ShowUnityAd_Rewarded();
    }

}
