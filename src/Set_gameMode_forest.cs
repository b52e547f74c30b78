/*
 * Sets up the race HUD once in Awake from the mode flags picked on the mode screen: one-way shows
 * distance, speed and score; free drive shows speed, hides distance and score and disables
 * inisial_collider; time trial hides distance and shows speed, score and timer. Objects a mode
 * does not mention keep their scene state.
 */
using UnityEngine;

public class Set_gameMode_forest : MonoBehaviour {
    public GameObject distance;
    public GameObject speed;
    public GameObject score;
    public GameObject timer;

    public GameObject inisial_collider;

	// Use this for initialization
	void Awake () {
    if(input_gamemode.oneWay){
    distance.SetActive(true);
    speed.SetActive(true);
    score.SetActive(true);
            }
    if(input_gamemode.freeDrive){
    distance.SetActive(false);
    speed.SetActive(true);
    score.SetActive(false);
    inisial_collider.SetActive(false);
            
        }
        if (input_gamemode.Timetrial) {
            distance.SetActive(false);
            speed.SetActive(true);
            score.SetActive(true);
            timer.SetActive(true);  
        }
	}
	

}
