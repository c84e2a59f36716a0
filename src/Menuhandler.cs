/*
 * Runs a menu with three entries using keyboard and joystick. R or joystick button 10 moves the
 * selection forward and E or button 11 moves it back, wrapping between 1 and 3, while Space or
 * button 0 loads the chosen scene. Each frame the selected entry's GUITexture is tinted red and
 * the others grey.
 */
using UnityEngine;

public class Menuhandler : MonoBehaviour {
	public GameObject carshowroom;
	public GameObject fabriek;
	public GameObject test;

	/// <summary>
	/// Selected entry, 1 to 3; entries 2 and 3 both load scene 2.
	/// </summary>
	public float wichone=1f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.R)){
			wichone++;
			// Wraps forward: from 3, R gives 4, which becomes 1.
			if(wichone > 3){
				wichone = 1;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.E)){
			wichone--;
			if(wichone < 1){
				wichone =3;
			}
		}

		if(Input.GetKeyDown(KeyCode.Space)){
			if(wichone==1){
				// This green tint is overwritten by the red/grey pass at the end of the same
				// Update.
				carshowroom.guiTexture.color = Color.green;
				Application.LoadLevel(1);

			}
			if(wichone==2){
				fabriek.guiTexture.color = Color.green;
				Application.LoadLevel(2);
			}
			
			if(wichone==3){
				test.guiTexture.color = Color.green;
				Application.LoadLevel(2);
			}
		}

		if(Input.GetButtonDown("joystickbutton10")){
			wichone++;
			if(wichone > 3){
				wichone = 1;
			}
		}
		
		if(Input.GetButtonDown("joystickbutton11")){
			wichone--;
			if(wichone < 1){
				wichone =3;
			}
		}

		if(Input.GetButtonDown("joystickbutton0")){
			if(wichone==1){
				Application.LoadLevel(1);

			}
			if(wichone==2){
				Application.LoadLevel(2);
			}
			
			if(wichone==3){
				Application.LoadLevel(2);
			}
		
		}

		if(wichone==1){
			carshowroom.guiTexture.color = Color.red;
			fabriek.guiTexture.color = Color.grey;
			test.guiTexture.color = Color.grey;

		}
		if(wichone==2){
			fabriek.guiTexture.color = Color.red;
			test.guiTexture.color = Color.grey;
			carshowroom.guiTexture.color = Color.grey;
		}

		if(wichone==3){
			test.guiTexture.color = Color.red;
			fabriek.guiTexture.color = Color.grey;
			carshowroom.guiTexture.color = Color.grey;
		}
			}
}
