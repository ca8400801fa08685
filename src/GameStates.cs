using System.Collections.Generic;

public enum GAME_STATE
{
    MAIN_MENU,
    AFTERSPLASH,
    FIRSTHELP,
    HELP,
    INGAME,
    LOADING,
    LEVELSELECTION,
    ABOUT_US,
    SETTINGS,
    PAUSEMENU,
    GAMEDECISION,
    TUTORIALDONE
}

public delegate void CurrentState();

/// <summary>
/// Keeps the handler that draws each screen and which screen is showing.
/// </summary>
public static class GameStates
{
    static Dictionary<GAME_STATE, CurrentState> handlers = new Dictionary<GAME_STATE, CurrentState>();
    public static GAME_STATE currentState;
    public static GAME_STATE previousState;

    public static void RegisterStates(GAME_STATE state, CurrentState handler)
    {
        handlers[state] = handler;
    }

    public static void SetCurrent_State_TO(GAME_STATE state)
    {
        // Remembered so that screens such as Help and Settings can go back to their opener.
        previousState = currentState;
        currentState = state;
    }

    public static void RunCurrentState()
    {
        CurrentState handler;
        if (handlers.TryGetValue(currentState, out handler))
        {
            handler();
        }
    }
}
