/*
 * Touch steering with automatic throttle. It accelerates every frame unless Apply_Brakes has been
 * called, and passes turn buttons on to Functions_Container.
 */
using UnityEngine;

public class Input_Touch_Auto : MonoBehaviour {

	private Functions_Container FC;
	private bool Is_Breaking;
	
	private void Awake()
	{
		FC = Camera.main.GetComponent<Functions_Container>();
	}
	
	private void Update()
	{		
        if( !Is_Breaking)
            FC.Input_Accelerate();
        else
            FC.Input_Brakes();
	}
	
	/// <summary>
	/// Only sets the turn flag. Clearing it on release is done by Functions_Container's
	/// Input_Left_Up and Input_Right_Up.
	/// </summary>
	public void Turn_Left()
	{
		FC.Input_Turn_Left();
	}
	
	public void Turn_Right()
	{
		FC.Input_Turn_Right();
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
