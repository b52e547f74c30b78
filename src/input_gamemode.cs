/*
 * Runs the game-mode screen: pressing One Way, Time Trial or Free Drive records the mode in static
 * flags and plays a click, and releasing loads Track_selection. The flags are static, so they
 * survive scene loads and are read later by Set_gameMode_forest and timer. Back returns to
 * Car_selection, and Escape opens the quit prompt.
 */
using UnityEngine;

public class input_gamemode : MonoBehaviour {
  /// <summary>
  /// Each _down handler sets its own flag and clears the other two, so after any mode press exactly
  /// one flag is true; before the first press all three are false.
  /// </summary>
  public static bool oneWay;
  public static bool freeDrive;
  public static bool Timetrial;
  public AudioClip pressSound;
  public GameObject loading_text;
  public GameObject QuitPage;

	void Start () {
	  // Uses Sound_Volume, defaulting to 1.0, which is the key saved by the settings slider in
	  // input_gameplay.
	  GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Sound_Volume",1.0f);
	  loading_text.SetActive(false);
    QuitPage.SetActive(false);
	}
	
	void Update () {
    // Holding Escape keeps reopening the prompt every frame; cancelQuit_Up hides it.
    if (Input.GetKey ("escape")) {
      QuitPage.SetActive(true);
    }
}

  public void back_Down(){
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
  public void back_Up(){
  Application.LoadLevel("Car_selection");  
  }


  public void oneWay_down(){
  oneWay = true;
  Timetrial = false;
  freeDrive = false;
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
public void oneWay_Up(){
Application.LoadLevel("Track_selection");  
loading_text.SetActive(true);
}
    public void TimeTrial_down()
    {
        Timetrial = true;
        freeDrive = false;
        oneWay = false;
        Camera.main.GetComponent<AudioSource>().clip = pressSound;
        Camera.main.GetComponent<AudioSource>().Play();
    }
    public void TimeTrial_Up()
    {
        Application.LoadLevel("Track_selection");
        loading_text.SetActive(true);
    }
  public void FreeDrive_down(){
  freeDrive = true;
    Timetrial = false;
   oneWay = false;
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
public void FreeDrive_Up(){
Application.LoadLevel("Track_selection");   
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
