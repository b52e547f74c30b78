/*
 * Tilt steering with automatic throttle. Every frame it steers from the device's x tilt and
 * accelerates, unless a brake button has set Is_Breaking.
 */
using UnityEngine;

public class Input_Tilt_Auto : MonoBehaviour {

	private Functions_Container FC;
	private bool Is_Breaking;
	
	private void Awake()
	{
		FC = Camera.main.GetComponent<Functions_Container>();
	}
		
	private void Update()
	{		
	   // Tilt within ±0.04 counts as straight: x = -0.1 turns left and x = 0.02 goes straight.
	   if(Input.acceleration.x < -0.04f) 
            FC.Input_Turn_Left_Accel();
        else if(Input.acceleration.x > 0.04f) 
            FC.Input_Turn_Right_Accel();
        else
            FC.Input_Turn_Streight_Accel();
        
        
        if( !Is_Breaking)
            FC.Input_Accelerate();
        else
            FC.Input_Brakes();
	}
	
	public void Apply_Brakes()
	{
		Is_Breaking = true;
	}
	
	public void Release_Brakes()
	{
		Is_Breaking = false;
	}
}
