using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;
/// <summary>
/// Settings menu toggles. Pref value 0 means Tilt / Auto and 1 means Touch / Manual; any other
/// stored value is treated as 1 when labelling and flipped back to 0 on the next press.
/// </summary>
public class Change_Input_Settings : MonoBehaviour {

	public Text Text_Accelerator;
	public Text Text_Steer;
	
	// Private variables
	
	private int Type_Steer;
	private int Type_Acceleration;
	void Start () {
	
		Type_Steer=PlayerPrefs.GetInt("Input_Steer_Type",0);
		Type_Acceleration=PlayerPrefs.GetInt("Input_Acceleration_Type",0);
		
		// Check what was the last input configuration
		
		if(Type_Steer==0)
		{
			Text_Steer.text="Tilt";
		}
		else
		{
			Text_Steer.text="Touch";
		}
		
		if(Type_Acceleration==0)
		{
			Text_Accelerator.text="Auto";
		}
		else
		{
			Text_Accelerator.text="Manual";
		}
	}
	
	/// <summary>
	/// Flips steering type, saves it at once, and refreshes the label.
	/// </summary>
	public void Change_Steer_Input()
	{
		// Setting the steer to new sensor type
		// Update the played pref
		
		if(Type_Steer==1)
		{
			PlayerPrefs.SetInt("Input_Steer_Type",0);
			PlayerPrefs.Save();
			
			Text_Steer.text="Tilt";
			Type_Steer=0;
		}
		else
		{
			PlayerPrefs.SetInt("Input_Steer_Type",1);
			PlayerPrefs.Save();
			
			Text_Steer.text="Touch";
			Type_Steer=1;
		}
		
		// Update the settings in game instantaneously
		
		if(Camera.main.GetComponent<Input_Controller>())
		{
			Camera.main.GetComponent<Input_Controller>().Set_Controls();
		}
	}
	
	/// <summary>
	/// Same toggle for throttle, using the "Input_Acceleration_Type" key.
	/// </summary>
	public void Change_Aceelerator()
	{
		// Setting the acceleration to new Sensor type
		// Update the played pref
		
		if(Type_Acceleration==1)
		{
			PlayerPrefs.SetInt("Input_Acceleration_Type",0);
			PlayerPrefs.Save();
			
			Text_Accelerator.text="Auto";
			Type_Acceleration=0;
		}
		else
		{
			PlayerPrefs.SetInt("Input_Acceleration_Type",1);
			PlayerPrefs.Save();
			
			Text_Accelerator.text="Manual";
			Type_Acceleration=1;
		}
		
		// Update the settings in game instantaneously
		
		if(Camera.main.GetComponent<Input_Controller>())
		{
			Camera.main.GetComponent<Input_Controller>().Set_Controls();
		}
	}
	
	// Loading the scenes.
	
	public void Load_Level()
	{
		// Scene index 1 is the main page in the build list.
		Application.LoadLevel(1);
	}
	
}
