/*
 * Fully button-driven scheme: each public method passes one button action to Functions_Container,
 * and nothing is read per frame.
 */
using UnityEngine;

public class Input_Touch_Manual : MonoBehaviour {

	private Functions_Container FC;
	
	private void Awake()
	{
		FC = Camera.main.GetComponent<Functions_Container>();
	}
	
	private void Start()
	{
		
	}
	 
	public void Accelerate()
    {
   		FC.Input_Accelerate();
    }

    public void Brakes()
    {
   		FC.Input_Brakes();
    }

    public void Normal_Drag()
    {
   		FC.Input_Normal_Drag();
    }

	/// <summary>
	/// Turning sets one flag only. Clearing it falls to Input_Left_Up or Input_Right_Up.
	/// </summary>
	public void Turn_Left()
    {
   		FC.Input_Turn_Left();
    }
	
	public void Turn_Right()
	{
		FC.Input_Turn_Right();
	}
}
