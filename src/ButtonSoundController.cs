/*
 * Keeps one button-click audio source alive across scenes; any later copy destroys itself, and
 * PlaySound plays only while Globel.openMusic is on.
 */
using UnityEngine;

public class ButtonSoundController : MonoBehaviour
{
    public static ButtonSoundController instane;

    AudioSource buttonaudio;

    void Awake()
    {
        if (instane == null)
        {
            instane = this;

            DontDestroyOnLoad(transform.gameObject);
        }
        else {
            Destroy(gameObject);
        }
        buttonaudio = GetComponent<AudioSource>();
    }

    public void PlaySound()
    {
        if (Globel.openMusic)
        {
            buttonaudio.Play();
        }
    }
}
