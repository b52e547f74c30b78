/*
 * Moves the player car forward and slides its body sideways between two marker transforms, driven
 * by four input flags set from outside. Each Update picks one speed mode (accelerate, brake or
 * drag) and one steering mode. These modes edit the cached Body_Euler and Body_Parent_Euler, which
 * are then written back to the transforms. Steering response grows with speed through Turn_Angle.
 * Holding Space sounds the horn, which keeps casting forward rays and asks any AI car it hits to
 * change lane.
 */
using UnityEngine;
using UnityEngine.UI;

public class Car_Controller_Kinematic : MonoBehaviour {
	public Transform Camera_Vector;
  	public float Torque;
	public float Brake_Force;
	public float Min_Turn_Angle;
	public float Max_Turn_Angle;
	
	private float Turn_Angle;
	
	public Transform Pos_Left;
	public Transform Pos_Right;
	public Transform Body;
	public Transform Body_Parent;
	public GameObject Brake_Lights;
	
	
	public Transform Wheel_FL_Parent;
	public Transform Wheel_FR_Parent;
	public Transform Wheel_FL;
	public Transform Wheel_FR;
	public Transform Wheel_RL;
	public Transform Wheel_RR;
	
	public float Minimum_Speed;
	public float Max_Speed;
	[HideInInspector]
	public float Current_Speed;
	
 	public float Spring_Forward;
	public float Spring_Sides;
	public float Damping_Forward;
	public float Damping_Sides;
	
	private Vector3 Body_Euler;
	private Vector3 Car_Pos;
    private Vector3 Body_Parent_Euler;
	
	private float Pos_Y;
	
	public Transform Ray_Horn_L;
	public Transform Ray_Horn_R;
	public float Horn_Distance;
	
	[HideInInspector]
	public bool Make_Accelerate;
	[HideInInspector]
	public bool Make_Brake;
	[HideInInspector]
	public bool Make_Left;
	[HideInInspector]
	public bool Make_Right;
	
	private Data_Holder DH;
	
	public Text speed_text;
	[HideInInspector]
	public int speed;
	
	public GameObject CarFront_Light;
	public Transform hor_Obj;
	public static bool Horn;
	/// <summary>
	/// Local x the body relaxes to when steering stops; each steering frame sets it 0.5 past the
	/// current x in the turn direction.
	/// </summary>
	public float Stable_Target;
	
	void Start () {
		// This height is stored once and re-applied every frame, so sideways moves cannot shift
		// the body vertically.
		Pos_Y = Body_Parent.localPosition.y;
		Current_Speed = Minimum_Speed;
		DH = Camera.main.GetComponent<Data_Holder>();
		
		Brake_Lights.renderer.material.color = DH.Brakes_OFF;
	}
	
	void Update () {
		// Volume is read from PlayerPrefs every frame (default 1), so a settings change applies at
		// once.
		GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Sound_Volume",1);
		
		// For example, Min 2 and Max 6 at speed 30 of Max_Speed 60 give 2 + 0.5 * 4 = 4. The
		// result is used both as the sideways speed in units per second and as the yaw target.
		Turn_Angle = Min_Turn_Angle + (Current_Speed / Max_Speed) * (Max_Turn_Angle - Min_Turn_Angle);
		
		Car_Pos = Body_Parent.localPosition;
		Car_Pos.y = Pos_Y;
		Body_Parent.localPosition = Car_Pos;
		// The angles are copied here, edited by the speed and steering helpers, and written back
		// below, so the helpers must run between these two points.
		Body_Euler = Body.localEulerAngles;
		Body_Parent_Euler = Body_Parent.localEulerAngles;
		
		speed =(int)Current_Speed;
		speed_text.text = speed.ToString ();

		//Accelerating
		if (Make_Accelerate)
		{
			Accelerate ();

			if(audio.pitch <1)
			{
				// Because the step divides by Current_Speed, pitch rises faster at low speed.
				audio.pitch += Time.deltaTime*5/Current_Speed;
			}
		}
		//Braking
		else if (Make_Brake)
		{
			Apply_Brake ();

			if(audio.pitch >0)
			{
				audio.pitch = Mathf.MoveTowards (audio.pitch, 0F, Time.deltaTime*3/Current_Speed);
			}
		}
		//No Input - normal Drag
		else
		{
			Normal_Drag ();

			if(audio.pitch >0)
			{
				audio.pitch = Mathf.MoveTowards (audio.pitch, 0F, Time.deltaTime*2/Current_Speed);
			}
		}
		
		
		
		// Both flags or neither straighten the car.
		if (Make_Left && !Make_Right)
		{
			Turn_Left ();
		}
		else if (Make_Right && !Make_Left)
		{
			Turn_Right ();
		}
		else
		{
			Turn_Streight ();
		}

		if(!Camera.main.GetComponent<Data_Holder>().pauseGameplay)
		transform.Translate (0, 0, Current_Speed * Time.deltaTime);
		
		Body.localEulerAngles = Body_Euler;
		Body_Parent.localEulerAngles = Body_Parent_Euler;
		
		Wheel_FL.Rotate (Current_Speed*Time.deltaTime * 100,0,0);
		Wheel_FR.Rotate (Current_Speed*Time.deltaTime * 100,0,0);
		Wheel_RL.Rotate (Current_Speed*Time.deltaTime * 100,0,0);
		Wheel_RR.Rotate (Current_Speed*Time.deltaTime * 100,0,0);
		
        if (Input.GetKeyDown (KeyCode.Space))
        {
           	Start_Blowing_Horn ();
        }
       if (Input.GetKeyUp (KeyCode.Space))
        {
           	Stop_Blowing_Horn ();
        }
	}
	
	void Accelerate ()
	{
		Current_Speed = Mathf.Lerp (Current_Speed, Max_Speed, Torque * Time.deltaTime);
		Body_Euler.x = Mathf.LerpAngle (Body_Euler.x, -Spring_Forward, Damping_Forward * Time.deltaTime);
	}
	
	void Apply_Brake()
	{
		// At or below Minimum_Speed braking acts like drag, which pins the speed at Minimum_Speed.
		// The brake lights are set on afterward either way, overriding the off colour that drag
		// sets.
		if (Current_Speed > Minimum_Speed)
		{
			// Braking removes a fixed Brake_Force * 10 units per second instead of a fraction.
			Current_Speed = Mathf.MoveTowards (Current_Speed, 0F, Brake_Force*Time.deltaTime*10 );
			Body_Euler.x = Mathf.LerpAngle (Body_Euler.x, Spring_Forward, Damping_Forward * Time.deltaTime);
		}
		else
		{
			Normal_Drag ();
		}
		Brake_Lights.renderer.material.color = DH.Brakes_ON;
	}
	
	void Normal_Drag ()
	{
		if (Current_Speed > Minimum_Speed)
		{
			// A slow coast: with Brake_Force 3, only 0.09 * dt of the speed is lost per frame.
			Current_Speed = Mathf.Lerp (Current_Speed, 0F, Brake_Force * 0.03F * Time.deltaTime);
		}
		else
		{
			Current_Speed = Minimum_Speed;
		}
		Body_Euler.x = Mathf.LerpAngle (Body_Euler.x, 0F, Damping_Forward * Time.deltaTime * 1.3F);
		Brake_Lights.renderer.material.color = DH.Brakes_OFF;
	}
	
	void Turn_Left ()
	{
		// Once the body's world x reaches Pos_Left, steering left gives way to straightening.
		if (Body_Parent.position.x > Pos_Left.position.x)
		{
			Stable_Target = Body_Parent.localPosition.x - 0.5f;
			Body_Parent.localPosition = Vector3.MoveTowards (Body_Parent.localPosition, Pos_Left.localPosition, Turn_Angle * Time.deltaTime);
			Body_Euler.z = Mathf.LerpAngle (Body_Euler.z, -Spring_Sides, Damping_Sides * Time.deltaTime);
			Body_Parent_Euler.y = Mathf.LerpAngle (Body_Parent_Euler.y, -Turn_Angle * 0.5F, Damping_Sides * Time.deltaTime);
			
			Vector3 temp_Wheel_FL_Euler = Wheel_FL_Parent.localEulerAngles;
			// The front wheels swing toward -20 degrees at 150 degrees per second, and the right
			// wheel copies the left.
			temp_Wheel_FL_Euler.y = Mathf.MoveTowardsAngle (temp_Wheel_FL_Euler.y, -20, 150 * Time.deltaTime);
			Wheel_FL_Parent.localEulerAngles = temp_Wheel_FL_Euler;
			Wheel_FR_Parent.localEulerAngles = Wheel_FL_Parent.localEulerAngles;
		}
		else
		{
			Turn_Streight();
		}
	}
	
	void Turn_Right ()
	{
		if (Body_Parent.position.x < Pos_Right.position.x)
		{
			Stable_Target = Body_Parent.localPosition.x + 0.5f;
			Body_Parent.localPosition = Vector3.MoveTowards (Body_Parent.localPosition, Pos_Right.localPosition, Turn_Angle * Time.deltaTime);
			Body_Euler.z = Mathf.LerpAngle (Body_Euler.z, Spring_Sides, Damping_Sides * Time.deltaTime);
			Body_Parent_Euler.y = Mathf.LerpAngle (Body_Parent_Euler.y, Turn_Angle * 0.5F, Damping_Sides * Time.deltaTime);
			
			Vector3 temp_Wheel_FL_Euler = Wheel_FL_Parent.localEulerAngles;
			temp_Wheel_FL_Euler.y = Mathf.MoveTowardsAngle (temp_Wheel_FL_Euler.y, 20, 150 * Time.deltaTime);
			Wheel_FL_Parent.localEulerAngles = temp_Wheel_FL_Euler;
			Wheel_FR_Parent.localEulerAngles = Wheel_FL_Parent.localEulerAngles;
		}
		else
		{
			Turn_Streight();
		}
	}
	
	void Turn_Streight ()
	{
		// Eases x toward Stable_Target, which sits 0.5 past the last steered position, so the car
		// settles a little further in the turn direction.
		Body_Parent.localPosition = Vector3.Lerp (Body_Parent.localPosition, new Vector3(Stable_Target, Body_Parent.localPosition.y, Body_Parent.localPosition.z), Turn_Angle * Time.deltaTime *0.6F);
		Body_Euler.z = Mathf.LerpAngle (Body_Euler.z, 0, Damping_Sides * Time.deltaTime * 1.5F);
		Body_Parent_Euler.y = Mathf.LerpAngle (Body_Parent_Euler.y, 0, Damping_Sides * Time.deltaTime * 1.5F);
		
		Vector3 temp_Wheel_FL_Euler = Wheel_FL_Parent.localEulerAngles;
		temp_Wheel_FL_Euler.y = Mathf.MoveTowardsAngle (temp_Wheel_FL_Euler.y, 0, 200 * Time.deltaTime);
		Wheel_FL_Parent.localEulerAngles = temp_Wheel_FL_Euler;
		Wheel_FR_Parent.localEulerAngles = Wheel_FL_Parent.localEulerAngles;
	}
	
	public void Start_Blowing_Horn ()
	{	       
		CarFront_Light.SetActive(true);
		Horn = true;
	    // Both starting and stopping spawn hor_Obj at the camera. Horn is static, so every
	    // instance and any other script share one value.
	    Instantiate(hor_Obj, Camera.main.transform.position,Quaternion.identity);   
	    // Scans every 0.1 s until Stop_Blowing_Horn cancels it.
	    InvokeRepeating("Blow_Horn", 0.01F, 0.1F);
	}
	
	public void Stop_Blowing_Horn ()
	{
		CarFront_Light.SetActive(false);
		Horn = false;
		Instantiate(hor_Obj, Camera.main.transform.position,Quaternion.identity);
		CancelInvoke ("Blow_Horn");
	}
	
	void Blow_Horn()
	{
		Debug.DrawRay(Ray_Horn_L.position, transform.forward * Horn_Distance, Color.blue);
		Debug.DrawRay(Ray_Horn_R.position, transform.forward * Horn_Distance, Color.blue);
		RaycastHit Hit;
		// The right ray is cast only when the left ray hits nothing, so a non-AI hit on the left
		// skips it. Only an AI car that is not already turning is asked to change lane.
		if (Physics.Raycast (Ray_Horn_L.position, transform.forward, out Hit, Horn_Distance))
		{
			if (Hit.collider.tag == "Car_AI" && !Hit.collider.GetComponent<Car_Controller_K_AI>().Is_Turning)
			{
				Hit.collider.GetComponent<Car_Controller_K_AI>().Check_For_Turn ();
			}
		}
		else
		{
			if (Physics.Raycast (Ray_Horn_R.position, transform.forward, out Hit, Horn_Distance))
			{
				if (Hit.collider.tag == "Car_AI" && !Hit.collider.GetComponent<Car_Controller_K_AI>().Is_Turning)
				{
					Hit.collider.GetComponent<Car_Controller_K_AI>().Check_For_Turn ();
				}
			}
		}
	}
}
