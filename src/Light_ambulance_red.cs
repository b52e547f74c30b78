/*
 * Flashes red twice as often as the blue light: every 0.5 s it shows red for 0.3 s, then restores
 * Defualt_mat.
 */
using UnityEngine;

public class Light_ambulance_red : MonoBehaviour {

    public Material red;
    public Material Defualt_mat;

	void Start () {
        InvokeRepeating("red_Light", 0.01f, 0.5f);
	}

    void red_Light() {

        gameObject.renderer.material = red;
        Invoke("Desable_Indicator", 0.3f);
    }


    void Desable_Indicator()
    {
        gameObject.renderer.material = Defualt_mat;

    }
}
