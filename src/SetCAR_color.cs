/*
 * Applies the saved body colour to the selected car model at scene start.
 * Car_select_manager.count, from 0 to 4, picks the car. That car's saved value from 1 to 7 picks
 * color[value - 1], which is written to the material of body_color[count]. A saved 0 (the default)
 * or any value outside 1 to 7 leaves the material unchanged. Only the selected car is recoloured.
 * color needs at least seven entries and body_color at least five.
 */
using UnityEngine;

public class SetCAR_color : MonoBehaviour {

    public int car1;
    public int car2;
    public int car3;
    public int car4;
    public int car5;

    //set color gameobject to setColor code
    public Color[] color;
    public GameObject[] body_color;

    void Start()
    {

        //car1 View
        car1 = PlayerPrefs.GetInt("SetCarColor", 0);
        car2 = PlayerPrefs.GetInt("SetCarColor2", 0);
        car3 = PlayerPrefs.GetInt("SetCarColor3", 0);
        car4 = PlayerPrefs.GetInt("SetCarColor4", 0);
        car5 = PlayerPrefs.GetInt("SetCarColor5", 0);


        // Example: count 0 with SetCarColor = 3 sets body_color[0] to color[2].
        if (Car_select_manager.count == 0)
        {
            if (car1 == 1)
            {
                body_color[0].renderer.material.color = color[0];

            }

            if (car1 == 2)
            {
                body_color[0].renderer.material.color = color[1];

            }


            if (car1 == 3)
            {
                body_color[0].renderer.material.color = color[2];

            }


            if (car1 == 4)
            {
                body_color[0].renderer.material.color = color[3];

            }

            if (car1 == 5)
            {
                body_color[0].renderer.material.color = color[4];

            }
            if (car1 == 6)
            {
                body_color[0].renderer.material.color = color[5];

            }
            if (car1 == 7)
            {
                body_color[0].renderer.material.color = color[6];

            }
        }



        // count 1 reads car2 and colours body_color[1].
        if (Car_select_manager.count == 1)
        {

           
            if (car2 == 1)
            {
                body_color[1].renderer.material.color = color[0];

            }

            if (car2 == 2)
            {
                body_color[1].renderer.material.color = color[1];

            }


            if (car2 == 3)
            {
                body_color[1].renderer.material.color = color[2];

            }


            if (car2 == 4)
            {
                body_color[1].renderer.material.color = color[3];

            }

            if (car2 == 5)
            {
                body_color[1].renderer.material.color = color[4];

            }
            if (car2 == 6)
            {
                body_color[1].renderer.material.color = color[5];

            }
            if (car2 == 7)
            {
                body_color[1].renderer.material.color = color[6];

            }

        }

        // count 2 uses car3 on body_color[2], so SetCarColor3 = 4 gives color[3].
        if (Car_select_manager.count == 2)
        {
            if (car3 == 1)
            {
                body_color[2].renderer.material.color = color[0];

            }

            if (car3 == 2)
            {
                body_color[2].renderer.material.color = color[1];

            }


            if (car3 == 3)
            {
                body_color[2].renderer.material.color = color[2];

            }


            if (car3 == 4)
            {
                body_color[2].renderer.material.color = color[3];

            }

            if (car3 == 5)
            {
                body_color[2].renderer.material.color = color[4];

            }
            if (car3 == 6)
            {
                body_color[2].renderer.material.color = color[5];

            }
            if (car3 == 7)
            {
                body_color[2].renderer.material.color = color[6];

            }
        }


        // count 3 uses car4 on body_color[3].
        if (Car_select_manager.count == 3)
        {
            if (car4 == 1)
            {
                body_color[3].renderer.material.color = color[0];

            }

            if (car4 == 2)
            {
                body_color[3].renderer.material.color = color[1];

            }


            if (car4 == 3)
            {
                body_color[3].renderer.material.color = color[2];

            }


            if (car4 == 4)
            {
                body_color[3].renderer.material.color = color[3];

            }

            if (car4 == 5)
            {
                body_color[3].renderer.material.color = color[4];

            }
            if (car4 == 6)
            {
                body_color[3].renderer.material.color = color[5];

            }
            if (car4 == 7)
            {
                body_color[3].renderer.material.color = color[6];

            }
        }


        // count 4 uses car5 on body_color[4]. Any other count changes nothing.
        if (Car_select_manager.count == 4)
        {
            if (car5 == 1)
            {
                body_color[4].renderer.material.color = color[0];

            }

            if (car5 == 2)
            {
                body_color[4].renderer.material.color = color[1];

            }


            if (car5 == 3)
            {
                body_color[4].renderer.material.color = color[2];

            }


            if (car5 == 4)
            {
                body_color[4].renderer.material.color = color[3];

            }

            if (car5 == 5)
            {
                body_color[4].renderer.material.color = color[4];

            }
            if (car5 == 6)
            {
                body_color[4].renderer.material.color = color[5];

            }
            if (car5 == 7)
            {
                body_color[4].renderer.material.color = color[6];

            }
        }
      
      
    }
}
