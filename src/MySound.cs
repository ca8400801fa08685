using UnityEngine;

/// <summary>
/// The sound effects and music switches, and the looping music, on an object kept across
/// level loads.
/// </summary>
public class MySound : MonoBehaviour
{
    public bool soundON = true;
    public bool musicON = true;
    AudioSource music;

    private static MySound _instance;

    public static MySound SharedInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(MySound)) as MySound;
            }
            if (_instance == null)
            {
                GameObject soundObject = new GameObject("MySound");
                DontDestroyOnLoad(soundObject);
                _instance = soundObject.AddComponent<MySound>();
            }
            return _instance;
        }
    }

    void Awake()
    {
        music = gameObject.AddComponent<AudioSource>();
        music.clip = Resources.Load<AudioClip>("Sounds/music");
        music.loop = true;
        setMusicMode(musicON);
    }

    // The level's sound effects check soundON before they play.
    public void setSoundMode(bool on)
    {
        soundON = on;
    }

    public void setMusicMode(bool on)
    {
        musicON = on;
        if (on)
        {
            music.Play();
        }
        else
        {
            music.Stop();
        }
    }
}
