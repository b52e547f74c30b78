using UnityEngine;

/// <summary>
/// Horn sound: stays attached to the camera while the horn is held and is destroyed the first frame
/// it is released.
/// </summary>
public class Destroy_sounds : MonoBehaviour {
	public float control;
	// Use this for initialization
	void Start () {
		// Volume is read once here, so changes made during play do not reach sounds already
		// spawned.
		control=PlayerPrefs.GetFloat("Sound_Volume",1);
	}
	
	// Update is called once per frame
	public void Update () {
		if(Car_Controller_Kinematic.Horn)
		{
			transform.SetParent(Camera.main.transform);
			GetComponent<AudioSource>().volume = control;
		}
		if(Car_Controller_Kinematic.Horn==false){
			GetComponent<AudioSource>().volume = control;
			Destroy(gameObject);
		}
	}
}
