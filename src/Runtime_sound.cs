/*
 * Links two UI sliders to the music and effects volumes. Start loads the saved volumes (default 1)
 * into the audio sources and sliders. While a slider is held, its _down flag makes Update copy the
 * slider value live. The matching _Up method saves the value to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Runtime_sound : MonoBehaviour {

    public bool Music;
    public bool Sound;

    public GameObject slider_Music;
    public AudioSource bgsound;


    public GameObject slider_sound;
    public AudioSource btn_sound;


    void Start()
    {

        // The scene must contain an object named background_music with an AudioSource, or this
        // line fails.
        bgsound = GameObject.Find("background_music").audio;
        bgsound.volume = PlayerPrefs.GetFloat("Music_Volume", 1f);
        slider_Music.GetComponent<Slider>().value = PlayerPrefs.GetFloat("Music_Volume", 1f);

        btn_sound.volume = PlayerPrefs.GetFloat("Sound_Volume", 1f);
        slider_sound.GetComponent<Slider>().value = PlayerPrefs.GetFloat("Sound_Volume", 1f);
    
    }


    void Update()
    {
    
        if (Music)
        {

            bgsound.volume = slider_Music.GetComponent<Slider>().value;
        
        }

        if (Sound)
        {
            btn_sound.volume = slider_sound.GetComponent<Slider>().value;
        }
    
    
    }


    public void Music_down()
    {
        Music = true;
    }

    public void Music_Up() {

        Music = false;
        // The value is saved only on release, so changes made during the drag are stored at that
        // point.
        PlayerPrefs.SetFloat("Music_Volume", slider_Music.GetComponent<Slider>().value);
        PlayerPrefs.Save();

    }

    public void Sound_down() {
        Sound = true;
    }

    public void Sound_Up() {

        Sound = false;
        PlayerPrefs.SetFloat("Sound_Volume", slider_sound.GetComponent<Slider>().value);
        PlayerPrefs.Save();
    
    }


}
