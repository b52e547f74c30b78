/*
 * Drives a five-car selection screen: the static count picks which car is shown, and paired colour
 * handlers recolour that car and store its colour code in PlayerPrefs. Each _Down handler writes a
 * code from 1 to 7 into the field of the car at count. The matching _UP handler paints
 * color[code-1] on that car and saves the field under its key, so Down must run first for the
 * stored code to match the paint. Update repaints all five cars from their codes every frame and
 * activates only allCars[count], and Data_Holder.Awake reads the same count to enable the matching
 * player car.
 */
using UnityEngine;

public class Car_select_manager : MonoBehaviour {

	// Use this for initialization

	public GameObject[] allCars;
	/// <summary>
	/// Recoloured by the handlers and by Update, while visibility is switched through allCars; the
	/// two sets are assigned independently.
	/// </summary>
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	/// <summary>
	/// Static, so it keeps its value across scene loads within one run and Data_Holder.Awake can
	/// read it; next and Back keep it in 0 to 4, and it starts at 0, the first car.
	/// </summary>
	public static int count=0;
	public GameObject play_button;
	/// <summary>
	/// Palette for colour codes: code k maps to color[k-1], so seven entries are needed. Example:
	/// code 4 paints color[3].
	/// </summary>
	public Color[] color;
	/// <summary>
	/// Colour codes per car: 0 means none chosen yet, and 1 to 7 each pick a palette entry.
	/// </summary>
	public int car1_texture;
	public int car2_texture;
	public int car3_texture;
	public int car4_texture;
	public int car5_texture;

	void Start () {

		// A missing key gives 0, which Update ignores, so that car keeps its material's own
		// colour.
		car1_texture=PlayerPrefs.GetInt("SetCarColor",0);
		car2_texture=PlayerPrefs.GetInt("SetCarColor2",0);
		car3_texture=PlayerPrefs.GetInt("SetCarColor3",0);
		car4_texture=PlayerPrefs.GetInt("SetCarColor4",0);
		car5_texture=PlayerPrefs.GetInt("SetCarColor5",0);
		// Menu audio follows the stored volume, which defaults to full volume, 1.
		GetComponent<AudioSource>().volume=PlayerPrefs.GetFloat("Sound_Volume",1);
	}
	/// <summary>
	/// Stops at 4 so count never passes the fifth car; further presses are ignored.
	/// </summary>
	public void next(){
		if(count<4){
			count++;
		}
	}
	/// <summary>
	/// Stops at 0, so count never goes negative.
	/// </summary>
	public void Back(){
		if(count>0){
			count--;
		}
	}
	/// <summary>
	/// Only records code 1 for the car at count; Yellow_UP paints and saves it, and Update repaints
	/// from this code on the next frame even without that call.
	/// </summary>
	public void Yellow_Down(){
		if(count==0){
			car1_texture=1;
		}
		if(count==1){
			car2_texture=1;
		}
		if(count==2){
			car3_texture=1;
		}
		if(count==3){
			car4_texture=1;
		}
		if(count==4){
			car5_texture=1;
		}
	}
	/// <summary>
	/// Paints color[0] on the car at count and saves that car's code under its own key: SetCarColor
	/// for the first car, SetCarColor2 to SetCarColor5 for the others. The value saved is whatever
	/// the field holds, so calling this without Yellow_Down first stores the earlier code.
	/// </summary>
	public void Yellow_UP(){
		if(count==0){
			car1.renderer.material.color=color[0];
			PlayerPrefs.SetInt("SetCarColor", car1_texture);
			PlayerPrefs.Save();
		}
		if(count==1){
			car2.renderer.material.color=color[0];
			PlayerPrefs.SetInt("SetCarColor2", car2_texture);
			PlayerPrefs.Save();
		}
		if(count==2){
			car3.renderer.material.color=color[0];
			PlayerPrefs.SetInt("SetCarColor3", car3_texture);
			PlayerPrefs.Save();
		}
		if(count==3){
			car4.renderer.material.color=color[0];
			PlayerPrefs.SetInt("SetCarColor4", car4_texture);
			PlayerPrefs.Save();
		}
		if(count==4){
			car5.renderer.material.color=color[0];
			PlayerPrefs.SetInt("SetCarColor5", car5_texture);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Same pattern as Yellow_Down, using code 2; the colour pairs differ only in code and palette
	/// index.
	/// </summary>
	public void blue_Down(){
		if(count==0){
			car1_texture=2;
		}
		if(count==1){
			car2_texture=2;
		}
		if(count==2){
			car3_texture=2;
		}
		if(count==3){
			car4_texture=2;
		}
		if(count==4){
			car5_texture=2;
		}
	}
	/// <summary>
	/// Code 2 pairs with color[1]; every pair and Update keep this offset of one between code and
	/// index.
	/// </summary>
	public void blue_UP(){
		if(count==0){
			car1.renderer.material.color=color[1];
			PlayerPrefs.SetInt("SetCarColor", car1_texture);
			PlayerPrefs.Save();
		}
		if(count==1){
			car2.renderer.material.color=color[1];
			PlayerPrefs.SetInt("SetCarColor2", car2_texture);
			PlayerPrefs.Save();
		}
		if(count==2){
			car3.renderer.material.color=color[1];
			PlayerPrefs.SetInt("SetCarColor3", car3_texture);
			PlayerPrefs.Save();
		}
		if(count==3){
			car4.renderer.material.color=color[1];
			PlayerPrefs.SetInt("SetCarColor4", car4_texture);
			PlayerPrefs.Save();
		}
		if(count==4){
			car5.renderer.material.color=color[1];
			PlayerPrefs.SetInt("SetCarColor5", car5_texture);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Code 3, painted as color[2].
	/// </summary>
	public void green_Down(){
		if(count==0){
			car1_texture=3;
		}
		if(count==1){
			car2_texture=3;
		}
		if(count==2){
			car3_texture=3;
		}
		if(count==3){
			car4_texture=3;
		}
		if(count==4){
			car5_texture=3;
		}
	}
	public void green_UP(){
		if(count==0){
			car1.renderer.material.color=color[2];
			PlayerPrefs.SetInt("SetCarColor", car1_texture);
			PlayerPrefs.Save();
		}
		if(count==1){
			car2.renderer.material.color=color[2];
			PlayerPrefs.SetInt("SetCarColor2", car2_texture);
			PlayerPrefs.Save();
		}
		if(count==2){
			car3.renderer.material.color=color[2];
			PlayerPrefs.SetInt("SetCarColor3", car3_texture);
			PlayerPrefs.Save();
		}
		if(count==3){
			car4.renderer.material.color=color[2];
			PlayerPrefs.SetInt("SetCarColor4", car4_texture);
			PlayerPrefs.Save();
		}
		if(count==4){
			car5.renderer.material.color=color[2];
			PlayerPrefs.SetInt("SetCarColor5", car5_texture);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Code 4, painted as color[3].
	/// </summary>
	public void greenLight_Down(){
		if(count==0){
			car1_texture=4;
		}
		if(count==1){
			car2_texture=4;
		}
		if(count==2){
			car3_texture=4;
		}
		if(count==3){
			car4_texture=4;
		}
		if(count==4){
			car5_texture=4;
		}
	}
	public void greenLight_UP(){
		if(count==0){
			car1.renderer.material.color=color[3];
			PlayerPrefs.SetInt("SetCarColor", car1_texture);
			PlayerPrefs.Save();
		}
		if(count==1){
			car2.renderer.material.color=color[3];
			PlayerPrefs.SetInt("SetCarColor2", car2_texture);
			PlayerPrefs.Save();
		}
		if(count==2){
			car3.renderer.material.color=color[3];
			PlayerPrefs.SetInt("SetCarColor3", car3_texture);
			PlayerPrefs.Save();
		}
		if(count==3){
			car4.renderer.material.color=color[3];
			PlayerPrefs.SetInt("SetCarColor4", car4_texture);
			PlayerPrefs.Save();
		}
		if(count==4){
			car5.renderer.material.color=color[3];
			PlayerPrefs.SetInt("SetCarColor5", car5_texture);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Code 5, painted as color[4].
	/// </summary>
	public void pink_Down(){
		if(count==0){
			car1_texture=5;
		}
		if(count==1){
			car2_texture=5;
		}
		if(count==2){
			car3_texture=5;
		}
		if(count==3){
			car4_texture=5;
		}
		if(count==4){
			car5_texture=5;
		}
	}
	public void pink_UP(){
		if(count==0){
			car1.renderer.material.color=color[4];
			PlayerPrefs.SetInt("SetCarColor", car1_texture);
			PlayerPrefs.Save();
		}
		if(count==1){
			
			car2.renderer.material.color=color[4];
			PlayerPrefs.SetInt("SetCarColor2", car2_texture);
			PlayerPrefs.Save();
		}
		if(count==2){
				car3.renderer.material.color=color[4];
				PlayerPrefs.SetInt("SetCarColor3", car3_texture);
				PlayerPrefs.Save();
		}
		if(count==3){
			car4.renderer.material.color=color[4];
			PlayerPrefs.SetInt("SetCarColor4", car4_texture);
			PlayerPrefs.Save();
		}
		if(count==4){
			car5.renderer.material.color=color[4];
			PlayerPrefs.SetInt("SetCarColor5", car5_texture);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Code 6, painted as color[5].
	/// </summary>
	public void Red_Down(){
		if(count==0){
			car1_texture=6;
		}
		if(count==1){
			car2_texture=6;
		}
		if(count==2){
			car3_texture=6;
		}
		if(count==3){
			car4_texture=6;
		}
		if(count==4){
			car5_texture=6;
		}
	}
	public void Red_UP(){
		if(count==0){
			car1.renderer.material.color=color[5];
			PlayerPrefs.SetInt("SetCarColor", car1_texture);
			PlayerPrefs.Save();
		}
		if(count==1){
			car2.renderer.material.color=color[5];
			PlayerPrefs.SetInt("SetCarColor2", car2_texture);
			PlayerPrefs.Save();
		}
		if(count==2){
			car3.renderer.material.color=color[5];
			PlayerPrefs.SetInt("SetCarColor3", car3_texture);
			PlayerPrefs.Save();
		}
		if(count==3){
			car4.renderer.material.color=color[5];
			PlayerPrefs.SetInt("SetCarColor4", car4_texture);
			PlayerPrefs.Save();
		}
		if(count==4){
			car5.renderer.material.color=color[5];
			PlayerPrefs.SetInt("SetCarColor5", car5_texture);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Code 7 is the highest; it is painted as color[6], which is the last palette entry used.
	/// </summary>
	public void White_Down(){
		if(count==0){
			car1_texture=7;
		}
		if(count==1){
			car2_texture=7;
		}
		if(count==2){
			car3_texture=7;
		}
		if(count==3){
			car4_texture=7;
		}
		if(count==4){
			car5_texture=7;
		}
	}
	public void White_UP(){
		if(count==0){
			car1.renderer.material.color=color[6];
			PlayerPrefs.SetInt("SetCarColor", car1_texture);
			PlayerPrefs.Save();
		}
		if(count==1){
			car2.renderer.material.color=color[6];
			PlayerPrefs.SetInt("SetCarColor2", car2_texture);
			PlayerPrefs.Save();
		}
		if(count==2){
			car3.renderer.material.color=color[6];
			PlayerPrefs.SetInt("SetCarColor3", car3_texture);
			PlayerPrefs.Save();
		}
		if(count==3){
			car4.renderer.material.color=color[6];
			PlayerPrefs.SetInt("SetCarColor4", car4_texture);
			PlayerPrefs.Save();
		}
		if(count==4){
			car5.renderer.material.color=color[6];
			PlayerPrefs.SetInt("SetCarColor5", car5_texture);
			PlayerPrefs.Save();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Repaints every car from its code each frame. Example: when car3_texture is 5, car3 gets
		// color[4]; a code of 0 or one outside 1 to 7 leaves that car's colour untouched.
		if(car1_texture==1){
			car1.renderer.material.color=color[0];
		}
		if(car1_texture==2){
			car1.renderer.material.color=color[1];
		}
		if(car1_texture==3){
			car1.renderer.material.color=color[2];
		}
		if(car1_texture==4){
			car1.renderer.material.color=color[3];
		}
		if(car1_texture==5){
			car1.renderer.material.color=color[4];
		}
		if(car1_texture==6){
			car1.renderer.material.color=color[5];
		}
		if(car1_texture==7){
			car1.renderer.material.color=color[6];
		}


		if(car2_texture==1){
			car2.renderer.material.color=color[0];
		}
		if(car2_texture==2){
			car2.renderer.material.color=color[1];
		}
		if(car2_texture==3){
			car2.renderer.material.color=color[2];
		}
		if(car2_texture==4){
			car2.renderer.material.color=color[3];
		}
		if(car2_texture==5){
			car2.renderer.material.color=color[4];
		}
		if(car2_texture==6){
			car2.renderer.material.color=color[5];
		}
		if(car2_texture==7){
			car2.renderer.material.color=color[6];
		}
		if(car3_texture==1){
			car3.renderer.material.color=color[0];
		}
		if(car3_texture==2){
			car3.renderer.material.color=color[1];
		}
		if(car3_texture==3){
			car3.renderer.material.color=color[2];
		}
		if(car3_texture==4){
			car3.renderer.material.color=color[3];
		}
		if(car3_texture==5){
			car3.renderer.material.color=color[4];
		}
		if(car3_texture==6){
			car3.renderer.material.color=color[5];
		}
		if(car3_texture==7){
			car3.renderer.material.color=color[6];
		}

		if(car4_texture==1){
			car4.renderer.material.color=color[0];
		}
		if(car4_texture==2){
			car4.renderer.material.color=color[1];
		}
		if(car4_texture==3){
			car4.renderer.material.color=color[2];
		}
		if(car4_texture==4){
			car4.renderer.material.color=color[3];
		}
		if(car4_texture==5){
			car4.renderer.material.color=color[4];
		}
		if(car4_texture==6){
			car4.renderer.material.color=color[5];
		}
		if(car4_texture==7){
			car4.renderer.material.color=color[6];
		}


		if(car5_texture==1){
			car5.renderer.material.color=color[0];
		}
		if(car5_texture==2){
			car5.renderer.material.color=color[1];
		}
		if(car5_texture==3){
			car5.renderer.material.color=color[2];
		}
		if(car5_texture==4){
			car5.renderer.material.color=color[3];
		}
		if(car5_texture==5){
			car5.renderer.material.color=color[4];
		}
		if(car5_texture==6){
			car5.renderer.material.color=color[5];
		}
		if(car5_texture==7){
			car5.renderer.material.color=color[6];
		}

		// With count held in 0 to 4 by next and Back, one branch runs each frame and exactly one
		// of allCars is active.
		if(count==0){
			allCars[0].SetActive(true);
			allCars[1].SetActive(false);
			allCars[2].SetActive(false);
			allCars[3].SetActive(false);
			allCars[4].SetActive(false);
		}
		if(count==1){
			allCars[0].SetActive(false);
			allCars[1].SetActive(true);
			allCars[2].SetActive(false);
			allCars[3].SetActive(false);
			allCars[4].SetActive(false);
		}
		if(count==2){
			allCars[0].SetActive(false);
			allCars[1].SetActive(false);
			allCars[2].SetActive(true);
			allCars[3].SetActive(false);
			allCars[4].SetActive(false);
		}
		if(count==3){
			allCars[0].SetActive(false);
			allCars[1].SetActive(false);
			allCars[2].SetActive(false);
			allCars[3].SetActive(true);
			allCars[4].SetActive(false);
		}
		if(count==4){
			allCars[0].SetActive(false);
			allCars[1].SetActive(false);
			allCars[2].SetActive(false);
			allCars[3].SetActive(false);
			allCars[4].SetActive(true);
		}
	}
}
