/*
 * Drives the track selection screen: Escape returns to Main_page, and each button plays a click on
 * press and acts on release. Pressing a track removes the ad banner, and releasing it loads
 * GamePlay, ForestTrack or DesrtTrack. Back shows an interstitial ad on press and loads Game_mode
 * on release. The quit prompt and store links mirror the other menus.
 */
using UnityEngine;

public class Track_Input_Manager : MonoBehaviour {
  public GameObject loading_text;
  public AudioClip pressSound;
  public GameObject QuitPage;
	// Use this for initialization
	void Start () {
	  // Applies the saved Sound_Volume, or 1.0 if it was never saved, to this object's own
	  // AudioSource; input_gameplay writes that key from its slider.
	  GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Sound_Volume",1.0f);
	  loading_text.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	// Escape here leaves the screen rather than opening QuitPage.
	if (Input.GetKey ("escape")) {
      Application.LoadLevel("Main_page");
    }
}

  public void back_Down(){
    AdMobAndroid.displayInterstital();    
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
  public void back_UP(){
  	Application.LoadLevel("Game_mode"); 
  }

  public void Track1_Down(){
    // This runs on press, so the banner is already gone before the release handler loads the
    // track.
    AdMobAndroid.destroyBanner();    
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
public void Track1_UP(){
    Application.LoadLevel("GamePlay"); 
// loading_text starts hidden from Start and is switched on only after the load is requested.
loading_text.SetActive(true);
}
public void Track2_Down(){
    AdMobAndroid.destroyBanner();    
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
}
public void Track2_UP(){
  	Application.LoadLevel("ForestTrack"); 
loading_text.SetActive(true);
}
public void Track3_Down(){
	AdMobAndroid.destroyBanner();    
  	Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
public void Track3_UP(){
  	Application.LoadLevel("DesrtTrack"); 
loading_text.SetActive(true);
}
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
    QuitPage.SetActive(false);
  }
  //all Apps Links
  public void SuperBikeGT(){
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdelio.superbikegt");
  }
  public void Tinball3(){
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdelio.tinball3");
  }
  public void MNL2(){
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixdelio.mnl2");
  }
}
