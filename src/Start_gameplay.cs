/*
 * Handles a menu screen's buttons. Each _Down handler plays a click through the main camera's
 * AudioSource, and each _Up handler acts: it loads Game_mode or Main_page, quits, closes the quit
 * prompt or opens a store page. Escape opens the quit prompt, which starts hidden.
 */
using UnityEngine;

public class Start_gameplay : MonoBehaviour {
  public AudioClip pressSound;
  public GameObject loading_text;
  public GameObject QuitPage;
  void Start() {
    QuitPage.SetActive(false);
  }
  void Update() {
    // GetKey is true on every frame the key is held, so the prompt keeps being reopened while
    // Escape is down; cancelQuit_Up hides it again.
    if (Input.GetKey ("escape")) {
      QuitPage.SetActive(true);
    }
  }

  public void Play_Down(){
    // The clip is assigned just before Play, so all the _Down handlers share one AudioSource and a
    // new press restarts the sound.
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
  public void Play_Up(){
    Application.LoadLevel("Game_mode");
    loading_text.SetActive(true);
  }
  public void Home_down(){  
    Camera.main.GetComponent<AudioSource>().clip = pressSound;
    Camera.main.GetComponent<AudioSource>().Play ();
  }
  public void Home_Up(){
    Application.LoadLevel("Main_page");  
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
