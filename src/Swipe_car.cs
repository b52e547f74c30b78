/*
 * Rotates a platform by mouse drag with inertia: Init_X trails Current_X, and the gap between them
 * sets the spin rate.
 */
using UnityEngine;

public class Swipe_car : MonoBehaviour {

public Transform car_platform;

private float Init_X;
private float Current_X;

public float Rotate_Speed = 2f;     
private float Threshold_Speed = 3f;

	void Update () {

		if(Input.GetKeyDown(KeyCode.Mouse0)){
		Init_X = Input.mousePosition.x ;
		Current_X = Input.mousePosition.x ;
		}

		if(Input.GetKey(KeyCode.Mouse0)){
			Current_X = Input.mousePosition.x;
		}

		// At 50 fps (dt 0.02) the gap closes 6% per frame, so a 100 px gap first shrinks to 94 and
		// then turns the platform 3.76 degrees with Rotate_Speed 2.
		Init_X = Mathf.Lerp(Init_X,Current_X,Threshold_Speed*Time.deltaTime);

		Vector3 Temp = car_platform.eulerAngles;
		Temp.y -= (Current_X - Init_X)*Rotate_Speed*Time.deltaTime;
		car_platform.eulerAngles = Temp;
}
}
