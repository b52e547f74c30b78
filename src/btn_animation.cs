/*
 * Slides the home, restart and resume buttons to their marks at 200, 150 and 100 units per second,
 * so from 300 units away they arrive after 1.5, 2 and 3 seconds.
 */
using UnityEngine;

public class btn_animation : MonoBehaviour {
  public Transform Home_P;
  public Transform Resume_P;
  public Transform Restart_P;
  public GameObject home_btn;
  public GameObject resume_btn;
  public GameObject restart_btn;

	void Update () {
    home_btn.transform.position = Vector3.MoveTowards(home_btn.transform.position,Home_P.position,Time.deltaTime*200);
    restart_btn.transform.position = Vector3.MoveTowards(restart_btn.transform.position,Restart_P.position,Time.deltaTime*150);
    resume_btn.transform.position = Vector3.MoveTowards(resume_btn.transform.position,Resume_P.position,Time.deltaTime*100);
	}
}
