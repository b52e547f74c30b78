/*
 * Tilt steering with manual throttle. Update steers from the device's x tilt each frame, while UI
 * buttons call Accelerate, Brakes and Normal_Drag.
 */
using UnityEngine;

public class Input_Tilt_Manual : MonoBehaviour {

	private Functions_Container FC;
	
	private void Awake()
	{
		FC = Camera.main.GetComponent<Functions_Container>();
	}
	
	private void Update()
	{
       // Uses the same ±0.04 dead zone as the automatic tilt scheme. Inside it, both turn flags
       // are cleared.
       if(Input.acceleration.x < -0.04f) 
            FC.Input_Turn_Left_Accel();
        else if(Input.acceleration.x > 0.04f) 
            FC.Input_Turn_Right_Accel();
        else
            FC.Input_Turn_Streight_Accel();
	}
	 
	public void Accelerate()
    {
   		FC.Input_Accelerate();
    }

    public void Brakes()
    {
        print("Brakes called from tilt manual");
   		FC.Input_Brakes();
    }

    public void Normal_Drag()
    {
   		FC.Input_Normal_Drag();
    }
}
