/*
 * Handles in-game and menu buttons. Most buttons come in pairs: the _Down method plays the click
 * clip through button_press, and the _Up method does the action (pause, resume, retry, home or
 * quit). Pause and quit state lives in four places: Time.timeScale, the Data_Holder pauseGameplay
 * flag, whether this object's Car_Controller_Kinematic is enabled, and which pages are visible.
 * The light buttons also set a static horn flag shared with the car controller.
 */
using UnityEngine;

public class Input_Manager : MonoBehaviour {

    Ray r;
    RaycastHit H;

    public  Transform  Take_overPoints;
    public GameObject Resume_page;

    public GameObject Front_lights;

    //main page sound
    public GameObject button_press;

    //quit page
    public GameObject quit_page;

    public GameObject resume_btn;
    public GameObject retry_btn;
    public GameObject home_btn;

    public Transform setPosButton;

    public GameObject maincamera;
    public Transform Horn_Sound;

    public static bool horn;

    public AudioClip pressSound;

    public bool ray;

    /// <summary>
    /// Both overlay pages start hidden, whatever their state in the scene.
    /// </summary>
    void Start()
    {
        Resume_page.SetActive(false);
        quit_page.SetActive(false);
    }

    void Update()
    {
        // GetKey is true on every frame the key is held, so this runs repeatedly. It silences this
        // object's AudioSource and freezes time until cancelQuit_Up or QuitGame_Up sets timeScale
        // back to 1.
        if (Input.GetKey("escape"))
        {
            
            quit_page.SetActive(true);
            audio.volume = 0;
            Time.timeScale = 0;

        }
    }

    
    public void Pause_Down()
    {
        button_press.GetComponent<AudioSource>().clip = pressSound;
        button_press.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Pausing leaves timeScale alone. It stops the car by disabling its controller and setting
    /// pauseGameplay, and Resume_Up undoes both.
    /// </summary>
    public void Pause_Up()
    {
        audio.volume = 0;        
        Resume_page.SetActive(true);
        Camera.main.GetComponent<Data_Holder>().pauseGameplay = true;
        Resume_page.GetComponent<btn_animation>().enabled = true;
        GetComponent<Car_Controller_Kinematic>().enabled = false;

    }

    public void Home_Down()
    {
        AudioListener.volume = 1;
        button_press.GetComponent<AudioSource>().clip = pressSound;
        button_press.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// timeScale is global and persists across scene loads, so it is reset to 1 before leaving.
    /// background_music is then detached from any parent.
    /// </summary>
    public void Home_Up()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Main_page");
        GameObject.Find("background_music").transform.SetParent(null);
    }


    public void Retry_Down()
    {
        audio.volume = 0;
        AudioListener.volume = 1;
        button_press.GetComponent<AudioSource>().clip = pressSound;
        button_press.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Reloads the current scene by its index.
    /// </summary>
    public void Retry_Up()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
        GameObject.Find("background_music").transform.SetParent(null);
    }

    public void Resume_Down()
    {
        audio.volume = 0;
        AudioListener.volume = 1;
        button_press.GetComponent<AudioSource>().clip = pressSound;
        button_press.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Moves the three page buttons back onto setPosButton before the resume page is hidden.
    /// </summary>
    public void Resume_Up()
    {
        Time.timeScale = 1;
        Camera.main.GetComponent<Data_Holder>().pauseGameplay = false;
        resume_btn.transform.position = setPosButton.position;
        retry_btn.transform.position = setPosButton.position;
        home_btn.transform.position = setPosButton.position;
        GetComponent<Car_Controller_Kinematic>().enabled = true;
        Resume_page.SetActive(false);
    }

    /// <summary>
    /// Turns the front lights on and spawns a Horn_Sound instance at the camera position. It also
    /// sets both this class's static horn and the car controller's static Horn to true. lightOff
    /// clears both flags but leaves spawned sounds in place.
    /// </summary>
    public void lightOn()
    {             
        Front_lights.SetActive(true);
        Instantiate(Horn_Sound, maincamera.transform.position, Quaternion.identity);
        horn = Car_Controller_Kinematic.Horn = true;
    }
    public void lightOff()
    {         
        Front_lights.SetActive(false);      
        horn = Car_Controller_Kinematic.Horn = false;
    }

  //quit btn
    public void QuitGame_Down()
    {
        audio.volume = 0;
        AudioListener.volume = 1;
        button_press.GetComponent<AudioSource>().clip = pressSound;
        button_press.GetComponent<AudioSource>().Play();
    }

    public void QuitGame_Up()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Main_page");
        GameObject.Find("background_music").transform.SetParent(null);
    }

    public void cancelQuit_down()
    {
        audio.volume = 0;
        AudioListener.volume = 1;
        button_press.GetComponent<AudioSource>().clip = pressSound;
        button_press.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Closes the quit page and restores normal time.
    /// </summary>
    public void cancelQuit_Up()
    {
        Time.timeScale = 1;
        quit_page.SetActive(false);
    }



    //main page ads btn

    public void Setting_Down()
    {
        button_press.GetComponent<AudioSource>().clip = pressSound;
        button_press.GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// Setting_Up and Close_Up drive the settings page through static flags on animation_page,
    /// always setting one flag to the opposite of the other.
    /// </summary>
    public void Setting_Up()
    {
        animation_page.down = true;
        animation_page.UP = false;
    }

    public void Close_Down()
    {
        button_press.GetComponent<AudioSource>().clip = pressSound;
        button_press.GetComponent<AudioSource>().Play();
    }
    public void Close_Up()
    {
        animation_page.UP = true;
        animation_page.down = false;
    }


    /// <summary>
    /// These three methods open fixed store pages through Application.OpenURL.
    /// </summary>
    public void  SuperBikeGT()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jashentertainment.superbikegt");
    }


    public void Tinball3()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jashentertainment.tinball3");
    }

    public void MNL2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jashentertainment.mnl2");
    }
}
