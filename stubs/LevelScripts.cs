// Stand-ins for the level's gameplay scripts, which the screens read but which are not in this
// code: each holds the values that gameplay (or a test) sets, is made on first use and goes
// when a level loads.
using UnityEngine;

public class LevelScript<T> : MonoBehaviour where T : LevelScript<T>, new()
{
    static T instance;

    protected static T Made
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return instance;
        }
    }
}

public class InGameController : LevelScript<InGameController>
{
    public int collectablecount;

    public static InGameController SharedInstance
    {
        get { return Made; }
    }

    // Where the level's gameplay would step; the stand-in has none to step.
    public void InGameUpdate()
    {
    }
}

public class gamecontrol_Script : LevelScript<gamecontrol_Script>
{
    public int Coin_count;
    public int bullet_count;

    public static gamecontrol_Script Instance
    {
        get { return Made; }
    }
}

public class Cowboy_Script : LevelScript<Cowboy_Script>
{
    public bool Coinmove;

    public static Cowboy_Script Instance
    {
        get { return Made; }
    }
}
