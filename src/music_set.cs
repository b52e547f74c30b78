/*
 * Sets this object's AudioSource to the saved Music_Volume, default 1.0.
 */
using UnityEngine;

public class music_set : MonoBehaviour {
	void Awake () {
	  GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Music_Volume",1.0f);
	}
}
