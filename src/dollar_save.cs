/*
 * Runs the car shop: it holds the dollar balance, tracks which of five cars are owned, and keeps
 * the buy button, play button and lock image matching the car selected through
 * Car_select_manager.count. Awake loads the balance and marks car 0 owned. Start restores
 * ownership from PlayerPrefs, Buy_Button_Up spends dollars and saves the unlock, and Update
 * redraws the balance and toggles the three objects every frame.
 */
using UnityEngine;

public class dollar_save : MonoBehaviour {

	public int Dollar;
	public UnityEngine.UI.Text dollar_text;
  //cardollars
  public int carDollar1;
  public int carDollar2;
  public int carDollar3;
  public int carDollar4;
  public UnityEngine.UI.Text carDollar;
  //buy
  public bool buycar0;
  public bool buycar1;
  public bool buycar2;
  public bool buycar3;
  public bool buycar4;
  //images
  public GameObject Lockimages;
  //btn
  public GameObject buyButton;
  public GameObject playbutton;
  public AudioClip btnSound;
	void Awake () {
		buycar0 = true;
		// GetInt returns 0 when saveDollar has never been written, so a first run starts with no
		// dollars.
		Dollar = PlayerPrefs.GetInt ("saveDollar");
	}
	
	void Start () {
    // Each saved unlock flag sets its buycar field and also subtracts that car's price from the
    // loaded balance; with 50000 saved and car 1 unlocked at 10000, the display shows 40000.
    if(PlayerPrefs.GetInt("car1_Unlock1") == 1){
        buyButton.SetActive(false);
        playbutton.SetActive(true);
        Lockimages.SetActive(false);
        buycar1 = true;
        Dollar -= carDollar1;
          
    }
    if(PlayerPrefs.GetInt("car2_Unlock2") == 1){
      buyButton.SetActive(false);
        playbutton.SetActive(true);
        Lockimages.SetActive(false);
        buycar2 = true;
        Dollar -= carDollar2;
      }
    if(PlayerPrefs.GetInt("car3_Unlock3") == 1){
      buyButton.SetActive(false);
        playbutton.SetActive(true);
        Lockimages.SetActive(false);
        buycar3 = true;
        Dollar -= carDollar3;
      }
    if(PlayerPrefs.GetInt("car4_Unlock4") == 1){
      	buyButton.SetActive(false);
        playbutton.SetActive(true);
        Lockimages.SetActive(false);
        buycar4 = true;
        Dollar -= carDollar4;
      }
	}

	public void Buy_Button_Down () {
  	Camera.main.GetComponent<AudioSource>().clip = btnSound;
    Camera.main.GetComponent<AudioSource>().Play ();
	}

	public void Buy_Button_Up () {

    // A purchase needs a balance strictly above the price, so with Dollar 10000 and carDollar1
    // 10000 nothing happens. The unlock flag is saved at once with PlayerPrefs.Save.
    if(Dollar>carDollar1 && Car_select_manager.count == 1){
		buyButton.SetActive(false);
		playbutton.SetActive(true);
		 Lockimages.SetActive(false);
		 buycar1 = true;
		 Dollar -= carDollar1;
		 PlayerPrefs.SetInt ("car1_Unlock1", 1);
		 PlayerPrefs.Save ();
        
    }
    // Only the block whose index equals count can run, so one press buys at most one car.
    if(Dollar>carDollar2 && Car_select_manager.count == 2){
		 buyButton.SetActive(false);
		 playbutton.SetActive(true);
		 	Lockimages.SetActive(false);
		    buycar2 = true;
		    Dollar -= carDollar2;
		PlayerPrefs.SetInt ("car2_Unlock2", 1);
		PlayerPrefs.Save ();  
    }
    if(Dollar>carDollar3 && Car_select_manager.count == 3){
		buyButton.SetActive(false);
		playbutton.SetActive(true);
		 Lockimages.SetActive(false);
		 buycar3 = true;
		 Dollar -= carDollar3;
		PlayerPrefs.SetInt ("car3_Unlock3", 1);
		PlayerPrefs.Save ();
    }
    if(Dollar>carDollar4 && Car_select_manager.count == 4){
		 buyButton.SetActive(false);
		 playbutton.SetActive(true);
		  Lockimages.SetActive(false);
		  buycar4 = true;
		  Dollar -= carDollar4;
		PlayerPrefs.SetInt ("car4_Unlock4", 1);
		PlayerPrefs.Save ();
    }
	}


	void Update () {
		dollar_text.text = Dollar.ToString ();
		//first car is always unlocked
		if (buycar0 == true && Car_select_manager.count == 0 ) {
			buyButton.SetActive(false);
			playbutton.SetActive(true);
			Lockimages.SetActive(false);
		}

		// The four checks run in order every frame and all write the same three objects, so when
		// several of them match, the last one decides what is shown.
		if (buycar1 == false && Car_select_manager.count == 1 ) {
			// The price label is fixed text, so changing carDollar1 does not change what is
			// displayed here.
			carDollar.text = "10,000";
			buyButton.SetActive(true);
			playbutton.SetActive(false);
			Lockimages.SetActive(true);
		} else if (buycar1 == true) {
			buyButton.SetActive(false);
			playbutton.SetActive(true);
			Lockimages.SetActive(false);
		}

		if (buycar2 == false && Car_select_manager.count == 2) {
			carDollar.text = "60,000";
			buyButton.SetActive(true);
			playbutton.SetActive(false);
			Lockimages.SetActive(true);
		} else if (buycar2 == true) {
			buyButton.SetActive(false);
			playbutton.SetActive(true);
			Lockimages.SetActive(false);
		}

		if (buycar3 == false && Car_select_manager.count == 3) {
			carDollar.text = "90,000";
			buyButton.SetActive(true);
			playbutton.SetActive(false);
			Lockimages.SetActive(true);
		} else if (buycar3 == true) {
			buyButton.SetActive(false);
			playbutton.SetActive(true);
			Lockimages.SetActive(false);
		}

		if (buycar4 == false && Car_select_manager.count == 4) {
			carDollar.text = "1,50,000";
			buyButton.SetActive(true);
			playbutton.SetActive(false);
			Lockimages.SetActive(true);
		} else if (buycar4 == true) {
			buyButton.SetActive(false);
			playbutton.SetActive(true);
			Lockimages.SetActive(false);
		}
	}
}
