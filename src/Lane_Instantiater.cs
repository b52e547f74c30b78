/*
 * Spawns random traffic cars at this lane's position on a random timer, but only while no AI car
 * overlaps the spawn trigger. Awake records the lane's x in Data_Holder and caches the car count.
 * Start waits 0.5 s, and then Check_For_Instantiate keeps rescheduling itself.
 */
using UnityEngine;

public class Lane_Instantiater : MonoBehaviour {

	public int Lane_Number;
	public bool IsSafe;

	private Data_Holder DH;
	private int Max_Vehicles;
	// AI cars overlapping the spawn point; it is safe only when none is.
	private int Cars_Inside;
	
	private void Awake()
	{
		DH = Camera.main.GetComponent<Data_Holder>();
		DH.Lane_X[Lane_Number] = transform.position.x;
		// Counted once, so cars added to Traffic_Cars later are never picked.
		Max_Vehicles = DH.Traffic_Cars.Count;
		IsSafe = true;
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if( other.tag == "Car_AI")
			IsSafe = ++Cars_Inside == 0;
	}
	
	private void OnTriggerExit(Collider other)
	{
		if( other.tag == "Car_AI")
			IsSafe = --Cars_Inside == 0;
	}

	private void Start()
	{
		Invoke("Start_Instantiating",0.5f);
	}
	
	private void Start_Instantiating()
	{
		// The delay is drawn between Inst_Time_Min and Inst_Time_Max + Inst_Time_Min. With 2 and
		// 3, that is 2 to 5 seconds.
		Invoke("Check_For_Instantiate", Random.Range(DH.Inst_Time_Min, DH.Inst_Time_Max + DH.Inst_Time_Min));		
	}
	
	private void Check_For_Instantiate()
	{
		if(IsSafe)
		{
			Instantiate_Now();
		}
		
		// Reschedules whether or not a car was spawned, so a blocked lane waits for the next
		// check.
		Invoke("Check_For_Instantiate", Random.Range(DH.Inst_Time_Min, DH.Inst_Time_Max + DH.Inst_Time_Min));
	}

	private void Instantiate_Now()
	{
		// Integer Random.Range excludes its upper bound, so any index from 0 to Max_Vehicles - 1
		// can be picked. The new car is then told its lane.
		GameObject New_Car =  Instantiate(DH.Traffic_Cars[Random.Range(0, Max_Vehicles)], transform.position, transform.rotation) as GameObject;	
		New_Car.GetComponent<Car_Controller_K_AI>().Current_Lane  = Lane_Number;
	}								
}
