/*
 * Slides the end-of-run score panel into place: each frame, three score icons, their three labels
 * and two buttons each step toward a fixed target Transform. MoveTowards moves at most Speed (or
 * btnspeed for the buttons) world units per second and stops exactly on the target, so the motion
 * is linear with no overshoot.
 */
using UnityEngine;

public class animated_Ui : MonoBehaviour {
	//score button
	public GameObject Dollar;
	public GameObject near;
	public GameObject total;
  //score texts
	public GameObject dollar_text;
	public GameObject near_text;
	public GameObject toatal_text;
  //btns
  public GameObject restart_btn;
  public GameObject home_btn;
  //target for score
	public Transform D_target;
	public Transform N_taret;
	public Transform T_target;
	public Transform D_target_L;
	public Transform N_taret_L;
	public Transform T_target_L;
  //target for buttons
  public Transform btn_point1;
  public Transform btn_point2;
	public float Speed;
  public float btnspeed;

	void Update () {
		Dollar.transform.position = Vector3.MoveTowards (Dollar.transform.position, D_target.position, Time.deltaTime* Speed);
		total.transform.position = Vector3.MoveTowards (total.transform.position, T_target.position, Time.deltaTime* Speed);
		near.transform.position = Vector3.MoveTowards (near.transform.position, N_taret.position, Time.deltaTime* Speed);
		dollar_text.transform.position = Vector3.MoveTowards (dollar_text.transform.position, D_target_L.position, Time.deltaTime* Speed);
		near_text.transform.position = Vector3.MoveTowards (near_text.transform.position, N_taret_L.position, Time.deltaTime* Speed);
		toatal_text.transform.position = Vector3.MoveTowards (toatal_text.transform.position, T_target_L.position, Time.deltaTime* Speed);
    // Restart heads to btn_point2 and home heads to btn_point1. With btnspeed 500 at 50 fps, each
    // button steps 10 units per frame, so a distance of 300 units takes 30 frames.
    restart_btn.transform.position = Vector3.MoveTowards (restart_btn.transform.position, btn_point2.position, Time.deltaTime* btnspeed);
    home_btn.transform.position = Vector3.MoveTowards (home_btn.transform.position, btn_point1.position, Time.deltaTime* btnspeed);
	}
}
