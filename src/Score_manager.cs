using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the distance the player car really moves while no crash is on; the score is whole units
/// moved plus near-miss points, shown on the HUD and the crash page. The run's score is added to
/// the saved money as it grows.
/// </summary>
public class Score_manager : MonoBehaviour {

	//HUD texts
	public Text distance_text;
	public Text score_text;
	//crash page texts
	public Text dollar_text;
	public Text near_text;
	public Text total_text;

	[HideInInspector]
	public int scoreCount;
	[HideInInspector]
	public int Near_score1;
	[HideInInspector]
	public bool crash;

	private float distance;
	private Transform Player_Car;
	private Vector3 Last_Pos;
	private int Start_Dollar;

	void Start () {
		Player_Car = GameObject.FindWithTag("Car_Player").transform;
		Last_Pos = Player_Car.position;
		// Money held when the run began; this run's score is added on top of it.
		Start_Dollar = PlayerPrefs.GetInt("saveDollar");
	}

	void Update () {
		if(!crash){
			distance += Vector3.Distance(Player_Car.position, Last_Pos);
		}
		Last_Pos = Player_Car.position;

		scoreCount = (int)distance + Near_score1;
		distance_text.text = ((int)distance).ToString();
		score_text.text = scoreCount.ToString();
		dollar_text.text = ((int)distance).ToString();
		near_text.text = Near_score1.ToString();
		total_text.text = scoreCount.ToString();

		// Saved only when it changes, the way City_score keeps the best scores live.
		if(PlayerPrefs.GetInt("saveDollar") != Start_Dollar + scoreCount){
			PlayerPrefs.SetInt("saveDollar", Start_Dollar + scoreCount);
			PlayerPrefs.Save();
		}
	}
}
