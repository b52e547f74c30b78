/*
 * Destroys any object tagged Car_AI that enters this trigger.
 */
using UnityEngine;

public class Destroy_car : MonoBehaviour {

	void OnTriggerEnter(Collider collider)
	{
		if(collider.gameObject.tag=="Car_AI")
		{
			Destroy(collider.gameObject);
		}
	}
}
