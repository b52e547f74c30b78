/*
 * Handles the player car's near misses, crashes and road recycling. Each frame, two 1-unit rays
 * from N_L and N_R award a near-miss bonus, the camera shakes while cameraShake is set, and in
 * time trial a timer at 0 stops the car. Trigger contacts with Car_AI cars end the run through
 * Carsh, respawn the car in time trial, or pause control briefly at low speed. Road_End contacts
 * move the next road block through Change_Road. Delayed steps use Invoke, so the method names
 * passed as strings must match.
 */
using UnityEngine;


public class Detect_Collision : MonoBehaviour {
	RaycastHit hit;
	Ray ray;

	public Transform Near_sound;
	public GameObject maincamera;
	public Transform NearScore_text;
	public Transform Fade_point;
	public Transform N_L;
	public Transform N_R;
	public bool cameraShake;

	public Transform spark;
	public Transform spark_P;
	public Transform crash_sound;
	public GameObject Crash_page;
	public float x;
	public float y;
	public Transform cameraShake_pos;
	public GameObject playerCar;
	/// <summary>
	/// Static, so it counts crash pages shown across scene loads within one run; only Carsh
	/// increments it.
	/// </summary>
	public static int adCount;
		
	void Awake(){
		// Hidden at load; only Carsh shows it.
		Crash_page.SetActive(false);
	}

	void Update () {	


		ray=new Ray(N_L.transform.position,N_L.transform.forward);
		
		// Awards 2 when a Car_AI car is within 1 unit of the left ray, the player is faster than
		// 50, and that car's bonus flag is still set. Clearing the flag means each AI car scores
		// once, even if both rays reach it.
		if(Physics.Raycast(ray,out hit,1.0f) && hit.collider.tag=="Car_AI" && playerCar.GetComponent<Car_Controller_Kinematic>().Current_Speed > 50 && hit.collider.GetComponent<Car_Controller_K_AI>().bonus)
		{
			Camera.main.GetComponent<Score_manager>().Near_score1 +=2;

				Instantiate(NearScore_text,Fade_point.transform.position,Quaternion.identity);
				Instantiate(Near_sound,maincamera.transform.position,Quaternion.identity);
				hit.collider.GetComponent<Car_Controller_K_AI>().bonus=false;

		}
		
		ray=new Ray(N_R.transform.position,N_R.transform.forward);
		
		if(Physics.Raycast(ray,out hit,1.0f) && hit.collider.tag=="Car_AI" && playerCar.GetComponent<Car_Controller_Kinematic>().Current_Speed >50 && hit.collider.GetComponent<Car_Controller_K_AI>().bonus){

			Camera.main.GetComponent<Score_manager>().Near_score1 +=2;

				Instantiate(NearScore_text,Fade_point.transform.position,Quaternion.identity);
				Instantiate(Near_sound,maincamera.transform.position,Quaternion.identity);
				hit.collider.GetComponent<Car_Controller_K_AI>().bonus=false;
		}

		if (cameraShake) {
			// The random offsets of up to 0.1 on x and y add up frame by frame;
			// Disable_camerashake snaps the camera back to cameraShake_pos.
			x=Random.Range(0.1f, -0.1f);
			y=Random.Range(0.1f, -0.1f);
			maincamera.transform.position = new Vector3(maincamera.transform.position.x+x,maincamera.transform.position.y+y,maincamera.transform.position.z);

		}

		if (input_gamemode.Timetrial) {
			// Queued once: the car is stopped here, so later frames at 0 skip this.
			if(timer.mycontainer.Timer==0 && playerCar.GetComponent<Car_Controller_Kinematic>().enabled){
				playerCar.GetComponent<Car_Controller_Kinematic>().enabled=false;
				playerCar.audio.volume=0;
				Invoke("Carsh",1f);

			}
		}

	}
	void OnTriggerEnter(Collider other)
	{
		if(!input_gamemode.Timetrial)
		{
			if(other.gameObject.tag=="Car_AI")
			{
				// Above 40 the run ends: Carsh shows the crash page after 1 s, and the shake stops
				// at 0.5 s. At exactly 40 neither branch runs.
				if(playerCar.GetComponent<Car_Controller_Kinematic>().Current_Speed>40){
					Instantiate(crash_sound,maincamera.transform.position,Quaternion.identity);
					Instantiate(spark,spark_P.position,Quaternion.identity);
					cameraShake=true;
					Invoke("Carsh",1f);
					Invoke("Disable_camerashake",0.5f);
					Camera.main.GetComponent<Score_manager>().crash=true;
					playerCar.GetComponent<Car_Controller_Kinematic>().enabled=false;
					other.gameObject.GetComponent<Car_Controller_K_AI>().enabled=false;
					playerCar.audio.volume=0;
				}
				else if(playerCar.GetComponent<Car_Controller_Kinematic>().Current_Speed <40){
					playerCar.GetComponent<Car_Controller_Kinematic>().enabled=false;
					Invoke("Enable_Physics",0.1f);
				}
			}
		}
		if(input_gamemode.Timetrial){
			if(other.gameObject.tag=="Car_AI")
			{
				if(playerCar.GetComponent<Car_Controller_Kinematic>().Current_Speed>40){
					Instantiate(crash_sound,maincamera.transform.position,Quaternion.identity);
					Instantiate(spark,spark_P.position,Quaternion.identity);
					cameraShake=true;
					// Time trial carries on: Respawn sets speed to 20 after 1 s, and Start_respawn
					// re-enables control 2 s after that.
					Invoke("Respawn",1f);
					Invoke("Disable_camerashake",0.5f);
					Camera.main.GetComponent<Score_manager>().crash=true;
					playerCar.GetComponent<Car_Controller_Kinematic>().enabled=false;
					playerCar.audio.volume=0;
				
				}
				else if(playerCar.GetComponent<Car_Controller_Kinematic>().Current_Speed < 40){
					playerCar.GetComponent<Car_Controller_Kinematic>().enabled=false;
					Invoke("Enable_Physics",0.1f);
				}
			}
		}
		if(other.tag=="Road_End")
		{
			// Road_End objects carry Next_Block_Pos, whose transform gives the position where
			// Change_Road places the next recycled block.
			Camera.main.GetComponent<Change_Road>().Change_Road_Block(other.GetComponent<Next_Block_Pos>().Next_Pos_Transform.position);
		}
		
	}
	void Enable_Physics(){
		playerCar.GetComponent<Car_Controller_Kinematic>().enabled=true;
	}
	void Respawn()
	{
		playerCar.GetComponent<Car_Controller_Kinematic>().Current_Speed = 20.0f;
		playerCar.audio.volume=1;
		playerCar.audio.pitch=0;
		Invoke("Start_respawn",2);
	}
	void Start_respawn(){
		Camera.main.GetComponent<Score_manager>().crash=false;
		playerCar.GetComponent<Car_Controller_Kinematic>().enabled=true;
		x = 0.1f;
		y = 0.1f;
	}
	void Carsh()
	{
		Crash_page.SetActive(true);
		adCount++;
	}
	void Disable_camerashake(){
		cameraShake=false;
		maincamera.transform.position = cameraShake_pos.transform.position;
	}
}
