/*
 * Runs the main page: Play goes to Car_selection and removes the ad banner, Options and Close
 * slide the settings page through animation_page's flags, and two sliders set music and effect
 * volume. While a slider is held, its flag makes Update apply the value live; on release the value
 * is saved as Music_Volume or Sound_Volume, keys read by music_set, sound_set and the menu
 * scripts. It also shows the more-apps page, the quit prompt and store links.
 */
using UnityEngine;

public class input_gameplay : MonoBehaviour {
    public GameObject loading_text;
    public GameObject maincamera;
    public AudioClip pressSound;
    int Control_save;

    public bool Music;
    public bool Sound;
    
    public GameObject slider_Music;
    public AudioSource bgsound ;

    public GameObject slider_sound;
    public AudioSource btn_sound;

    public GameObject MoreApp_Page;

    public GameObject quitPage;


    void Start () {
      MoreApp_Page.SetActive(false);
      quitPage.SetActive(false);
      // Finds the object named background_music and takes its AudioSource through the legacy audio
      // property; Find returns null when no active object has that name, and the next line would
      // then throw.
      bgsound = GameObject.Find("background_music").audio;
      bgsound.volume = PlayerPrefs.GetFloat("Music_Volume",1.0f);
      // The volume and the slider both start from the same saved value, 1.0 by default, so the
      // slider shows the current level.
      slider_Music.GetComponent<UnityEngine.UI.Slider>().value = PlayerPrefs.GetFloat("Music_Volume",1.0f);

      btn_sound.volume = PlayerPrefs.GetFloat("Sound_Volume",1.0f);
      slider_sound.GetComponent<UnityEngine.UI.Slider>().value = PlayerPrefs.GetFloat("Sound_Volume",1.0f);
      loading_text.SetActive(false);
	}

  void Update()
  {
      if (Input.GetKey("escape"))
      {
          quitPage.SetActive(true);
      }

      // Music is true only between Music_down and Music_Up, so the slider drives the volume every
      // frame only while it is being dragged.
      if(Music){                                                  
        bgsound.volume = slider_Music.GetComponent<UnityEngine.UI.Slider>().value;
      }

      if(Sound){                                                  
        btn_sound.volume = slider_sound.GetComponent<UnityEngine.UI.Slider>().value;
      }
    
  }
  
  public void Play_Down(){
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
  public void Play_Up(){
      Application.LoadLevel("Car_selection"); 
      loading_text.SetActive(true);
      AdMobAndroid.destroyBanner();
      }
    
  
  public void Option_Down(){
    // These handlers use the maincamera field rather than Camera.main.
    maincamera.GetComponent<AudioSource>().clip = pressSound;
    maincamera.GetComponent<AudioSource>().Play ();
  }
  public void Option_Up(){
    // Setting one flag and clearing the other keeps animation_page from running both moves in the
    // same frame.
    animation_page.down = true;
    animation_page.UP = false;
  }
  public void Close_Down(){
    maincamera.GetComponent<AudioSource>().clip = pressSound;
    maincamera.GetComponent<AudioSource>().Play ();
  }
  public void Close_Up(){
    animation_page.UP = true;
    animation_page.down = false;
  }
  public void Music_down(){
    Music = true;
  }
  public void Music_Up(){
    Music = false;
    
    // Saving on release rather than every frame writes PlayerPrefs once per drag; for example,
    // releasing at 0.4 makes later scenes start the music at 0.4.
    PlayerPrefs.SetFloat("Music_Volume",slider_Music.GetComponent<UnityEngine.UI.Slider>().value);
    PlayerPrefs.Save();
    
    
    }
  public void Sound_down(){
    Sound = true;
  }
  public void Sound_Up(){
    Sound = false;
    
    PlayerPrefs.SetFloat("Sound_Volume",slider_sound.GetComponent<UnityEngine.UI.Slider>().value);
    PlayerPrefs.Save();
   
    
    }
  //more apps
  public void allapps_Down(){
  }
  public void allapps_Up(){
    MoreApp_Page.SetActive(true);
  }
  //Hide apps
  public void CloseApps_Down(){
  }
  public void CloseApps_UP(){
    MoreApp_Page.SetActive(false);
  }
  //for Quit page
  public void QuitPage_Down(){
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
  public void QuitPage_Up(){
    Application.Quit();
  }
  public void cancelQuit_Down(){
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
  public void cancelQuit_Up(){
    quitPage.SetActive(false);
  }
   //all Apps Links
  public void SbK_GT(){
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdelio.superbikegt");
  }
  public void Pirates(){
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdelio.pirateislandgold");
  }
  public void MNL(){
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdelio.motocrossnitroxlite");
  }
  public void Tinball3(){
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdelio.tinball3");
  }
  public void MNL2(){
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdelio.mnl2");
  }

}
