/*
 * Drives one AI traffic car along its z axis at a random top speed, braking when forward rays see
 * a car ahead. Two repeating timers started in Start refresh the shared flags Is_Left_Safe,
 * Is_Right_Safe and Apply_Brakes, which Update and Check_For_Turn then read. Check_For_Turn picks
 * the new lane and a target x from the Data_Holder lane table. Update slides the car toward that
 * x, and End_Turn clears the flags when it arrives.
 */
using UnityEngine;
using System.Collections.Generic;

public class Car_Controller_K_AI : MonoBehaviour {
	public float Torque = 0.15F;
	public float Brake_Force = 3.0F;
	public Transform Body;
	public Transform Body_Parent;
	public float Speed_Min = 35f;
	public float Speed_Max = 70f;
	private float Current_Speed;
	private float Max_Speed;
	[HideInInspector]
	public int Current_Lane;
	[HideInInspector]
	public List<float> Random_Turn_Time;
	private int Current_Random_Time;
	private int Random_Time_Length;
	
	public float Turn_Speed = 1.5f;
	
	public Transform[] carWheels;
	public GameObject Indicator_Left;
	public GameObject Indicator_Right;
	public GameObject Brake_Lights;
	public List<Transform> Ray_Pos_Left;
	public List<Transform> Ray_Pos_Right;
	public List<Transform> Ray_Pos_Forward;
	
	private float Ray_Length_Sides = 2.2F;
	private float Ray_Length_Forward = 12F;
	
	private bool Is_Left_Safe;
	private bool Is_Right_Safe;
	
	[HideInInspector]
	public bool Is_Turning;
	
	private float Target_X;
	public float Lean_Angle = 4F;
	public float Spring_Strength = 3F;
	public float Turn_Angle = 10F;
	
	private bool Move_Left;
	private bool Move_Right;
	private Data_Holder DH;
	private bool Apply_Brakes;
	public bool bonus;
	
	
	void Awake () {
		bonus =true;
		// Data_Holder comes from the main camera, so the camera must carry one before any
		// indicator colour is set.
		DH = Camera.main.GetComponent<Data_Holder>();
		Indicator_Left.renderer.material.color = DH.Indicator_OFF;
		Indicator_Right.renderer.material.color = DH.Indicator_OFF;
	}

	void Start () {
		Target_X = transform.position.x;
		
		// With the defaults each car gets its own cap between 35 and 70, which spreads traffic
		// out.
		Max_Speed = Random.Range(Speed_Min, Speed_Max);
		
		// Side checks run every 0.2 s and forward checks every 0.05 s; Update only reads the
		// results they last stored.
		InvokeRepeating ("Check_Safety", 0.01F, 0.2F);
		InvokeRepeating ("Check_Brakes", 0.01F, 0.05F);
		
		Random_Time_Length = Random_Turn_Time.Count;
		if (Random_Time_Length > 0)
		{
			// A random start index keeps cars that share one list from turning after the same
			// delay.
			Current_Random_Time = Random.Range (0, Random_Time_Length);
			Invoke ("Auto_Turn", 1F);
		}
	}
	
	void Auto_Turn()
	{
		if (!Is_Turning)
		{
			// No turn is scheduled while one is under way, but the index still advances and wraps
			// to 0.
			Invoke ("Check_For_Turn", Random_Turn_Time[Current_Random_Time]);
		}
			Current_Random_Time++;
			if (Current_Random_Time == Random_Time_Length)
			{
				Current_Random_Time = 0;
			}
	}
	void Update () {
		Vector3 Body_Euler = Body.localEulerAngles;
	    Vector3 Body_Parent_Euler = Body_Parent.localEulerAngles;
		
		if (Apply_Brakes)
		{
			// Each frame removes a fraction Brake_Force * dt of the speed, e.g. 3 * 0.02 = 6% at
			// 50 fps, so speed decays toward zero without reaching it.
			Current_Speed = Mathf.Lerp (Current_Speed, 0F, Brake_Force * Time.deltaTime);
			Body_Euler.x = Mathf.LerpAngle (Body_Euler.x, Lean_Angle, Spring_Strength * Time.deltaTime);
		}
		else
		{
			// With Torque 0.15 only about 0.3% of the gap to Max_Speed closes per frame at 50 fps.
			Current_Speed = Mathf.Lerp (Current_Speed, Max_Speed, Torque * Time.deltaTime);
			Body_Euler.x = Mathf.LerpAngle (Body_Euler.x, 0F, Spring_Strength * 1.4F * Time.deltaTime);
		}

		// Speed still updates while paused; only the forward movement is held.
		if(!Camera.main.GetComponent<Data_Holder>().pauseGameplay)
		transform.Translate (0, 0, Current_Speed * Time.deltaTime);
		
		
		// If the target side turns unsafe mid-change the flags stay set, so the car straightens
		// and then resumes once the side clears.
		if (Move_Left && Is_Left_Safe)
		{
			// A nearly stopped car holds its x.
			if (Current_Speed > 1F)
			{
				Vector3 Temp_Car_Pos = transform.position;
				Temp_Car_Pos.x = Mathf.MoveTowards (Temp_Car_Pos.x, Target_X, Turn_Speed * Time.deltaTime);
				transform.position = Temp_Car_Pos;
				
				// The exact match works because MoveTowards lands on Target_X rather than
				// overshooting it.
				if (Temp_Car_Pos.x == Target_X)
				{
					End_Turn ();
				}
				Body_Parent_Euler.y = Mathf.LerpAngle (Body_Parent_Euler.y, -Turn_Angle, 8F * Time.deltaTime);
				Body_Euler.z = Mathf.LerpAngle (Body_Euler.z, -Lean_Angle, Spring_Strength * Time.deltaTime);
			}
		}
		else if (Move_Right && Is_Right_Safe)
		{
			if (Current_Speed > 1F)
			{
				Vector3 Temp_Car_Pos = transform.position;
				Temp_Car_Pos.x = Mathf.MoveTowards (Temp_Car_Pos.x, Target_X, Turn_Speed * Time.deltaTime);
				transform.position = Temp_Car_Pos;
				
				if (Temp_Car_Pos.x == Target_X)
				{
					End_Turn ();
				}
				Body_Parent_Euler.y = Mathf.LerpAngle (Body_Parent_Euler.y, Turn_Angle, 8F * Time.deltaTime);
				Body_Euler.z = Mathf.LerpAngle (Body_Euler.z, Lean_Angle, 4F * Time.deltaTime);
			}
		}
		else
		{
			Body_Parent_Euler.y = Mathf.LerpAngle (Body_Parent_Euler.y, 0F, 6F * Time.deltaTime);
			Body_Euler.z = Mathf.LerpAngle (Body_Euler.z, 0F, Spring_Strength * 2 * Time.deltaTime);
		}
		Body.localEulerAngles = Body_Euler;
		Body_Parent.localEulerAngles = Body_Parent_Euler;
		
		// The array must hold at least six wheel transforms.
		carWheels[0].Rotate(0,0,Current_Speed*(-Time.deltaTime)*100);//rear left
        carWheels[1].Rotate(0,0,Current_Speed*(-Time.deltaTime)*100);//rear right
        carWheels[2].Rotate(0,0,Current_Speed*(-Time.deltaTime)*100);//front left
        carWheels[3].Rotate(0,0,Current_Speed*(-Time.deltaTime)*100);//front right
        carWheels[4].Rotate(0,0,Current_Speed*(-Time.deltaTime)*100);//Tire left
        carWheels[5].Rotate(0,0,Current_Speed*(-Time.deltaTime)*100);//Tire right
	}
	
	void Check_Safety()
	{
		Check_Left_Side ();
		Check_Right_Side();
	}
	
	/// <summary>
	/// Start and Stop call each other every 0.3 s while Move_Left is set, which makes the light
	/// blink. Once the flag clears, the next call leaves the light off and the chain ends.
	/// </summary>
	void Start_Left_Indicator()
	{
			Indicator_Left.renderer.material.color = DH.Indicator_ON;
            if (Move_Left)
            {
				Invoke("Stop_Left_Indicator", 0.3F);
            }
			else
			{
				Stop_Left_Indicator();
			}
	}
	
	void Stop_Left_Indicator()
	{
        Indicator_Left.renderer.material.color = DH.Indicator_OFF;
        if (Move_Left)
        {
			Invoke ("Start_Left_Indicator", 0.3F);
		}
	}
	
	void Start_Right_Indictor()
	{
		Indicator_Right.renderer.material.color = DH.Indicator_ON;
		if (Move_Right)
		{
			Invoke ("Stop_Right_Indicator", 0.3F);
		}
		else
		{
			Stop_Right_Indicator();
        }
	}
	void Stop_Right_Indicator()
	{
		Indicator_Right.renderer.material.color = DH.Indicator_OFF;
		if(Move_Right)
		{
			Invoke ("Start_Right_Indictor", 0.3F);
		}
	}
	
	void Check_Brakes()
	{
		RaycastHit Hit;
		for(int i = 0; i < Ray_Pos_Forward.Count; i ++)
		{
			Debug.DrawRay(Ray_Pos_Forward[i].position, Ray_Pos_Forward[i].forward * Ray_Length_Forward, Color.red);
			// The first hit on a Car_AI or Body_Player tag sets the brakes and returns; otherwise
			// the brakes are released after all rays.
			if(Physics.Raycast (Ray_Pos_Forward[i].position, Ray_Pos_Forward[i].forward, out Hit, Ray_Length_Forward))if(Hit.collider.tag == "Car_AI" || Hit.collider.tag == "Body_Player")
            {
                    Brake_Lights.renderer.material.color = DH.Brakes_ON;
                    Apply_Brakes = true;
                    return;
            }
		}
        Brake_Lights.renderer.material.color = DH.Brakes_OFF;
        Apply_Brakes = false;
	}
	
	
	void Check_Left_Side()
	{
		RaycastHit Hit;
		for (int i = 0; i < Ray_Pos_Left.Count; i ++)
		{
			// A side is unsafe if any of its short rays hits a Car_AI or Car_Player tag; an empty
			// ray list always counts as safe.
			if (UnityEngine.Physics.Raycast (Ray_Pos_Left[i].position, Ray_Pos_Left[i].forward, out Hit, Ray_Length_Sides)) if (Hit.collider.tag == "Car_AI" || Hit.collider.tag == "Car_Player")
			{
				Is_Left_Safe = false;
				return;
			}
		}
		Is_Left_Safe = true;
	}
	
	void Check_Right_Side()
	{
		RaycastHit Hit;
		for (int i = 0; i < Ray_Pos_Right.Count; i ++)
		{
			if (UnityEngine.Physics.Raycast (Ray_Pos_Right[i].position, Ray_Pos_Right[i].forward, out Hit, Ray_Length_Sides)) if (Hit.collider.tag == "Car_AI" || Hit.collider.tag == "Car_Player")
			{
				Is_Right_Safe = false;
				return;
			}
		}
		Is_Right_Safe = true;
	}
	
	/// <summary>
	/// Left is tried first. For example, a car in lane 2 with both sides clear moves to lane 1 and
	/// targets DH.Lane_X[1]. If neither side qualifies, nothing changes.
	/// </summary>
	public void Check_For_Turn()
	{
		if (Is_Left_Safe && Current_Lane != 0)
		{
			Is_Turning = true;
			Move_Left = true;
			Target_X = DH.Lane_X[Current_Lane -1];
			Current_Lane --;
			Invoke ("Start_Left_Indicator", 0.01F);
		}
		else if (Is_Right_Safe && Current_Lane != 3)
		{
			Is_Turning = true;
			Move_Right = true;
			Target_X = DH.Lane_X[Current_Lane +1];
			Current_Lane ++;
			Invoke ("Start_Right_Indictor", 0.01F);
		}
	}
	
	void End_Turn()
	{
		CancelInvoke ("Check_Indicators");
		
		// Clearing the direction flags also ends the indicator blink chain on its next tick.
		Is_Turning = false;
		Move_Left = false;
		Move_Right = false;
	}
}
