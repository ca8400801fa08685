/*
 * Runs the game's screen flow from one persistent object. Awake keeps a single copy alive across
 * scene loads, and Start registers one drawing method per GAME_STATE with GameStates, then
 * switches to the main menu. Each registered method draws its screen with gui calls and tests its
 * buttons in the same pass, so it must run once per GUI pass. A button press changes the state,
 * loads a scene or toggles sound. Scene changes go through loadLevel, which shows LOADING and lets
 * a coroutine on this surviving object pick the next state one second later.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {
	public Transform myTransform;
	public float xPos;
	public float yPos;
	public float xpos1;
	public float ypos1;
	float musicSliderValue = 0;
	float musicThumbValue = 0;
	float soundSliderValue = 0; 
	float soundThumbValue = 0;
	float musicVol = 1;
	float soundVol =1;
	/// <summary>
	/// Start overwrites this with 470 when the game starts, so the value given here only lasts
	/// until then.
	/// </summary>
	public float yPosCredits = 400f;

	/// <summary>
	/// Cleared by the menu, restart and resume buttons of the game-over and tutorial screens.
	/// </summary>
	public bool isYouWin;

	bool isGameExitFlag;
    /// <summary>
    /// Read by the in-game, help, level, pause, about and settings screens as a second way to
    /// trigger their back or resume action, alongside the on-screen button.
    /// </summary>
    public bool isBackKeyPressed;
    /// <summary>
    /// Highest level number the player may pick. Level n is drawn as a button only when this is at
    /// least n, so level 1 is always open. The value is loaded from PlayerPrefs in Awake.
    /// </summary>
    public int totalunlockedLevels;
    /// <summary>
    /// Shared pause flag. The help, pause and loading paths set it, and the resume paths clear it,
    /// so other code can tell when gameplay is halted.
    /// </summary>
    public bool isGamePause;
    public int selectedLevelNo = 1;
    int currentScreen;
    Color levelNumberColor = new Color(1f, 1f, 1f);

    /// <summary>
    /// Horizontal offsets of the two level pages, each 960 wide. 0 shows a page and 960 pushes it
    /// past the right edge. The next and previous buttons swap the two values, so exactly one page
    /// is on screen.
    /// </summary>
    int groupfirstposition = 0;
  int groupsecondposition = 960;

    public int helpcount = 0;
    /// <summary>
    /// Time.time at Start. SetGameStateAfter measures elapsed time from this value.
    /// </summary>
    public float StartTime;
    /// <summary>
    /// Width in pixels of the clip group around the coin progress bar in InGame. The bar texture is
    /// 184 wide, so a value of 92 shows half of it and 184 or more shows all of it.
    /// </summary>
    public int count;

    /// <summary>
    /// The surviving instance chosen in Awake. Later copies compare themselves against this and
    /// remove themselves.
    /// </summary>
    public static GameManager current = null;
    void Awake()
    {
        // A second copy, such as one that arrives when a scene is reloaded, destroys its own
        // GameObject so the copy in `current` stays in charge. Destroy only takes effect at the
        // end of the frame, so the copy returns here: it has no myTransform to set up.
        if (current != null && current != this)
        {
            Destroy(gameObject);
            return;
            

        }
        else
        {

            DontDestroyOnLoad(gameObject);
            current = this;
           
            myTransform = transform;

        }


        // Only the surviving copy reaches this point, so at most one GUIManager is added to the
        // persistent GameObject.
        if (myTransform.gameObject.GetComponent<GUIManager>() == null)
        {
            myTransform.gameObject.AddComponent<GUIManager>();
        }

        // On the first run the key does not exist yet, so it is written as 1. Later runs read back
        // whatever value has been saved under it.
        if (PlayerPrefs.HasKey("totalunlockedLevels"))
        {
            totalunlockedLevels = PlayerPrefs.GetInt("totalunlockedLevels");

        }
        else
        {
            PlayerPrefs.SetInt("totalunlockedLevels", 1);
        }
    }

    #region SharedInstance

    /// <summary>
    /// Cached separately from current and filled lazily on first access.
    /// </summary>
    private static GameManager _instance;

    /// <summary>
    ///  Property for accessing the single instance of GameManager.
    /// </summary>
    public static GameManager SharedInstance
    {
        get
        {
            if (_instance == null)
            {
                // FindObjectOfType searches the loaded scene. If no GameManager exists the cache
                // stays null, and the search runs again on the next access.
                _instance = FindObjectOfType(typeof(GameManager)) as GameManager;
            }
            return _instance;
        }
    }

    #endregion

    // Use this for initialization
    void Start()
    {
        // Order matters: the states must be registered before SetCurrent_State_TO below, so the
        // main menu has a method to draw with.
        SetGameData();

        StartTime = Time.time;

        RegisterGameStates();
       

        yPosCredits = 470f;

        GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
    }

    /// <summary>
    /// Switches to the main menu once two seconds of scaled time have passed. WaitForSeconds
    /// follows Time.timeScale, so with a time scale of 0 the switch never happens.
    /// </summary>
    IEnumerator waitTimeOfSplash()
    {
       
        yield return new WaitForSeconds(2f);


        GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
    }

    /// <summary>
    /// Does nothing until sec seconds have passed since StartTime, so it must be polled. For
    /// example, with StartTime 0.5 and sec 2, the state changes on the first call at Time.time 2.5
    /// or later.
    /// </summary>
    void SetGameStateAfter(GAME_STATE state, float sec)
    {
        if (Time.time - StartTime >= sec)
        {
            GameStates.SetCurrent_State_TO(state);
        }
    }



    #region Setup

    public void SetGameData()
    {
       
    }

    /// <summary>
    /// Each GAME_STATE is bound to exactly one drawing method here. Registering a new screen means
    /// adding its line here before the first SetCurrent_State_TO that targets it.
    /// </summary>
    public void RegisterGameStates()
    {
        GameStates.RegisterStates(GAME_STATE.MAIN_MENU, new CurrentState(MainMenu));
        GameStates.RegisterStates(GAME_STATE.AFTERSPLASH, new CurrentState(AfterSplash));
        GameStates.RegisterStates(GAME_STATE.FIRSTHELP, new CurrentState(FirstHelp));
        GameStates.RegisterStates(GAME_STATE.HELP, new CurrentState(Help));
        GameStates.RegisterStates(GAME_STATE.INGAME, new CurrentState(InGame));
        GameStates.RegisterStates(GAME_STATE.LOADING, new CurrentState(Loading));
        GameStates.RegisterStates(GAME_STATE.LEVELSELECTION, new CurrentState(LevelSelection));
        GameStates.RegisterStates(GAME_STATE.ABOUT_US, new CurrentState(AboutUs));
        GameStates.RegisterStates(GAME_STATE.SETTINGS, new CurrentState(Settings));
        GameStates.RegisterStates(GAME_STATE.PAUSEMENU, new CurrentState(PauseMenu));
        GameStates.RegisterStates(GAME_STATE.GAMEDECISION, new CurrentState(GameDecision));
        GameStates.RegisterStates(GAME_STATE.TUTORIALDONE, new CurrentState(TutorialDone));
        
        
    }

	/// <summary>
	/// Freezes game time and shows the help image over the game until its close button is pressed.
	/// </summary>
	public void FirstHelp()
	{
        Time.timeScale = 0f;

        gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEXT_HELP);

        isGamePause = true;

        if (gui.Button(510, 40, 89, 91, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false, null, string.Empty, true))
        {
            // The time scale has to be back at 1 before the coroutine starts. Its WaitForSeconds
            // uses scaled time and would never finish while time is frozen.
            Time.timeScale = 1f;
           
            // The state changes right away, but isGamePause stays true for another 0.4 seconds of
            // game time after play resumes.
            StartCoroutine(clearPauseAfterDelay());
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        }
        
	}

    /// <summary>
    /// Clears the shared pause flag after a 0.4 second delay in scaled time.
    /// </summary>
    IEnumerator clearPauseAfterDelay()
    { 
        yield return new WaitForSeconds(0.4f);
        isGamePause = false;
    }

    /// <summary>
    /// Shows one of two speaker buttons depending on soundON only, and a press sets both sound and
    /// music to the opposite of that value. If music is on while sound is off, a press turns both
    /// on.
    /// </summary>
    public void setSoundval()
    {
        if (MySound.SharedInstance.soundON)
        {

            if (gui.Button(841, 17, 85, 85, IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_ON, false, null, string.Empty, true))
            {
                MySound.SharedInstance.setSoundMode(false);
                MySound.SharedInstance.setMusicMode(false);
            }

        }
        else
        {
            if (gui.Button(841, 17, 85, 85, IMAGE_TYPE.BTN_SOUND_OFF, IMAGE_TYPE.BTN_SOUND_OFF, false, null, string.Empty, true))
            {
                MySound.SharedInstance.setSoundMode(true);
                MySound.SharedInstance.setMusicMode(true);
            }

        }
    }

    void AfterSplash()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEXT_MAINMENU);
        gui.DrawTexture(467, 0, 496, 640, IMAGE_TYPE.TEXT_FACE);
        gui.DrawTexture(0, 183, 694, 262, IMAGE_TYPE.TEXT_TITLE);    
    }

     /// <summary>
     /// Calls the level controller's update and then draws the heads-up display on top. The same
     /// method also runs gameplay logic, so leaving this state halts that update.
     /// </summary>
     void InGame()
    {
      

        // The UnityEngine.Object bool conversion is false for a missing or destroyed controller,
        // so the update is skipped while no level controller exists.
        if (InGameController.SharedInstance)
        {
            InGameController.SharedInstance.InGameUpdate();
        }

       

        if (gui.Button(0, 890, 80, 80, IMAGE_TYPE.BTN_PAUSE_NORMAL, IMAGE_TYPE.BTN_PAUSE_ACTIVE, false, null, string.Empty, true) ||  SharedInstance.isBackKeyPressed )
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
        }

        if (InGameController.SharedInstance)
        {
            // The same text is drawn twice, 2 px right and 4 px down in black and then in white,
            // which gives the white count a drop shadow.
            gui.Label(82, 24, 300, 55, " : " + InGameController.SharedInstance.collectablecount, 60, Color.black);
            gui.Label(80, 20, 300, 55, " : " + InGameController.SharedInstance.collectablecount, 60, Color.white);
        }

        // The "- 183" terms shift the original x positions left. For example, 384 - 183 puts the
        // coin icon at x 201.
        gui.DrawTexture(384 - 183, 904, 111, 22, IMAGE_TYPE.TEXT_COIN);
        gui.DrawTexture(611 - 183, 899, 32, 60, IMAGE_TYPE.TEXT_BULLETICON);
        gui.Label(508 - 183, 899, 200, 70, "" +gamecontrol_Script.Instance.Coin_count, 30, Color.white);
        gui.Label(683 - 183, 899, 200, 70, "" + gamecontrol_Script.Instance.bullet_count, 30, Color.white);


        if (Cowboy_Script.Instance)
        {
            if (Cowboy_Script.Instance.Coinmove)
            {
                gui.DrawTexture(413 - 183, 837, 197, 16, IMAGE_TYPE.TEXT_BARBG);
                gui.DrawTexture(373 - 183, 820, 52, 52, IMAGE_TYPE.TEXT_BOX);
                // The group clips what is drawn inside it, so the full 184-wide bar texture shows
                // only up to count pixels wide and works as a fill gauge.
                gui.BeginGroup(423 - 183, 839, count, 28, string.Empty);
                gui.DrawTexture(0,0 , 184, 12, IMAGE_TYPE.TEXT_BAR);
                gui.EndGroup();
            }
        }

       

    }

    void MainMenu()
    {
        gui.DrawTexture(0, 0, 640,960, IMAGE_TYPE.TEXT_MAINMENU);
        // "InGame" is a scene name handed to loadLevel. Pressing play loads that scene and does
        // not open level selection.
        if (gui.Button(235, 731, 169, 67, IMAGE_TYPE.BTN_PLAY_NORMAL, IMAGE_TYPE.BTN_PLAY_ACTIVE, false, null, string.Empty, true))
        {
            loadLevel("InGame");
        }

        if (gui.Button(24, 832, 174, 64, IMAGE_TYPE.BTN_HELP_NORMAL, IMAGE_TYPE.BTN_HELP_ACTIVE, false, null, string.Empty, true))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
        }
        if (gui.Button(550, 30, 67, 73, IMAGE_TYPE.BTN_LEADERBORD_NORMAL, IMAGE_TYPE.BTN_LEADERBORD_ACTIVE, false, null, string.Empty,true))
             GooglePlayIntegration.SharedInstance.showLeaderboard();
           
        if (MySound.SharedInstance.soundON)
        {

            if (gui.Button(438, 832, 174, 64, IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_ON, false, null, string.Empty, true))
            {
                MySound.SharedInstance.setSoundMode(false);
                MySound.SharedInstance.setMusicMode(false);
			}
				
		}
        else
        {
            if (gui.Button(438, 832, 174, 64, IMAGE_TYPE.BTN_SOUND_OFF, IMAGE_TYPE.BTN_SOUND_OFF, false, null, string.Empty, true))
            {
                MySound.SharedInstance.setSoundMode(true);
                MySound.SharedInstance.setMusicMode(true);
			}
				
        }
    }

    /// <summary>
    /// Returns to GameStates.previousState rather than a fixed screen, so help can be opened from
    /// any state and goes back to it.
    /// </summary>
    void Help()
    {
        gui.DrawTexture(0,0,640,960,IMAGE_TYPE.TEXT_HELP);
        if (gui.Button(5, 5, 121, 50, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty, true) || isBackKeyPressed)
        {
            GameStates.SetCurrent_State_TO(GameStates.previousState);
        }

      
    }

    void Loading()
    {
        gui.DrawTexture(0, 0, 640, 960, IMAGE_TYPE.TEXT_MAINMENU);
    }

    /// <summary>
    /// Shows the loading screen and pauses, then loads the scene named levelName. The state switch
    /// is left to loadingDelay. The coroutine keeps running after the scene change only because
    /// this GameObject is kept by DontDestroyOnLoad.
    /// </summary>
    public void loadLevel(string levelName)
    {

        GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
        SharedInstance.isGamePause = true;
        // Application.LoadLevel takes a scene name. Level buttons pass the level number as text,
        // so level 7 loads a scene named "7".
        Application.LoadLevel(levelName);

        StartCoroutine(loadingDelay(1f,levelName));


    }

    /// <summary>
    /// Waits waitSec seconds of scaled time, then picks the state for the new scene. Callers that
    /// had frozen time reset Time.timeScale to 1 before calling loadLevel, or this wait would not
    /// end.
    /// </summary>
    IEnumerator loadingDelay(float waitSec,string levelName)
    {
        yield return new WaitForSeconds(waitSec);


        // Any scene except "MainMenu" is treated as a playable level. It unpauses and enters
        // INGAME, so loadLevel("3") ends in INGAME after one second. For the main menu the pause
        // flag is left as it was.
        if (levelName != "MainMenu")
        {
            SharedInstance.isGamePause = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        }
        else
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
        }
      
        
    }

    /// <summary>
    /// Draws two pages of ten levels each on a 5 by 2 grid. Columns sit at x 122, 275, 432, 584 and
    /// 738, and rows at y 211 and 387. A level beyond totalunlockedLevels shows the locked image in
    /// its cell instead of a button.
    /// </summary>
    void LevelSelection()
    {
        gui.DrawTexture(81, 138, 800, 416, IMAGE_TYPE.TEXT_PAUSEPOPUP);
        gui.DrawTexture(217, 45, 484, 62, IMAGE_TYPE.TEXT_PAUSETEXT);
        gui.Label(371, 52, 300, 101,"LEVELS" , 40, Color.white);
        gui.DrawTexture(300, 40, 357, 102, IMAGE_TYPE.TEXT_LEVELTEXT);

        // Every cell of the first page is placed relative to this group, so changing
        // groupfirstposition moves the whole page.
        gui.BeginGroup(groupfirstposition, 0, 960, 640, string.Empty);


        if (gui.Button(122, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
        {
            selectedLevelNo = 1;
            loadLevel("" + selectedLevelNo);

        }
        // Labels are nudged 35 px right for single digits and fewer pixels for two digits (37, 32,
        // 22 or 12), so the number sits inside the 108-wide button.
        gui.Label(122f + 35f, 211 + 16, 108f - 8, 103f + 4, "" + 1, 62f, levelNumberColor);
            
        if (totalunlockedLevels >= 2)
        {
            if (gui.Button(275, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 2;
                loadLevel("" + selectedLevelNo);

            }
            gui.Label(275f + 35, 211 + 16, 108f - 8, 103f - 2, "" + 2, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(275f, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }

        if (totalunlockedLevels >= 3)
        {
            if (gui.Button(432, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 3;
                loadLevel("" + selectedLevelNo);

            }

            gui.Label(432 + 35, 211 + 16, 108f - 8, 103f - 2, "" + 3, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(432, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 4)
        {
            if (gui.Button(584, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 4;
                loadLevel("" + selectedLevelNo);
                
            }
            gui.Label(584f + 35f, 211 + 16, 108f - 8, 103f - 2, "" + 4, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(584, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 5)
        {
            if (gui.Button(738, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 5;
                loadLevel("" + selectedLevelNo);

            }
            gui.Label(738f + 35f, 211 + 16, 108f - 8, 103f - 2, "" + 5, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(738, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }

        if (totalunlockedLevels >= 6)
        {
            if (gui.Button(122,387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo =6;
                loadLevel("" + selectedLevelNo);

                
            }
            gui.Label(122f + 35f, 387 + 16, 108f - 8, 103f - 2, "" + 6, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(122, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }

        
        

        if (totalunlockedLevels >= 7)
        {
            if (gui.Button(275, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 7;
                loadLevel("" + selectedLevelNo);
            
			}
			gui.Label(275f + 35, 387 + 16, 108f - 8, 103f - 2, "" + 7, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(275, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }

        if (totalunlockedLevels >= 8)
        {
            if (gui.Button(432, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 8;
                loadLevel("" + selectedLevelNo);
            }
			gui.Label(432f + 35, 387 + 16, 108f - 8, 103f - 2, "" + 8, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(432, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 9)
        {
            if (gui.Button(584, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 9;
                loadLevel("" + selectedLevelNo);

            }
			gui.Label(584f + 35, 387 + 16, 108f - 8, 103f - 2, "" + 9, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(584, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 10)
        {
            if (gui.Button(738, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 10;
                loadLevel("" + selectedLevelNo);

            }
			gui.Label(738f + 22, 387 + 16, 108f - 8, 103f - 2, "10", 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(738, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }
        gui.EndGroup();

        // Same grid as the first page, offset by groupsecondposition, holding levels 11 to 20.
        gui.BeginGroup(groupsecondposition, 0, 960, 640, string.Empty);
        if (totalunlockedLevels >= 11)
        {
            if (gui.Button(122, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 11;
                loadLevel("" + selectedLevelNo);

            }
			gui.Label(122f + 37, 211 + 16, 108f - 8, 103f - 2,"" + 11,60f,levelNumberColor);
        }
        else
        {
            gui.DrawTexture(122, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 12)
        {
            if (gui.Button(275, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 12;
                loadLevel("" + selectedLevelNo);
                
			}
			gui.Label(275f + 32, 211 + 16, 108f - 8, 103f - 2, "" + 12, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(275, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }

        if (totalunlockedLevels >= 13)
        {
            if (gui.Button(432, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 13;
                loadLevel("" + selectedLevelNo);
		}
			gui.Label(432f + 32, 211 + 16, 108f - 8, 103f - 2, "" + 13, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(432, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 14)
        {
            if (gui.Button(584, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 14;
                loadLevel("" + selectedLevelNo);

            }
			gui.Label(584f + 32, 211 + 16, 108f - 8, 103f - 2, "" + 14, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(584, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 15)
        {
            if (gui.Button(738, 211, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 15;
                loadLevel("" + selectedLevelNo);

            }
            gui.Label(738f + 32, 211 + 16, 108f - 8, 103f - 2, "" + 15, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(738, 211, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 16)
        {
            if (gui.Button(122, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 16;
                loadLevel("" + selectedLevelNo);

            }
			gui.Label(122f + 32, 387 + 16, 108f - 8, 103f - 2, "" + 16, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(122, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }

        if (totalunlockedLevels >= 17)
        {
            if (gui.Button(275, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 17;
                loadLevel("" + selectedLevelNo);
            }
			gui.Label(275f + 32, 387 + 16, 108f - 8, 103f - 2, "" + 17, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(275, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 18)
        {
            if (gui.Button(432, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 18;
                loadLevel("" + selectedLevelNo);
            }
			gui.Label(432f + 32, 387 + 16, 108f - 8, 103f - 2, "" + 18, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(432, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 19)
        {
            if (gui.Button(584, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 19;
                loadLevel("" + selectedLevelNo);
            }
            gui.Label(584f + 32, 387 + 16, 108f - 8, 103f - 2, "" + 19, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(584, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }


        if (totalunlockedLevels >= 20)
        {
            if (gui.Button(738, 387, 108, 103, IMAGE_TYPE.BTN_LEVEL_NORMAL, IMAGE_TYPE.BTN_LEVEL_ACTIVE, false, null, string.Empty, true))
            {
                selectedLevelNo = 20;
                loadLevel("" + selectedLevelNo);

            }
            gui.Label(738f + 12, 387 + 16, 108f - 8, 103f - 2, "" + 20, 55, levelNumberColor);
        }
        else
        {
            gui.DrawTexture(738, 387, 108, 103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
        }
        gui.EndGroup();
        // The braced block below belongs to the inner Button check, so the next-page button only
        // exists while the first page is on screen.
        if(groupfirstposition == 0)
			if(gui.Button(875,295,90,90,IMAGE_TYPE.BTN_NEXTGROUP_NORMAL,IMAGE_TYPE.BTN_NEXTGROUP_ACTIVE,false,null,string.Empty,true))
        {
            groupfirstposition = 960;
            groupsecondposition = 0;
        }

        // Runs after the next-page check in the same pass, so the previous-page button can appear
        // in the very pass that switched pages.
        if (groupfirstposition == 960)
        { 
            if(gui.Button(-6,295, 90, 90, IMAGE_TYPE.BTN_PREVIOUSGROUP_NORMAL, IMAGE_TYPE.BTN_PREVIOUSGROUP_ACTIVE, false, null, string.Empty,true))
            {
                groupfirstposition = 0;
                groupsecondposition = 960;
            }
        }	

        if (gui.Button(12, 18, 108, 108, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty, true) || isBackKeyPressed)
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
        }
    }

    /// <summary>
    /// Sets the time scale to 0 and raises the pause flag on every pass while this screen is shown.
    /// Each of the three buttons restores the time scale to 1 before it leaves.
    /// </summary>
    void PauseMenu()
    {
        Time.timeScale = 0f;
        isGamePause = true;
        gui.DrawTexture(93, 275, 454, 446, IMAGE_TYPE.TEXT_PAUSEPOPUP);
        gui.DrawTexture(161, 240, 320, 75, IMAGE_TYPE.TEXT_PAUSETEXT);
        if (gui.Button(231, 476, 175, 64, IMAGE_TYPE.BTN_RESUME_NORMAL, IMAGE_TYPE.BTN_RESUME_ACTIVE, false, null, string.Empty, true) || isBackKeyPressed)
        {
            Time.timeScale = 1f;
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            isGamePause = false;
        }
        // Restart reloads the "InGame" scene through loadLevel. Time must run again first so that
        // loadingDelay's wait can finish.
        if (gui.Button(231, 589, 175, 64, IMAGE_TYPE.BTN_RESTART_NORMAL, IMAGE_TYPE.BTN_RESTART_ACTIVE, false, null, string.Empty, true))
        {
            Time.timeScale = 1f;
            loadLevel("InGame");
            GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
            isGamePause = false;
        }
        if (gui.Button(231, 364, 175, 64, IMAGE_TYPE.BTN_MAINMENU_NORMAL, IMAGE_TYPE.BTN_MAINMENU_ACTIVE, false, null, string.Empty, true))
        {
            Time.timeScale = 1f;
            loadLevel("MainMenu");
            GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
            isGamePause = false;
        }
    }

     /// <summary>
     /// Draws a static credits page. The yellow heading is drawn three times at sizes 55, 54 and
     /// 53, layering black under yellow to give it an outline.
     /// </summary>
     void AboutUs()
    {
        gui.DrawTexture(0, 0, 640, 960, IMAGE_TYPE.TEXT_BACKGROUND);

        gui.Label(220, 95, 500, 100, "Credits", 55, Color.black);
        gui.Label(220, 95, 500, 100, "Credits", 54, Color.black);
        gui.Label(220, 95, 500, 100, "Credits", 53, Color.yellow);
        gui.Label(150, 218, 500, 100, "Senior Programmer", 35, Color.white);
        gui.Label(200, 277, 500, 100, "Alex Morgan", 30, Color.white);
        gui.Label(177, 341, 500, 100, "Game Producer", 35, Color.white);
        gui.Label(226, 402, 500, 100, "Sam Rivera", 30, Color.white);
        gui.Label(125, 477, 500, 100, "Northwind Studio", 31, Color.white);
        gui.Label(83, 521, 500, 100, "http://www.studio.example", 31, Color.white);
        
        if (gui.Button(262, 599, 121, 50, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty, true) || isBackKeyPressed)
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
        }
    }

     /// <summary>
     /// Two buttons flip the sound and music settings independently. This differs from setSoundval
     /// and the main menu, where one press sets both together.
     /// </summary>
     void Settings()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEXT_MAINMENU);
        gui.DrawTexture(76, 50, 809, 552, IMAGE_TYPE.TEXT_PAUSEPOPUP);
        gui.DrawTexture(285, 100, 392, 53, IMAGE_TYPE.TEXT_SETTINGS_TEXT);
        gui.DrawTexture(273, 293, 144, 35, IMAGE_TYPE.TEXT_SOUND_TEXT);
        gui.DrawTexture(273, 423, 144, 35, IMAGE_TYPE.TEXT_MUSICTEXT);

        if (gui.Button(486, 270, 191, 70, IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_OFF, false, null, string.Empty, true))
        { 
            MySound.SharedInstance.setSoundMode(!MySound.SharedInstance.soundON);
        }
        if (gui.Button(486, 410, 191, 70, IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_OFF, false, null, string.Empty, true))
        {
            MySound.SharedInstance.setMusicMode(!MySound.SharedInstance.musicON);
        }
        if (gui.Button(15, 5, 108, 108, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty, true) || isBackKeyPressed)
        {
            // Like Help, going back follows GameStates.previousState, so settings can return to
            // whichever screen opened it.
            GameStates.SetCurrent_State_TO(GameStates.previousState);
        }
    }

    /// <summary>
    /// Guards the one-time side effects of GameDecision. This method is re-run every pass, so
    /// without the flag the score submission and interstitial would repeat each frame. Each button
    /// that leaves the screen resets it for the next game over.
    /// </summary>
    bool calladOnce;
    void GameDecision()
    {
        if (calladOnce == false)
        {
            calladOnce = true;
            // Submits the current coin count as the score, once per game over.
            GooglePlayIntegration.SharedInstance.submitScore(gamecontrol_Script.Instance.Coin_count);
            AdmobIntegration.SharedInstance.ShowInterstitial("interstitial");
			print("alex");
        }
		

        gui.DrawTexture(0, 0, 640, 960, IMAGE_TYPE.TEXT_Blood);
        gui.DrawTexture(94, 278, 452, 376, IMAGE_TYPE.TEXT_GAMEOVERPOPUP);
        gui.DrawTexture(186, 249, 264, 60, IMAGE_TYPE.TEXT_GAMEOVER);
        gui.DrawTexture(214, 355, 111, 22, IMAGE_TYPE.TEXT_COIN);
        gui.Label(347f, 347, 200f, 70f, "" + gamecontrol_Script.Instance.Coin_count, 30f, Color.yellow);
       
        // Main menu path: time resumes, the win flag and the one-time guard are cleared, then the
        // main menu scene loads.
        if (gui.Button(232, 416, 175, 64, IMAGE_TYPE.BTN_MAINMENU_NORMAL, IMAGE_TYPE.BTN_MAINMENU_ACTIVE, false, null, string.Empty, true))
        {
            Time.timeScale = 1f;
			loadLevel("MainMenu");
			isYouWin = false;
             calladOnce = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);

        }
        // Restart path: same resets as the main menu button, but the "InGame" scene is reloaded.
        if (gui.Button(232, 527, 175, 64, IMAGE_TYPE.BTN_RESTART_NORMAL, IMAGE_TYPE.BTN_RESTART_ACTIVE, false, null, string.Empty, true))
        {
            Time.timeScale = 1f;
			 isYouWin = false;
             calladOnce = false;
			loadLevel("InGame");

        }
    }

    /// <summary>
    /// Shown when the tutorial ends. It writes the "done" key with 0 only if the key is not already
    /// present, so a saved value is never overwritten here.
    /// </summary>
    void TutorialDone()
    {
        if (!PlayerPrefs.HasKey("done"))
        PlayerPrefs.SetInt("done",0);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_BLACK);
        gui.DrawTexture(170, 148, 629, 315, IMAGE_TYPE.TEXT_PAUSEPOPUP);
        gui.Label(353, 204.6f, 400f, 101f, "Tutorial Done", 38, Color.black);
        gui.Label(358, 202.3f, 400f, 101f, "Tutorial Done", 38, Color.white);
        gui.DrawTexture(344, 271, 267, 67, IMAGE_TYPE.TEXT_STRIP);
        gui.DrawTexture(113, 277, 177, 242, IMAGE_TYPE.TEXT_CHARACTER);
        gui.DrawTexture(372, 270, 54, 58, IMAGE_TYPE.TEXT_COIN);
        gui.Label(447, 283.3f, 400f, 101f, "" + InGameController.SharedInstance.collectablecount, 38, Color.black);
        gui.Label(445, 281.3f, 400f, 101f, "" + InGameController.SharedInstance.collectablecount, 38, Color.white);

        // Game time is held at 0 while this screen is up. Both buttons reset it to 1 before
        // calling loadLevel, because its delayed state switch waits in scaled time.
        Time.timeScale = 0f;
        if (gui.Button(389, 360, 67, 71, IMAGE_TYPE.BTN_MAINMENU_NORMAL, IMAGE_TYPE.BTN_MAINMENU_ACTIVE, false, null, string.Empty, true))
        {
            Time.timeScale = 1f;
            loadLevel("MainMenu");
            isYouWin = false;
             calladOnce = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);

        }
        // The resume button does not continue the current scene. It loads "InGame" fresh through
        // loadLevel, like restart on the game-over screen.
        if (gui.Button(520, 360, 67, 71, IMAGE_TYPE.BTN_RESUME_NORMAL, IMAGE_TYPE.BTN_RESUME_ACTIVE, false, null, string.Empty, true))
        {
            Time.timeScale = 1f;
             isYouWin = false;
             calladOnce = false;
            loadLevel("InGame");

        }
         
    }
    #endregion

}
