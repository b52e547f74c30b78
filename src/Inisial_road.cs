/*
 * Recycles road segments as the car moves forward. When a numbered collider is entered, the
 * matching Environments block moves 279 units further along z, and the matching trigger object is
 * set as a trigger. value holds the z of the latest block moved and is reset to 0 in Start.
 * Collider 7 sends Environments[0] ahead, so blocks rotate in a loop of seven. Both arrays need at
 * least seven entries.
 */
using UnityEngine;

public class Inisial_road : MonoBehaviour {

    public Transform[] Environments;
    public GameObject[] trigger;

    public int value;

    void Start()
    {
        value = 0;
    }


    /// <summary>
    /// Each name is checked separately, and x and y are always set to 0. Example: a first collider1
    /// hit makes value 279 and puts Environments[1] at z 279. A collider2 hit then gives 558 for
    /// Environments[2].
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "Inisialroad_collider1")
        {
            value += 279;
            Environments[1].transform.position = new Vector3(0, 0, value);
            trigger[0].collider.isTrigger = true;
        }

        if (collider.gameObject.name == "Inisialroad_collider2")
        {
            value += 279;
            Environments[2].transform.position = new Vector3(0, 0, value);
            trigger[1].collider.isTrigger = true;
        }

        if (collider.gameObject.name == "Inisialroad_collider3")
        {
            value += 279;
            Environments[3].transform.position = new Vector3(0, 0, value);
            trigger[2].collider.isTrigger = true;
        }


        if (collider.gameObject.name == "Inisialroad_collider4")
        {
            value += 279;
            Environments[4].transform.position = new Vector3(0, 0, value);
            trigger[3].collider.isTrigger = true;
        }

        if (collider.gameObject.name == "Inisialroad_collider5")
        {
            value += 279;
            Environments[5].transform.position = new Vector3(0, 0, value);
            trigger[4].collider.isTrigger = true;
        }

        if (collider.gameObject.name == "Inisialroad_collider6")
        {
            value += 279;
            Environments[6].transform.position = new Vector3(0, 0, value);
            trigger[5].collider.isTrigger = true;
        }


        // Wraps back to block 0 to close the cycle.
        if (collider.gameObject.name == "Inisialroad_collider7")
        {
            value += 279;
            Environments[0].transform.position = new Vector3(0, 0, value);
            trigger[6].collider.isTrigger = true;
        }
    }






}
