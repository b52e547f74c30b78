/*
 * Slides setting_page toward one of two points at 30 units per second. The point is chosen by
 * static flags that input_gameplay's Option_Up and Close_Up set.
 */
using UnityEngine;

public class animation_page : MonoBehaviour {
public Transform animation_pointDown;
public Transform animation_PointUp;
public GameObject setting_page;

public static bool down;
public static bool UP;

	void Start () {
		// Statics outlive scene loads, so both flags are cleared on entry.
		down = false;
		UP = false;
	}
	
	void Update () {
		if(down){
			setting_page.transform.position = Vector3.MoveTowards(setting_page.transform.position,animation_pointDown.position,Time.deltaTime*30);
		}
		if(UP){
			setting_page.transform.position = Vector3.MoveTowards(setting_page.transform.position,animation_PointUp.position,Time.deltaTime*30);
		}
	}
}
