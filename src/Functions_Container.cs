/*
 * Turns input actions into the car controller's driving flags and sets the brake-light colour. The
 * input scheme scripts call these methods. CCK must be assigned before any of them runs. DH comes
 * from the main camera in Awake.
 */
using UnityEngine;

public class Functions_Container : MonoBehaviour {
		
	[HideInInspector]
	public Car_Controller_Kinematic CCK;
	
	private Data_Holder DH;
	
	void Awake()
	{
		DH = Camera.main.GetComponent<Data_Holder>();
	}

	
	public void Start_Horn()
	{
		CCK.Start_Blowing_Horn();
	}	
	
	public void Stop_Horn()
	{
		CCK.Stop_Blowing_Horn();
	}	
	/// <summary>
	/// Accelerate, brake and coast each set both throttle flags, so only one is active at a time.
	/// Only braking switches the light to the on colour.
	/// </summary>
	public void Input_Accelerate()
	{
	    CCK.Make_Accelerate = true;
   		CCK.Make_Brake = false;
	    CCK.Brake_Lights.renderer.material.color = DH.Brakes_OFF;
	}

	public void Input_Brakes()
	{
		CCK.Make_Accelerate = false;
   	 	CCK.Make_Brake = true;
   	 	CCK.Brake_Lights.renderer.material.color = DH.Brakes_ON;
	}

	public void Input_Normal_Drag()
	{
		CCK.Make_Accelerate = false;
   	 	CCK.Make_Brake = false;
   	 	CCK.Brake_Lights.renderer.material.color = DH.Brakes_OFF;
	}

	/// <summary>
	/// The plain turn methods set one side only. After Input_Turn_Left then Input_Turn_Right, both
	/// flags stay true until Input_Left_Up or Input_Right_Up clears one. The _Accel versions clear
	/// the opposite side themselves.
	/// </summary>
	public void Input_Turn_Left()
	{
		CCK.Make_Left = true;
	}	
	public void Input_Turn_Left_Accel()
	{
		CCK.Make_Left = true;
   		CCK.Make_Right = false;
	}
	public void Input_Turn_Right_Accel()
	{
		CCK.Make_Right = true;
    	CCK.Make_Left = false;	
	}
	
	public void Input_Turn_Right()
	{
		CCK.Make_Right = true;
	}

	public void Input_Turn_Streight_Accel()
	{
	    CCK.Make_Left = false;
    	CCK.Make_Right = false;
	}

	public void Input_Left_Up()
	{
		CCK.Make_Left = false;
	}	
	public void Input_Right_Up()
	{
		CCK.Make_Right = false;
	}			
}
