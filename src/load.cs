/*
 * Keeps the screen awake for the app, then immediately loads Main_page.
 */
using UnityEngine;

public class load : MonoBehaviour {
        void Awake()
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
              Application.LoadLevel("Main_page");
        }
}
