/*
 * Shows two saved best scores. Start reads them from PlayerPrefs once, with a default of 0. Update
 * writes the cached values to their Text fields every frame, so later pref changes are not shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveScore : MonoBehaviour {

    public int oneway;
    public Text oneway_score;

    public int TimeTrial;
    public Text timeTrial_score;

    void Start()
    {
        oneway = PlayerPrefs.GetInt("One_way",0);
        TimeTrial = PlayerPrefs.GetInt("time_trial", 0);
    }

    void Update()
    {
        oneway_score.text = oneway.ToString();
        timeTrial_score.text = TimeTrial.ToString();
    }

}
