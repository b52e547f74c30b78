/*
 * Records a best score for each mode: Start loads the stored bests, and each frame the main
 * camera's Score_manager.scoreCount is saved under One_way or time_trial when it exceeds the best
 * loaded at Start.
 */
using UnityEngine;

public class City_score : MonoBehaviour {
	public int oneWay_Score;
	public int time_Trial;
	// Use this for initialization
	void Start () {
		oneWay_Score=PlayerPrefs.GetInt("One_way",0);
		time_Trial=PlayerPrefs.GetInt("time_trial",0);
	}
	
	// Update is called once per frame
	void Update () {
		if(input_gamemode.oneWay){
		if(Camera.main.GetComponent<Score_manager>().scoreCount > oneWay_Score){
			PlayerPrefs.SetInt("One_way",Camera.main.GetComponent<Score_manager>().scoreCount);
			PlayerPrefs.Save();
		}
		}
		if(input_gamemode.Timetrial){
			if(Camera.main.GetComponent<Score_manager>().scoreCount > time_Trial){
				PlayerPrefs.SetInt("time_trial",Camera.main.GetComponent<Score_manager>().scoreCount);
				PlayerPrefs.Save();
			}
		}
	}
}
