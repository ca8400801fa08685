using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh world and gives the input a user would, one 0.1 s frame at a time.
/// </summary>
public class ScreenTest
{
    protected GameManager manager;

    public ScreenTest()
    {
        StandIn.DestroyAll();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
    }

    // The first scene's object, as the game makes it, and its first frame.
    protected void StartGame()
    {
        manager = new GameObject("GameManager").AddComponent<GameManager>();
        Frames(1);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            StandIn.RunFrame(0.1f);
        }
    }

    protected static void Tap(float x, float y)
    {
        StandIn.Tap(x, y);
        Frames(1);
    }

    protected static void Back()
    {
        StandIn.PressBack();
        Frames(1);
    }

    protected static void Enter(GAME_STATE state)
    {
        GameStates.SetCurrent_State_TO(state);
        Frames(1);
    }

    // Past loadLevel's 1 s delay.
    protected static void WaitForLoad()
    {
        Frames(12);
    }
}
