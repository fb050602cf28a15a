using UnityEngine;

/// <summary>
/// Single music player kept across scenes. Plays only in zhujiemian, zhangjie and moregame_heng
/// while Globel.openMusic is on and playMusic allows it. The menus call it as UIMusicLogic.
/// </summary>
public class BgMusicController : MonoBehaviour {
    public static BgMusicController instance;
    AudioSource myAudio;
    bool play = true;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;

            DontDestroyOnLoad(transform.gameObject);
        }
        else
        {
            // Copies from reloaded scenes are removed. Destroy is deferred, so the copy still sets
            // myAudio below.
            Destroy(transform.gameObject);
        }

        myAudio = GetComponent<AudioSource>();
    }

    /// <summary>
    /// UIMusicLogic.playMusic: false on leaving the chapter page for a cutscene, about or how to
    /// play; true on entering the main menu and the chapter page.
    /// </summary>
    public void playMusic(bool play)
    {
        this.play = play;
    }

    void Update()
    {
        if (Globel.openMusic && play)
        {
            if (Application.loadedLevelName == "zhujiemian" || Application.loadedLevelName == "zhangjie" || 
                Application.loadedLevelName == "moregame_heng")
            {
                // The isPlaying check keeps the track from restarting every frame.
                if (!myAudio.isPlaying) {
                    myAudio.Play();
                }
            }
            else {
                myAudio.Stop();
            }
        }
        else {
            myAudio.Stop();
        }
    }
}
