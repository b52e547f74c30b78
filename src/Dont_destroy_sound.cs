/*
 * Spawns the sound prefab at the camera once and keeps it across scene loads, unless an object
 * with its name already exists.
 */
using UnityEngine;

public class Dont_destroy_sound : MonoBehaviour {

    public GameObject sound;

    void Awake()
    {
        if (!GameObject.Find(sound.name))
        {
            GameObject music = Instantiate(sound, Camera.main.transform.position, Quaternion.identity) as GameObject;
            // Renaming drops the "(Clone)" suffix, so the Find in later scenes matches this object
            // and no second copy is made.
            music.name = sound.name;
            DontDestroyOnLoad(music);
        }
    }
}
