/*
 * Switches six lamp lights together when the player presses B within 6 units of this object, and
 * shows a hint while in that range. Update writes every lamp's state from lampaan each frame, so a
 * light changed elsewhere is overwritten on the next frame.
 */
using UnityEngine;

public class Lichtscript : MonoBehaviour {

	public GameObject Player;
	public float distance;

	public GameObject lamp1;
	public GameObject lamp2;
	public GameObject lamp3;
	public GameObject lamp4;
	public GameObject lamp5;
	public GameObject lamp6;
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Shared on/off state for all six lamps; starts on.
	/// </summary>
	public bool lampaan = true;
	
	// Update is called once per frame
	void Update () {
		distance = Vector3.Distance(transform.position, Player.transform.position);

		if(lampaan == false){
			lamp1.light.enabled = false;
			lamp2.light.enabled = false;
			lamp3.light.enabled = false;
			lamp4.light.enabled = false;
			lamp5.light.enabled = false;
			lamp6.light.enabled = false;}
		if(lampaan == true){
			lamp1.light.enabled = true;
			lamp2.light.enabled = true;
			lamp3.light.enabled = true;
			lamp4.light.enabled = true;
			lamp5.light.enabled = true;
			lamp6.light.enabled = true;
		}
		if(distance<6f){
			if(Input.GetKeyDown("b")){
		
				Debug.Log("penis");
			lampaan = !lampaan;

		}
		}
	}
	void OnGUI(){
		if(distance<6f){
			// The label's top-left corner sits at the screen centre.
			GUI.Label(new Rect(Screen.width/2,Screen.height/2,200,200),"Press B to turn on/off the lights");

		}
	}
}
