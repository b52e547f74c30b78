/*
 * Flashes a blue light: once per second it swaps in the blue material, then restores Defualt_mat
 * half a second later.
 */
using UnityEngine;

public class Light_ambulance_Blue : MonoBehaviour {

    public Material blue;
    public Material Defualt_mat;

    void Start()
    {

        InvokeRepeating("blue_Light", 0.01f, 1);
    
    }

    void blue_Light()
    {

        gameObject.renderer.material = blue;
        Invoke("Desable_Indicator", 0.5f);
    }


    void Desable_Indicator()
    {
        gameObject.renderer.material = Defualt_mat;

    }
}
