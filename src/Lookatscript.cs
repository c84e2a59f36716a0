/*
 * Runs the guided training steps through gaze markers: entering a named marker collider picks an
 * action code and starts a two-second countdown, during which a loading indicator snaps to the
 * marker's position and shrinks each frame. When the countdown passes zero, Update performs the
 * step for that code (moving the player target, setting machine doors, toggling vial pickup and
 * snap, starting the holder rotation or reloading scene 0), then shows the next markers and
 * adviser panels. Leaving any collider cancels the countdown and restores the indicator.
 */
using UnityEngine;

public class Lookatscript : MonoBehaviour {
public bool startTimertime;
/// <summary>
/// Seconds left before the pending action fires; every action branch and OnCollisionExit set it
/// back to 2.
/// </summary>
public float Timertime=2;
public GameObject snappositionloading;
public GameObject unsnappositionloading;
public GameObject Loading;
public GameObject StartLevelcollider;
public GameObject Point1;
public GameObject Point2;
public GameObject HoldVial;
public GameObject OpenDoorcollider;
public GameObject CloseDoorcollider;
public GameObject Placevialcollider;
public GameObject StartRotation;
public GameObject Adviser1;
public GameObject Adviser2;
public GameObject Adviser3;
public GameObject Adviser4;
public GameObject Adviser5;
/// <summary>
/// Action code chosen by the touched marker: 1 open door, 2 and 3 move the player, 4 hold vial, 5
/// place vial, 6 start level, 7 close door, 8 start rotation, 100 main menu.
/// </summary>
public float Excecutewich;
public float Standardsizeloading=0.1258846f;
public float shrinksize=0.003f;
	// Use this for initialization
	void Start () {
	Point1.SetActive(false);
	Point2.SetActive(false);
	HoldVial.SetActive(false);
	OpenDoorcollider.SetActive(false);
	Placevialcollider.SetActive(false);
	CloseDoorcollider.SetActive(false);
	StartRotation.SetActive(false);
	Adviser1.SetActive(true);
	

	
	}
	
	// Update is called once per frame
	void Update () {
		if(startTimertime==true)
		{
		Timertime-=Time.deltaTime;
		Loading.transform.position=snappositionloading.transform.position;
		Loading.transform.eulerAngles= new Vector3(snappositionloading.transform.eulerAngles.x,snappositionloading.transform.eulerAngles.y,Loading.transform.eulerAngles.z);
		Loading.transform.parent=snappositionloading.transform;
		// Shrinks by shrinksize per frame rather than per second, so the amount lost over the two
		// seconds varies with frame rate.
		Loading.transform.localScale-=new Vector3(shrinksize,shrinksize,shrinksize);
		}

	// Whenever no countdown runs, the indicator is reset to Standardsizeloading and reparented to
	// its parking point every frame.
	if(startTimertime==false)
	{
	Loading.transform.localScale=new Vector3(Standardsizeloading,Standardsizeloading,Standardsizeloading);
	Loading.transform.position=unsnappositionloading.transform.position;
	Loading.transform.parent=unsnappositionloading.transform;
	
	}	

	// Each branch clears startTimertime and restores Timertime to 2, so the step runs once per
	// countdown.
	if(Timertime<0)
	{
		if(Excecutewich==1)
		{
		GameObject Ofmachine= GameObject.Find("Factory_Machine_2");
		Ofmachine.GetComponent<Machinescript>().openingdoors=true;
		OpenDoorcollider.SetActive(false);
		Adviser2.SetActive(false);
		Adviser4.SetActive(true);
		HoldVial.SetActive(true);
		startTimertime=false;
		Timertime=2;
		}

		if(Excecutewich==4) //raypickup bool zetten
		{
		GameObject Playergun= GameObject.Find("Dive_Camera");
		Playergun.GetComponent<playergun>().pickupbool=true;
		Placevialcollider.SetActive(true);
		HoldVial.SetActive(false);
		startTimertime=false;
		Timertime=2;
		}
		if(Excecutewich==5)
		{
		GameObject Playergun= GameObject.Find("Dive_Camera");
		Playergun.GetComponent<playergun>().pickupbool=false;
		GameObject Vialscript= GameObject.Find("pickup");
		Vialscript.GetComponent<Vial>().SnaptoPosition();
		Placevialcollider.SetActive(false);
		CloseDoorcollider.SetActive(true);
		Adviser4.SetActive(false);
		Adviser3.SetActive(true);
		startTimertime=false;
		Timertime=2;
		}

		// Code 6 begins the sequence: it hides the start marker, shows the open-door marker and
		// second adviser, and sends the player to target 1.
		if(Excecutewich==6)
		{
		OpenDoorcollider.SetActive(true);
		Point1.SetActive(true);
		StartLevelcollider.SetActive(false);
		Adviser1.SetActive(false);
		Adviser2.SetActive(true);
		GameObject first = GameObject.Find("First Person Controller");
		first.GetComponent<Playerscript>().wichtarget=1;
		startTimertime=false;
		Timertime=2;
		}
		if(Excecutewich==7)//closedoor
		{
		GameObject machine= GameObject.Find("Factory_Machine_2");
		machine.GetComponent<Machinescript>().openingdoors=true;
		CloseDoorcollider.SetActive(false);
		GameObject first = GameObject.Find("First Person Controller");
		first.GetComponent<Playerscript>().wichtarget=3;
		startTimertime=false;
		Timertime=2;
		}

		if(Excecutewich==8) //start rotation
		{
		GameObject plate= GameObject.Find("Draaibaar_flesjes_houder");
		plate.GetComponent<Rotatescript>().rotateplate=true;
		StartRotation.SetActive(false);
		Adviser3.SetActive(false);
		Adviser5.SetActive(true);
		startTimertime=false;
		Timertime=2;
		}
		if(Excecutewich==100)
		{
		Application.LoadLevel(0);
		startTimertime=false;
		Timertime=2;
		}


		if(Excecutewich==2)
		{
		GameObject first = GameObject.Find("First Person Controller");
		first.GetComponent<Playerscript>().wichtarget=2;
		startTimertime=false;
		Timertime=2;
		}

		if(Excecutewich==3)
		{
		GameObject first = GameObject.Find("First Person Controller");
		first.GetComponent<Playerscript>().wichtarget=1;
		startTimertime=false;
		Timertime=2;
		}
		}
	}

/// <summary>
/// While touching CloseDoor this re-arms the countdown every physics step without resetting
/// Timertime, so the door closes after two seconds of contact.
/// </summary>
void OnCollisionStay(Collision colis)
	{
		if(colis.gameObject.name=="CloseDoor")
		{
		StartRotation.SetActive(true);
		startTimertime=true;
		Excecutewich=7;
		}
	}

	void OnCollisionEnter(Collision col)
	{

	if(col.gameObject.name=="startmainmenu")
	{
	startTimertime=true;
	Excecutewich=100;
	}
		if(col.gameObject.name=="StartRotation")
		{
		startTimertime=true;
		Excecutewich=8;
		}

		if(col.gameObject.name=="StartLevelCollider")
		{
		startTimertime=true;
		Excecutewich=6;
		
		}
		if(col.gameObject.name=="placevial")
		{
		startTimertime=true;	
		Excecutewich=5;	
		
		}
		if(col.gameObject.name=="Opendoor")
		{
		startTimertime=true;
		Excecutewich=1;
		}
		if(col.gameObject.name=="HoldVial")
		{
		startTimertime=true;
		Excecutewich=4;
		}
		if(col.gameObject.name=="Point1")
		{
		startTimertime=true;
		Excecutewich=2;
		}
		if(col.gameObject.name=="Point2")
		{
		startTimertime=true;
		Excecutewich=3;
		}
	}


	/// <summary>
	/// Any collider leaving cancels the pending action, regardless of which marker started it.
	/// </summary>
	void OnCollisionExit(Collision other)
	{
	startTimertime=false;
	Timertime=2;
	}
}
