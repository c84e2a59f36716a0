/*
 * Opens and closes a pair of doors. Within 6 units of this object, B or joystick button 1 toggles
 * openingdoors, and while it is set Update turns the two doors in opposite directions at rotation
 * degrees per second. The left door's signed y angle stops the motion, marking the doors fully
 * open above 91 degrees and closed below 0.
 */
using UnityEngine;

public class Machinescript : MonoBehaviour {
	
	public GameObject Player;
	public GameObject Deurlinks;
	public GameObject Deurrechts;
	
	public float DistancetoDoor;
	/// <summary>
	/// Degrees per second; at 12, a 91 degree swing takes about 7.6 seconds.
	/// </summary>
	public float rotation = 12;
	public float doortimer = 3;

public bool openingdoors;

public bool doorsfullyopenend;

	// Use this for initialization
	void Start () {
	
	}
	
	
	// Update is called once per frame
	void Update () {
		DistancetoDoor = Vector3.Distance(transform.position, Player.transform.position);
		if(DistancetoDoor < 6){
			if(Input.GetKeyDown("b")){

				openingdoors = !openingdoors;
			}
			if(Input.GetButtonDown("joystickbutton1")){
				openingdoors = !openingdoors;
			}

			}
		// Once the doors are fully open, the same toggle reverses direction to close them.
		if(doorsfullyopenend == true && openingdoors == true){
			Deurlinks.transform.Rotate(Vector3.back * Time.deltaTime * rotation);
			Deurrechts.transform.Rotate(Vector3.forward * Time.deltaTime * rotation);
		}
		if(doorsfullyopenend == false && openingdoors == true){
			Deurlinks.transform.Rotate(Vector3.forward * Time.deltaTime * rotation);
			Deurrechts.transform.Rotate(Vector3.back * Time.deltaTime * rotation);
		}
		if(Mathf.DeltaAngle(0f, Deurlinks.transform.rotation.eulerAngles.y) > 91f){
			doorsfullyopenend = true;
			openingdoors =false;
		}
		if(Mathf.DeltaAngle(0f, Deurlinks.transform.rotation.eulerAngles.y) < 0f){
			doorsfullyopenend = false;
			openingdoors =false;
		}

			}
	}
