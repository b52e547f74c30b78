using UnityEngine;

/// <summary>
/// Short-lived effect that follows the camera, then removes itself.
/// </summary>
public class Destroy_ : MonoBehaviour {

	public GameObject maincamera;
	void Awake()
	{
		// Requires the camera object to be named exactly "Main Camera".
		maincamera=GameObject.Find("Main Camera");
	}

	void Start()
	{
		transform.SetParent(maincamera.transform);
		
		// Destroy This Gameobject after one second
		
		Destroy(gameObject,1);
	}
}
