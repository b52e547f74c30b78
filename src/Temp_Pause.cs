/*
 * Escape toggles the settings panel and freezes or restores game time; the panel starts hidden and
 * time is left untouched.
 */
using UnityEngine;

public class Temp_Pause : MonoBehaviour {

  public GameObject Panel_Input_Settings;

	void Start () {
		Panel_Input_Settings.SetActive(false);
	}
	
	void Update () {
				if (Input.GetKeyDown (KeyCode.Escape)) {
						if (Panel_Input_Settings.activeSelf) {
								Time.timeScale = 1;
				Panel_Input_Settings.SetActive (false);
						} else {
								Time.timeScale = 0;
				Panel_Input_Settings.SetActive(true);
						}
				}
	}
}
