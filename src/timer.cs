/*
 * Counts Timers down to zero and shows its whole seconds; mycontainer holds the latest instance.
 */
using UnityEngine;

public class timer : MonoBehaviour {

    public UnityEngine.UI.Text timerText;
    public float Timers;
    public int Timer;
    public static timer mycontainer;

    void Awake()
    {
        mycontainer = this;
    }

    void Update () {
	    if(input_gamemode.Timetrial == true){
    this.gameObject.SetActive(true);
    }
    else{
    this.gameObject.SetActive(false);
    }
    // The cast truncates toward zero, so 59.7 shows 59 and a last-frame overshoot such as -0.01
    // shows 0.
    Timer = (int)Timers;
    timerText.text = Timer.ToString();
    
    if(Timers>0){
      Timers -= Time.deltaTime;
      }

	}
}
