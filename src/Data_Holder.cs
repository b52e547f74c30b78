using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// This class holds all the data required for instantiating traffic cars.
/// </summary>
public class Data_Holder : MonoBehaviour {
		
		// List to store all the traffic cars
		
		public List<GameObject> Traffic_Cars;
		
		// Player Car
		
		public GameObject Player_Car;
		
		// To store the x position of the Lane
	
		public List<float> Lane_X;
		
		// Time rate for speeding cars
		
		public float Inst_Time_Max;
		
		public float Inst_Time_Min;
		 
		private float Time_Min_High;
		private float Time_Min_Low;
		
		
		// Indication color
		
		public Color Indicator_ON;
		public Color Indicator_OFF;
		
		// Brakes color
		
		public Color Brakes_ON;
		public Color Brakes_OFF;
		
		// UI buttons
		public GameObject Panel_Touch_Auto;
		public GameObject Panel_Touch_Manual;
		public GameObject Panel_Tilt_Manual;
		public GameObject Panel_Tilt_Auto;
		// Pause Boolean 
		
		public bool pauseGameplay;
		
	
		private Car_Controller_Kinematic CCk;
		public GameObject[] playercars;
		
	 /// <summary>
	 /// Activates the player car chosen on the select screen; must run in Awake, before Start looks
	 /// the car up by tag.
	 /// </summary>
	 void Awake(){
		if(Car_select_manager.count==0){
			playercars[0].SetActive(true);
			playercars[1].SetActive(false);
			playercars[2].SetActive(false);
			playercars[3].SetActive(false);
			playercars[4].SetActive(false);
		}
		if(Car_select_manager.count==1){
			playercars[0].SetActive(false);
			playercars[1].SetActive(true);
			playercars[2].SetActive(false);
			playercars[3].SetActive(false);
			playercars[4].SetActive(false);
		}
		if(Car_select_manager.count==2){
			playercars[0].SetActive(false);
			playercars[1].SetActive(false);
			playercars[2].SetActive(true);
			playercars[3].SetActive(false);
			playercars[4].SetActive(false);
		}
		if(Car_select_manager.count==3){
			playercars[0].SetActive(false);
			playercars[1].SetActive(false);
			playercars[2].SetActive(false);
			playercars[3].SetActive(true);
			playercars[4].SetActive(false);
		}
		if(Car_select_manager.count==4){
			playercars[0].SetActive(false);
			playercars[1].SetActive(false);
			playercars[2].SetActive(false);
			playercars[3].SetActive(false);
			playercars[4].SetActive(true);
		}
	}
	
		
		// Use this for initialization
		
		void Start()
		{
				
				// Getting the player car
				
				Player_Car=GameObject.FindWithTag("Car_Player");
				
				CCk=Player_Car.GetComponent<Car_Controller_Kinematic>();
				
				// Giving the Kinematic Controller a Reference of the Player car
				
				gameObject.GetComponent<Functions_Container>().CCK=Player_Car.GetComponent<Car_Controller_Kinematic>();
				
				// Setting the camera inside the player Car
				
				transform.SetParent(Player_Car.GetComponent<Car_Controller_Kinematic>().Camera_Vector);
				// Zeroes the local offset so the camera sits exactly on the car's Camera_Vector
				// mount.
				transform.localPosition=Vector3.zero;
				transform.localEulerAngles=Vector3.zero;
				
				// Configuring the Time between instantiation
				
				Time_Min_Low=0.7f;
				Time_Min_High=3.0f;
				Inst_Time_Max=2.5f;

				// Begins at the slow-speed gap until Update takes over.
				Inst_Time_Min=Time_Min_High;
		}
		
		void Update()
		{
				// Linear interpolation of Inst_Min_Time
				
				Inst_Time_Min=Time_Min_High-(Time_Min_High-Time_Min_Low)*(CCk.Current_Speed/CCk.Max_Speed);
				
				print(Inst_Time_Min);
		}
		
}
