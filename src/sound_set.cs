/*
 * Sets this object's AudioSource to the saved Sound_Volume, default 1.0.
 */
using UnityEngine;

public class sound_set : MonoBehaviour {

	void Awake () {
	  GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Sound_Volume",1.0f);
	}
}
