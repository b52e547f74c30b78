/*
 * Picks one of four input schemes from saved preferences: tilt or touch steering, with automatic
 * or manual throttle. Awake caches the four input scripts and Data_Holder from the main camera,
 * then applies the choice. Set_Controls disables every scheme and hides every panel, then enables
 * only the matching pair. It can be called again after the prefs change.
 */
using UnityEngine;

public class Input_Controller : MonoBehaviour {

	private Input_Tilt_Auto Input_Tilt_A;		
	private Input_Tilt_Manual Input_Tilt_M;	
	private Input_Touch_Auto Input_Touch_A;	
	private Input_Touch_Manual Input_Touch_M;
		
	//type = 0 : Tilt , 1 : Touch
	public int Type_Steer;		
	
	//type = 0 : Automatic , 1 : Manual
	public int Type_Acceleration;

	private Data_Holder DH;
	
	public void Awake()
	{
		//Get Scripts
		Type_Steer = PlayerPrefs.GetInt("Input_Steer_Type", 0);
		Type_Acceleration = PlayerPrefs.GetInt("Input_Acceleration_Type", 0);
		
		Input_Tilt_A = Camera.main.GetComponent<Input_Tilt_Auto>();
		Input_Tilt_M = Camera.main.GetComponent<Input_Tilt_Manual>();
		Input_Touch_A = Camera.main.GetComponent<Input_Touch_Auto>();
		Input_Touch_M = Camera.main.GetComponent<Input_Touch_Manual>();
		
		DH = Camera.main.GetComponent<Data_Holder>();
		
		Set_Controls();
	}
	
	public void Set_Controls()
	{
		// The prefs are read again here so that a choice saved after Awake takes effect. Missing
		// keys give 0, meaning tilt and automatic.
		Type_Steer = PlayerPrefs.GetInt("Input_Steer_Type", 0);
		Type_Acceleration = PlayerPrefs.GetInt("Input_Acceleration_Type", 0);	
		
		// Everything is switched off first so only one scheme drives the car. If either value is
		// not 0 or 1, no branch matches and no scheme is left enabled.
		Input_Tilt_A.enabled = false;
		Input_Tilt_M.enabled = false;
		Input_Touch_A.enabled = false;
		Input_Touch_M.enabled = false;
		
		DH.Panel_Tilt_Auto.SetActive(false);
		DH.Panel_Tilt_Manual.SetActive(false);
		DH.Panel_Touch_Auto.SetActive(false);
		DH.Panel_Touch_Manual.SetActive(false);
		
		
		if ( Type_Steer == 0 && Type_Acceleration == 0 )
		{
			Input_Tilt_A.enabled = true;
			DH.Panel_Tilt_Auto.SetActive(true);
		}
		else if ( Type_Steer == 0 && Type_Acceleration == 1 )
		{
			Input_Tilt_M.enabled = true;
			DH.Panel_Tilt_Manual.SetActive(true);
		}
		else if ( Type_Steer == 1 && Type_Acceleration == 0 )
		{
			Input_Touch_A.enabled = true;
			DH.Panel_Touch_Auto.SetActive(true);
		}
		else if ( Type_Steer == 1 && Type_Acceleration == 1 )
		{
			Input_Touch_M.enabled = true;
			DH.Panel_Touch_Manual.SetActive(true);
		}	
	}	
}
