/*
 * Sets up the HUD for the chosen city game mode in Awake, using input_gamemode's static flags.
 * Each flag is checked separately. Objects a branch does not touch keep their scene state, so the
 * timer is turned on only in time trial and the initial road colliders are turned off only in free
 * drive.
 */
using UnityEngine;

public class Set_gameMode_city : MonoBehaviour {

    public GameObject distance;
    public GameObject speed;
    public GameObject score;
    public GameObject timer;

    public GameObject inisial_colliders;

    void Awake(){

        if (input_gamemode.oneWay)
        {

            distance.SetActive(true);
            speed.SetActive(true);
            score.SetActive(true);

        }

        if (input_gamemode.freeDrive)
        {

            distance.SetActive(false);
            speed.SetActive(true);
            score.SetActive(false);
            inisial_colliders.SetActive(false);
        }

        if (input_gamemode.Timetrial)
        {

            distance.SetActive(false);
            speed.SetActive(true);
            score.SetActive(true);
            timer.SetActive(true);
        }

    
    }

}
