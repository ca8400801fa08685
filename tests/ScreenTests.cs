using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : ScreenTest
{
    [Fact]
    public void StartMakesOnePersistentManagerAndShowsTheMainMenu()
    {
        StartGame();
        // After one frame the new manager is both current and the shared instance, and its first
        // start writes 1 to the unlocked-levels setting.
        Assert.Same(manager, GameManager.current);
        Assert.Same(manager, GameManager.SharedInstance);
        Assert.Equal(1, PlayerPrefs.GetInt("totalunlockedLevels"));
        // The field keeps its value on the first run.
        Assert.Equal(0, manager.totalunlockedLevels);

        // LoadLevel destroys each object that is not kept across loads; the manager and its
        // GUIManager survive, and the next frame draws the main menu.
        Application.LoadLevel("InGame");
        Frames(1);
        Assert.True(manager);
        Assert.True(manager.gameObject.GetComponent<GUIManager>());
        Assert.Contains("DrawTexture TEXT_MAINMENU 0 0 640 960", StandIn.screen);
        Assert.Contains("Button BTN_PLAY_NORMAL 235 731 169 67", StandIn.screen);

        // A copy that arrives with a reloaded scene gives way to the persistent one.
        Tap(50, 850);
        // Destroy takes effect at the end of a frame, so the copy is checked after one frame; Help
        // staying current shows that the copy did not reset the state.
        GameManager copy = new GameObject("GameManager").AddComponent<GameManager>();
        Frames(1);
        Assert.False(copy);
        Assert.Same(manager, GameManager.current);
        Assert.Equal(GAME_STATE.HELP, GameStates.currentState);

        PlayerPrefs.SetInt("totalunlockedLevels", 4);
        // Wipes every object, kept or not, while PlayerPrefs stay in their file, so the next start
        // reads 4 as a new run would.
        StandIn.DestroyAll();
        StartGame();
        Assert.Equal(4, manager.totalunlockedLevels);
    }

    [Fact]
    public void HelpReturnsToItsOpenerByItsButtonOrTheBackKey()
    {
        StartGame();
        Tap(50, 850);
        Assert.Equal(GAME_STATE.HELP, GameStates.currentState);
        Tap(20, 20);
        Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
        Tap(50, 850);
        // Back runs one frame: GUIManager's Update raises the flag, and its OnGUI lets Help act on
        // it before clearing it.
        Back();
        Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
    }

    [Fact]
    public void LoadingEndsInTheLevelOrTheMainMenu()
    {
        StartGame();
        Tap(250, 750);
        Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
        Assert.Equal("InGame", Application.loadedLevelName);
        // The load began in the tap frame; 8 more frames are 0.8 s, short of the 1 s delay, and 4
        // more reach 1.2 s.
        Frames(8);
        Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
        Assert.True(manager.isGamePause);
        Frames(4);
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
        Assert.False(manager.isGamePause);

        manager.loadLevel("MainMenu");
        WaitForLoad();
        Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
    }

    [Fact]
    public void InGameHudShowsTheLevelsCountsAndTheCoinBar()
    {
        StartGame();
        Tap(250, 750);
        WaitForLoad();
        // The level scripts are made on first use and go with a load, so their values are set
        // after the level has loaded.
        gamecontrol_Script.Instance.Coin_count = 7;
        gamecontrol_Script.Instance.bullet_count = 3;
        InGameController.SharedInstance.collectablecount = 2;
        Frames(1);
        Assert.Contains("Label  : 2 80 20 300 55", StandIn.screen);
        Assert.Contains("Label 7 325 899 200 70", StandIn.screen);
        Assert.Contains("Label 3 500 899 200 70", StandIn.screen);
        Assert.DoesNotContain(StandIn.screen, line => line.StartsWith("DrawTexture TEXT_BAR "));

        Cowboy_Script.Instance.Coinmove = true;
        manager.count = 92;
        Frames(1);
        // The group's width follows count (92) while the bar inside keeps 184. The bar sits at the
        // group's origin, since every drawn rectangle is offset by the open group's position.
        Assert.Contains("BeginGroup  240 839 92 28", StandIn.screen);
        Assert.Contains("DrawTexture TEXT_BAR 240 839 184 12", StandIn.screen);

        manager.loadLevel("InGame");
        WaitForLoad();
        // The reload made a fresh gamecontrol_Script, so the coin label reads 0.
        Assert.Contains("Label 0 325 899 200 70", StandIn.screen);
    }

    [Fact]
    public void PauseMenuFreezesPlayUntilResumedRestartedOrLeft()
    {
        StartGame();
        Tap(250, 750);
        WaitForLoad();
        Tap(10, 900);
        Frames(1);
        Assert.Equal(GAME_STATE.PAUSEMENU, GameStates.currentState);
        // While timeScale is 0, each frame's deltaTime is 0, so Time.time stops and no
        // WaitForSeconds can end until play resumes.
        Assert.Equal(0f, Time.timeScale);
        Tap(300, 500);
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
        Assert.Equal(1f, Time.timeScale);

        // The back key is seen by one screen only, so the pause menu it opens stays.
        Back();
        Frames(1);
        Assert.Equal(GAME_STATE.PAUSEMENU, GameStates.currentState);
        Back();
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);

        Tap(10, 900);
        // Restart goes through Loading and returns to the level once the delay has passed.
        Tap(300, 600);
        Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
        WaitForLoad();
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);

        Tap(10, 900);
        Tap(300, 390);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        WaitForLoad();
        Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
    }

    [Fact]
    public void LevelSelectionOffersTheUnlockedLevelsOnTwoPages()
    {
        // Set before StartGame so that the manager reads 3 unlocked levels when it starts.
        PlayerPrefs.SetInt("totalunlockedLevels", 3);
        StartGame();
        Enter(GAME_STATE.LEVELSELECTION);
        // Three open level buttons and 17 locked tiles make 20 slots across the two pages; the
        // third open slot and the first locked one sit 152 apart, at x 432 and 584.
        Assert.Equal(3, StandIn.screen.Count(line => line.StartsWith("Button BTN_LEVEL_NORMAL ")));
        Assert.Contains("Button BTN_LEVEL_NORMAL 432 211 108 103", StandIn.screen);
        Assert.Contains("DrawTexture BTN_LOCKED_LEVELS 584 211 108 103", StandIn.screen);
        Assert.Equal(17, StandIn.screen.Count(line => line.StartsWith("DrawTexture BTN_LOCKED_LEVELS ")));
        Back();
        Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);

        Enter(GAME_STATE.LEVELSELECTION);
        Tap(900, 320);
        // One more frame after the next-page tap, then the test checks that both pages' groups and
        // the previous-page button are drawn.
        Frames(1);
        Assert.Contains("BeginGroup  0 0 960 640", StandIn.screen);
        Assert.Contains("BeginGroup  960 0 960 640", StandIn.screen);
        Assert.Contains("Button BTN_PREVIOUSGROUP_NORMAL -6 295 90 90", StandIn.screen);
        Tap(10, 320);
        Tap(450, 230);
        // Levels load by their number as the level name.
        Assert.Equal("3", Application.loadedLevelName);
        WaitForLoad();
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
    }

    [Fact]
    public void FirstHelpFreezesPlayUntilClosed()
    {
        StartGame();
        Enter(GAME_STATE.FIRSTHELP);
        Assert.Equal(0f, Time.timeScale);
        Tap(530, 60);
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
        Assert.Equal(1f, Time.timeScale);
        // Play stays paused just after closing, and resumes within five frames.
        Assert.True(manager.isGamePause);
        Frames(5);
        Assert.False(manager.isGamePause);
    }

    [Fact]
    public void GameOverSubmitsTheCoinsOnceAndShowsOneInterstitial()
    {
        StartGame();
        int submitted = GooglePlayIntegration.SharedInstance.scores.Count;
        int shown = AdmobIntegration.SharedInstance.interstitialsShown;
        gamecontrol_Script.Instance.Coin_count = 12;
        Enter(GAME_STATE.GAMEDECISION);
        // Three more frames on the same screen still leave one submission and one interstitial.
        Frames(3);
        Assert.Equal(submitted + 1, GooglePlayIntegration.SharedInstance.scores.Count);
        Assert.Equal(12, GooglePlayIntegration.SharedInstance.scores.Last());
        Assert.Equal(shown + 1, AdmobIntegration.SharedInstance.interstitialsShown);
        Assert.Contains("Label 12 347 347 200 70", StandIn.screen);
        Tap(300, 440);
        WaitForLoad();
        Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);

        // Entering the screen again submits and shows an ad again, so the rule is once per entry.
        Enter(GAME_STATE.GAMEDECISION);
        Assert.Equal(submitted + 2, GooglePlayIntegration.SharedInstance.scores.Count);
        Assert.Equal(shown + 2, AdmobIntegration.SharedInstance.interstitialsShown);
        Tap(300, 550);
        Assert.Equal("InGame", Application.loadedLevelName);
        WaitForLoad();
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
    }

    [Fact]
    public void TutorialDoneMarksItOnceAndGoesToTheMainMenu()
    {
        StartGame();
        InGameController.SharedInstance.collectablecount = 4;
        Enter(GAME_STATE.TUTORIALDONE);
        Assert.True(PlayerPrefs.HasKey("done"));
        // Entering writes done as 0; the frame after it is set to 1 leaves it at 1, so the screen
        // does not overwrite a value already there.
        Assert.Equal(0, PlayerPrefs.GetInt("done"));
        Assert.Contains("Label 4 445 281.3 400 101", StandIn.screen);
        PlayerPrefs.SetInt("done", 1);
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("done"));
        Tap(400, 380);
        WaitForLoad();
        Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
    }

    [Fact]
    public void CreditsAndAfterSplashDrawTheirArt()
    {
        StartGame();
        Enter(GAME_STATE.AFTERSPLASH);
        Assert.Contains("DrawTexture TEXT_TITLE 0 183 694 262", StandIn.screen);
        Enter(GAME_STATE.ABOUT_US);
        Assert.Contains("DrawTexture TEXT_BACKGROUND 0 0 640 960", StandIn.screen);
        Assert.Contains("Label Credits 220 95 500 100", StandIn.screen);
        Tap(300, 620);
        Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
    }

    [Fact]
    public void MainMenuSoundButtonSwitchesSoundAndMusicTogether()
    {
        StartGame();
        AudioSource music = MySound.SharedInstance.gameObject.GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Tap(450, 850);
        Frames(1);
        Assert.False(MySound.SharedInstance.soundON);
        Assert.False(music.isPlaying);
        Assert.Contains("Button BTN_SOUND_OFF 438 832 174 64", StandIn.screen);
        Tap(450, 850);
        Assert.True(MySound.SharedInstance.soundON);
        Assert.True(music.isPlaying);
    }

    // A landscape level's script draws the corner toggle, as the game's other scripts do.
    class LandscapeLevel : MonoBehaviour
    {
        void OnGUI()
        {
            GameManager.SharedInstance.setSoundval();
        }
    }

    [Fact]
    public void CornerSoundToggleSwitchesSoundAndMusicTogether()
    {
        StartGame();
        new GameObject("Level").AddComponent<LandscapeLevel>();
        Tap(850, 30);
        Frames(1);
        Assert.False(MySound.SharedInstance.soundON);
        Assert.False(MySound.SharedInstance.musicON);
        Assert.Contains("Button BTN_SOUND_OFF 841 17 85 85", StandIn.screen);
        Tap(850, 30);
        Assert.True(MySound.SharedInstance.soundON);
        Assert.True(MySound.SharedInstance.musicON);
    }

    [Fact]
    public void SettingsSwitchesSoundAndMusicApartAndGoesBack()
    {
        StartGame();
        // INGAME is entered first so that SETTINGS records it as previousState, the screen its
        // back button returns to.
        Enter(GAME_STATE.INGAME);
        Enter(GAME_STATE.SETTINGS);
        Tap(500, 300);
        Assert.False(MySound.SharedInstance.soundON);
        Assert.True(MySound.SharedInstance.musicON);
        Tap(500, 430);
        Assert.False(MySound.SharedInstance.musicON);
        Assert.False(MySound.SharedInstance.soundON);
        Tap(30, 30);
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
    }

    [Fact]
    public void MainMenuLeaderboardButtonShowsTheLeaderboard()
    {
        StartGame();
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Tap(560, 40);
        Console.SetOut(console);
        Assert.StartsWith("Leaderboard: ", output.ToString());
    }
}
