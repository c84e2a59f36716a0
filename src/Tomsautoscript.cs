/*
 * Runs a gaze-driven showroom in which trigger colliders entered by this object set a pending
 * choice code, and Update turns each finished dwell into state changes for four machine types.
 * Each type has a state number: 1 snaps its two models onto the interface spots, -1 keeps them
 * spinning until one is picked, and 0 is idle once the picked model has tweened home and the other
 * is parked. OnTriggerEnter only records WichSelected and starts the dwell countdown, and
 * OnTriggerExit cancels it. All scene changes happen in Update once Selectedtimer drops below
 * zero. An idle timer, paused while anything listed is being looked at, shows instruction text and
 * spinning arrows when it runs out with every type idle.
 */
using UnityEngine;

public class Tomsautoscript : MonoBehaviour {

	public GameObject Dive_Camera;
	public GameObject mixer1; 
	public GameObject mixer2;
	public GameObject display1;
	public GameObject display2;
	public GameObject grinder1;
	public GameObject grinder2;
	public GameObject tank1; 
	public GameObject tank2;

	public GameObject logo;

	public GameObject TriggerMixer;
	public GameObject TriggerGrinder;
	public GameObject TriggerDisplay;
	public GameObject TriggerTank;
	public GameObject TriggerTankExtra;

	/// <summary>
	/// Seconds of idle left before the hints appear. It counts down only while Startcounting2 is
	/// set and WichSelected is 0, and every completed choice puts it back to 7.
	/// </summary>
	public float Activiteitstimer = 7f;
	public float speed = 50.0f;

	public GameObject boxdisplay1;
	public GameObject boxmixer1;
	public GameObject boxtank1;
	public GameObject boxgrinder11;
	public GameObject boxgrinder12;
	public GameObject boxgrinder13;

	public GameObject boxdisplay2;
	public GameObject boxmixer2;
	public GameObject boxtank2;
	public GameObject boxgrinder21;
	public GameObject boxgrinder22;
	public GameObject boxgrinder23;

	public GameObject boxdisplay3;

	public GameObject PlekLogoMixer;
	public GameObject PlekLogoDisplay;
	public GameObject PlekLogoGrinder;
	public GameObject PlekLogoTank;
	public GameObject PlekLogoVoor;

	public GameObject MixerLocatie; 
	public GameObject DisplayLocatie; 
	public GameObject GrinderLocatie; 
	public GameObject TankLocatie; 

	/// <summary>
	/// Home pose of each type, captured in Start from model 1. Whichever model is picked is tweened
	/// back to this position and given this rotation.
	/// </summary>
	public Vector3 MixerLocatiePos;
	public Vector3 MixerLocatieRot;

	public Vector3 DisplayLocatiePos;
	public Vector3 DisplayLocatieRot;

	public Vector3 GrinderLocatiePos;
	public Vector3 GrinderLocatieRot;

	public Vector3 TankLocatiePos;
	public Vector3 TankLocatieRot;

	/// <summary>
	/// Parking spots for the model that was not picked.
	/// </summary>
	public GameObject MixerLocatieOff; 
	public GameObject DisplayLocatieOff; 
	public GameObject GrinderLocatieOff; 
	public GameObject TankLocatieOff; 

	/// <summary>
	/// The two side-by-side spots a pair is snapped to when its type is brought forward.
	/// </summary>
	public GameObject LocatieInterface1; 
	public GameObject LocatieInterface2; 

	/// <summary>
	/// Only its rotation is used: both models of a pair take it once they sit on the interface
	/// spots, before they start spinning.
	/// </summary>
	public GameObject RotationBlock;

	public GameObject MixerTekstBlok;
	public GameObject DisplayTekstBlok;
	public GameObject GrinderTekstBlok;
	public GameObject TankTekstBlok;

	public GameObject InstructieTekstBlok;

	public GameObject pijl1;
	public GameObject pijl2;
	public GameObject pijl3;
	public GameObject pijl4;

	private bool up;
	/// <summary>
	/// The idle countdown runs only while this is true; Start sets it.
	/// </summary>
	public bool Startcounting2;

	// Use this for initialization
	void Start () {
		// The dwell countdown starts full. Choosetimer is the dwell length in seconds that every
		// reset returns to.
		Selectedtimer = Choosetimer;
		
		// Home poses are read before any model moves. Only model 1's pose is stored, so a picked
		// model 2 also ends up at model 1's spot and rotation.
		MixerLocatiePos = mixer1.transform.position;
		MixerLocatieRot = mixer1.transform.eulerAngles;

		DisplayLocatiePos = display1.transform.position;
		DisplayLocatieRot = display1.transform.eulerAngles;
		
		GrinderLocatiePos = grinder1.transform.position;
		GrinderLocatieRot = grinder1.transform.eulerAngles;
		
		TankLocatiePos = tank1.transform.position;
		TankLocatieRot = tank1.transform.eulerAngles;

		Startcounting2 = true;
	}


	/// <summary>
	/// Dwell length in seconds, and the running dwell countdown that fires the pending choice when
	/// it goes below zero.
	/// </summary>
	public float Choosetimer;
	public float Selectedtimer;
	/// <summary>
	/// True from OnTriggerEnter until the choice fires or any collider is left.
	/// </summary>
	public bool Startcounting;
	/// <summary>
	/// Choice code from OnTriggerEnter. 1, 4, 7 and 10 bring a type forward, and the two codes
	/// after each pick model 1 or model 2 of that type. 13 also brings the tanks forward, 100
	/// reloads scene 0, and 0 means nothing listed is looked at.
	/// </summary>
	public float WichSelected;

	/// <summary>
	/// Per-type state: 0 idle, 1 bring the pair forward, -1 pair on show and spinning while it
	/// waits for a pick.
	/// </summary>
	private float mixergetal;
	private float displaygetal;
	private float grindergetal;
	private float tankgetal;
	
	/// <summary>
	/// Pick flags. A finished dwell on one model sets its flag to 1, and the -1 branch of that type
	/// consumes and clears it on the next frame.
	/// </summary>
	private float mixer1variable;
	private float mixer2variable;
	private float display1variable;
	private float display2variable;
	private float grinder1variable;
	private float grinder2variable;
	private float tank1variable;
	private float tank2variable;
	
	// Update is called once per frame
	void Update () 
	{	

		// Dwell countdown. At 60 frames per second each frame removes about 0.0167, so a
		// Choosetimer of 2 fires after roughly 120 frames.
		if (Startcounting) 
		{
			Selectedtimer = Selectedtimer - Time.deltaTime;
		}

		// Idle time only accrues while the gaze rests on no listed collider.
		if (Startcounting2 && WichSelected == 0) 
		{
			Activiteitstimer = Activiteitstimer - Time.deltaTime;
		}

		// Bring-forward step. The hidden text block marks the first frame, so the models are
		// snapped only then. Because they were just placed exactly on the spots, the check below
		// passes in the same frame and the state moves to -1 at once.
		if (mixergetal == 1) 
		{

			if(MixerTekstBlok.renderer.enabled == false)
			{
			mixer1.transform.position = LocatieInterface1.transform.position;
			mixer2.transform.position = LocatieInterface2.transform.position;
			}

			MixerTekstBlok.renderer.enabled = true;
		
			if (mixer2.transform.position == LocatieInterface2.transform.position && mixer1.transform.position == LocatieInterface1.transform.position)
			{
				// Colliders on the models are switched on only here, so a model can be picked only
				// once the pair is on show.
				mixer1.transform.rotation = RotationBlock.transform.rotation;
				mixer2.transform.rotation = RotationBlock.transform.rotation;

				mixer1.GetComponentInChildren<Collider>().enabled = true;
				mixer2.GetComponentInChildren<Collider>().enabled = true;

				mixergetal = -1;
			}
		}

		
		// Same bring-forward steps as the mixer block, using the display models and text.
		if (displaygetal == 1) 
		{

			if(DisplayTekstBlok.renderer.enabled == false)
			{
				display1.transform.position = LocatieInterface1.transform.position;
				display2.transform.position = LocatieInterface2.transform.position;
			}

			DisplayTekstBlok.renderer.enabled = true;
			
			if (display2.transform.position == LocatieInterface2.transform.position && display1.transform.position == LocatieInterface1.transform.position)
			{
				display1.transform.rotation = RotationBlock.transform.rotation;
				display2.transform.rotation = RotationBlock.transform.rotation;
				
				display1.GetComponentInChildren<Collider>().enabled = true;
				display2.GetComponentInChildren<Collider>().enabled = true;
				
				displaygetal = -1;
			}
		}



		// Same bring-forward steps, using the grinder models and text.
		if (grindergetal == 1) 
		{

			if(GrinderTekstBlok.renderer.enabled == false)
			{
				grinder1.transform.position = LocatieInterface1.transform.position;
				grinder2.transform.position = LocatieInterface2.transform.position;
			}
			
			GrinderTekstBlok.renderer.enabled = true;
			
			if (grinder2.transform.position == LocatieInterface2.transform.position && grinder1.transform.position == LocatieInterface1.transform.position)
			{
				grinder1.transform.rotation = RotationBlock.transform.rotation;
				grinder2.transform.rotation = RotationBlock.transform.rotation;

				grinder1.GetComponentInChildren<Collider>().enabled = true;
				grinder2.GetComponentInChildren<Collider>().enabled = true;
				
				grindergetal = -1;
			}
		}

		// Same bring-forward steps for the tanks, plus a one-time shrink.
		if (tankgetal == 1) 
		{

			if(TankTekstBlok.renderer.enabled == false)
			{
				tank1.transform.position = LocatieInterface1.transform.position;
				tank2.transform.position = LocatieInterface2.transform.position;
			}

			// Tanks shrink by 0.1 on each axis while on show, and the pick branch adds the same
			// 0.1 back: a scale of 1 becomes 0.9 on show and 1 again after the pick. The state
			// leaves 1 in the same frame, so this runs once per bring-forward.
			tank1.transform.localScale = tank1.transform.localScale - new Vector3(0.1f,0.1f,0.1f);
			tank2.transform.localScale = tank2.transform.localScale - new Vector3(0.1f,0.1f,0.1f);

			TankTekstBlok.renderer.enabled = true;
			
			if (tank2.transform.position == LocatieInterface2.transform.position && tank1.transform.position == LocatieInterface1.transform.position)
			{
				tank1.transform.rotation = RotationBlock.transform.rotation;
				tank2.transform.rotation = RotationBlock.transform.rotation;
				
				tank1.GetComponentInChildren<Collider>().enabled = true;
				tank2.GetComponentInChildren<Collider>().enabled = true;
				
				tankgetal = -1;
			}
		}

//-------------------------------------------------------------------------------------------
//-------------------------------Oplossingen-------------------------------------------------


		if(mixergetal == -1)
		{

			// While a pair is on show, every type trigger is off, so no other type can be brought
			// forward over it. The pick branches turn them back on in the same frame they handle
			// the pick.
			TriggerMixer.GetComponentInChildren<Collider>().enabled = false;
			TriggerDisplay.GetComponentInChildren<Collider>().enabled = false;
			TriggerGrinder.GetComponentInChildren<Collider>().enabled = false;
			TriggerTank.GetComponentInChildren<Collider>().enabled = false;
			TriggerTankExtra.GetComponentInChildren<Collider>().enabled = false;

			// Turns at 20 degrees per second about the local up axis, one full turn every 18
			// seconds.
			mixer1.transform.Rotate(Vector3.up*20*Time.deltaTime);  
			mixer2.transform.Rotate(Vector3.up*20*Time.deltaTime);  
			
			// Pick of model 1: hide the text and park model 2. Then tween model 1 home over 2
			// seconds while setting its home rotation at once. Finally disable both model
			// colliders and return the type to idle.
			if(mixer1variable == 1)
			{
				MixerTekstBlok.renderer.enabled = false;
				mixer2.transform.position = MixerLocatieOff.transform.position;
				
				// iTween carries out the move over the following frames. The state is already 0 by
				// then, so the spin above no longer runs during the move.
				iTween.MoveTo(mixer1, MixerLocatiePos, 2.0f);	
				
				mixer1.transform.eulerAngles = MixerLocatieRot;
				
				mixer1.GetComponentInChildren<Collider>().enabled = false;
				mixer2.GetComponentInChildren<Collider>().enabled = false;
				
				mixergetal = 0;
				mixer1variable = 0;

				// TriggerTankExtra stays off here. Among all pick branches, only the tank model 2
				// pick turns it back on.
				TriggerMixer.GetComponentInChildren<Collider>().enabled = true;
				TriggerDisplay.GetComponentInChildren<Collider>().enabled = true;
				TriggerGrinder.GetComponentInChildren<Collider>().enabled = true;
				TriggerTank.GetComponentInChildren<Collider>().enabled = true;

			}
			
			// Mirror of the model 1 pick with the roles swapped, using the same stored home pose.
			if(mixer2variable == 1)
			{
				MixerTekstBlok.renderer.enabled = false;
				mixer1.transform.position = MixerLocatieOff.transform.position;
				
				iTween.MoveTo(mixer2, MixerLocatiePos, 2.0f);	
				
				mixer2.transform.eulerAngles = MixerLocatieRot;
				
				mixer1.GetComponentInChildren<Collider>().enabled = false;
				mixer2.GetComponentInChildren<Collider>().enabled = false;
				
				mixergetal = 0;
				mixer2variable = 0;

				TriggerMixer.GetComponentInChildren<Collider>().enabled = true;
				TriggerDisplay.GetComponentInChildren<Collider>().enabled = true;
				TriggerGrinder.GetComponentInChildren<Collider>().enabled = true;
				TriggerTank.GetComponentInChildren<Collider>().enabled = true;

			}
		}
			
			// Same show-and-pick handling as the mixers, using the display parking spot and home
			// pose.
			if(displaygetal == -1)
			{
			TriggerMixer.GetComponentInChildren<Collider>().enabled = false;
			TriggerDisplay.GetComponentInChildren<Collider>().enabled = false;
			TriggerGrinder.GetComponentInChildren<Collider>().enabled = false;
			TriggerTank.GetComponentInChildren<Collider>().enabled = false;
			TriggerTankExtra.GetComponentInChildren<Collider>().enabled = false;
	
			display1.transform.Rotate(Vector3.up*20*Time.deltaTime);  
			display2.transform.Rotate(Vector3.up*20*Time.deltaTime);  
			
			if(display1variable == 1)
			{
				DisplayTekstBlok.renderer.enabled = false;
				display2.transform.position = DisplayLocatieOff.transform.position;
				
				iTween.MoveTo(display1, DisplayLocatiePos, 2.0f);	
				
				display1.transform.eulerAngles = DisplayLocatieRot;
				
				display1.GetComponentInChildren<Collider>().enabled = false;
				display2.GetComponentInChildren<Collider>().enabled = false;
				
				displaygetal = 0;
				display1variable = 0;

				TriggerMixer.GetComponentInChildren<Collider>().enabled = true;
				TriggerDisplay.GetComponentInChildren<Collider>().enabled = true;
				TriggerGrinder.GetComponentInChildren<Collider>().enabled = true;
				TriggerTank.GetComponentInChildren<Collider>().enabled = true;

			}
			
			if(display2variable == 1)
			{
				DisplayTekstBlok.renderer.enabled = false;
				display1.transform.position = DisplayLocatieOff.transform.position;
				
				iTween.MoveTo(display2, DisplayLocatiePos, 2.0f);	
				
				display2.transform.eulerAngles = DisplayLocatieRot;
				
				display1.GetComponentInChildren<Collider>().enabled = false;
				display2.GetComponentInChildren<Collider>().enabled = false;
				
				displaygetal = 0;
				display2variable = 0;

				TriggerMixer.GetComponentInChildren<Collider>().enabled = true;
				TriggerDisplay.GetComponentInChildren<Collider>().enabled = true;
				TriggerGrinder.GetComponentInChildren<Collider>().enabled = true;
				TriggerTank.GetComponentInChildren<Collider>().enabled = true;
			}
		}
		
		// Same show-and-pick handling, using the grinder parking spot and home pose.
		if(grindergetal == -1)
		{
			TriggerMixer.GetComponentInChildren<Collider>().enabled = false;
			TriggerDisplay.GetComponentInChildren<Collider>().enabled = false;
			TriggerGrinder.GetComponentInChildren<Collider>().enabled = false;
			TriggerTank.GetComponentInChildren<Collider>().enabled = false;
			TriggerTankExtra.GetComponentInChildren<Collider>().enabled = false;
			
			grinder1.transform.Rotate(Vector3.up*20*Time.deltaTime);  
			grinder2.transform.Rotate(Vector3.up*20*Time.deltaTime);  
			
			if(grinder1variable == 1)
			{
				GrinderTekstBlok.renderer.enabled = false;
				grinder2.transform.position = GrinderLocatieOff.transform.position;
				
				iTween.MoveTo(grinder1, GrinderLocatiePos, 2.0f);	
				
				grinder1.transform.eulerAngles = GrinderLocatieRot;
				
				grinder1.GetComponentInChildren<Collider>().enabled = false;
				grinder2.GetComponentInChildren<Collider>().enabled = false;
				
				grindergetal = 0;
				grinder1variable = 0;

				TriggerMixer.GetComponentInChildren<Collider>().enabled = true;
				TriggerDisplay.GetComponentInChildren<Collider>().enabled = true;
				TriggerGrinder.GetComponentInChildren<Collider>().enabled = true;
				TriggerTank.GetComponentInChildren<Collider>().enabled = true;
			}
			
			if(grinder2variable == 1)
			{
				GrinderTekstBlok.renderer.enabled = false;
				grinder1.transform.position = GrinderLocatieOff.transform.position;
				
				iTween.MoveTo(grinder2, GrinderLocatiePos, 2.0f);	
				
				grinder2.transform.eulerAngles = GrinderLocatieRot;
				
				grinder1.GetComponentInChildren<Collider>().enabled = false;
				grinder2.GetComponentInChildren<Collider>().enabled = false;
				
				grindergetal = 0;
				grinder2variable = 0;

				TriggerMixer.GetComponentInChildren<Collider>().enabled = true;
				TriggerDisplay.GetComponentInChildren<Collider>().enabled = true;
				TriggerGrinder.GetComponentInChildren<Collider>().enabled = true;
				TriggerTank.GetComponentInChildren<Collider>().enabled = true;
			}
		}
		
		// Same show-and-pick handling for the tanks, which also undoes the bring-forward shrink.
		if(tankgetal == -1)
		{
			TriggerMixer.GetComponentInChildren<Collider>().enabled = false;
			TriggerDisplay.GetComponentInChildren<Collider>().enabled = false;
			TriggerGrinder.GetComponentInChildren<Collider>().enabled = false;
			TriggerTank.GetComponentInChildren<Collider>().enabled = false;
			TriggerTankExtra.GetComponentInChildren<Collider>().enabled = false;

			tank1.transform.Rotate(Vector3.up*20*Time.deltaTime);  
			tank2.transform.Rotate(Vector3.up*20*Time.deltaTime);  
			

			if(tank1variable == 1)
			{
				TankTekstBlok.renderer.enabled = false;
				tank2.transform.position = TankLocatieOff.transform.position;

				// Restores the 0.1 taken off each axis on bring-forward, before the model goes
				// home.
				tank1.transform.localScale = tank1.transform.localScale + new Vector3(0.1f,0.1f,0.1f);
				tank2.transform.localScale = tank2.transform.localScale + new Vector3(0.1f,0.1f,0.1f);

				iTween.MoveTo(tank1, TankLocatiePos, 2.0f);	
				
				tank1.transform.eulerAngles = TankLocatieRot;
				
				tank1.GetComponentInChildren<Collider>().enabled = false;
				tank2.GetComponentInChildren<Collider>().enabled = false;
				
				tankgetal = 0;
				tank1variable = 0;

				TriggerMixer.GetComponentInChildren<Collider>().enabled = true;
				TriggerDisplay.GetComponentInChildren<Collider>().enabled = true;
				TriggerGrinder.GetComponentInChildren<Collider>().enabled = true;
				TriggerTank.GetComponentInChildren<Collider>().enabled = true;
			}
			
			if(tank2variable == 1)
			{
				TankTekstBlok.renderer.enabled = false;
				tank1.transform.position = TankLocatieOff.transform.position;
				tank1.transform.localScale = tank1.transform.localScale + new Vector3(0.1f,0.1f,0.1f);
				tank2.transform.localScale = tank2.transform.localScale + new Vector3(0.1f,0.1f,0.1f);

				iTween.MoveTo(tank2, TankLocatiePos, 2.0f);	
				
				tank2.transform.eulerAngles = TankLocatieRot;
				
				tank1.GetComponentInChildren<Collider>().enabled = false;
				tank2.GetComponentInChildren<Collider>().enabled = false;
				
				tankgetal = 0;
				tank2variable = 0;

				TriggerMixer.GetComponentInChildren<Collider>().enabled = true;
				TriggerDisplay.GetComponentInChildren<Collider>().enabled = true;
				TriggerGrinder.GetComponentInChildren<Collider>().enabled = true;
				TriggerTank.GetComponentInChildren<Collider>().enabled = true;
				// The only place in this script that turns TriggerTankExtra back on after a
				// pair has been shown.
				TriggerTankExtra.GetComponentInChildren<Collider>().enabled = true;
			}
		}

		// Hints appear only when the idle timer has run out and every type is idle, so they never
		// show over a pair on display.
		if (Activiteitstimer < 0 && tankgetal == 0 && grindergetal == 0 && mixergetal == 0 && displaygetal == 0) {
			InstructieTekstBlok.renderer.enabled = true;

			pijl1.renderer.enabled = true;
			pijl2.renderer.enabled = true;
			pijl3.renderer.enabled = true;
			pijl4.renderer.enabled = true;

			
			// iTween.RotateBy takes its amount in full turns, so (0,0,3) spins each arrow three
			// times about z over 2 seconds.
			iTween.RotateBy(pijl1 , new Vector3(0, 0, 3), 2.0f);
			iTween.RotateBy(pijl2 , new Vector3(0, 0, 3), 2.0f);
			iTween.RotateBy(pijl3 , new Vector3(0, 0, 3), 2.0f);
			iTween.RotateBy(pijl4 , new Vector3(0, 0, 3), 2.0f);

		}

//-------------------------------------------------------------------------------

if (Startcounting) {
			// While a dwell runs, the logo is shown, spun at 300 degrees per second and shrunk
			// toward 0.005 over 6 seconds. Otherwise it is hidden and restored to 0.13 in a tenth
			// of a second.
			logo.renderer.enabled = true;
			logo.transform.Rotate(Vector3.up*300*Time.deltaTime); 
			iTween.ScaleTo(logo, new Vector3(0.005f,0.005f,0.005f), 6f);
		} 
		else {
			logo.renderer.enabled = false;
			iTween.ScaleTo(logo, new Vector3(0.13f,0.13f,0.13f), .1f);
		}


		// Runs once per dwell, because the timer and Startcounting are reset at the end of this
		// block, and only a fresh OnTriggerEnter starts counting again. The flags set here are
		// acted on by the state blocks above on the next frame.
		if(Selectedtimer < 0)
		{
			logo.renderer.enabled = false;

//Mixers
			if (WichSelected == 1) 
			{
				// Every choice also resets the idle timer to 7 seconds and hides the instruction
				// text and the four arrows.
				mixergetal = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;

				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			
			if (WichSelected == 2) 
			{
				mixer1variable = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			if (WichSelected == 3) 
			{
				mixer2variable = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}
//Display	

			if (WichSelected == 4) 
			{
				displaygetal = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			
			if (WichSelected == 5) 
			{
				display1variable = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			if (WichSelected == 6) 
			{
				display2variable = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}
//Grinder
			if (WichSelected == 7) 
			{
				grindergetal = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			
			if (WichSelected == 8) 
			{
				grinder1variable = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			if (WichSelected == 9) 
			{
				grinder2variable = 1;		
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}
			
//TANKS

			if (WichSelected == 10) 
			{
				tankgetal = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			
			if (WichSelected == 11) 
			{
				tank1variable = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			
			if (WichSelected == 12) 
			{
				tank2variable = 1;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			if (WichSelected == 13) 
			{
				// Code 13 brings the tanks forward the same way as code 10.
				tankgetal = 1;
				up = true;
				Activiteitstimer = 7f;

				InstructieTekstBlok.renderer.enabled = false;
				
				pijl1.renderer.enabled = false;
				pijl2.renderer.enabled = false;
				pijl3.renderer.enabled = false;
				pijl4.renderer.enabled = false;
			}

			if (WichSelected == 100) 
			{
				// Reloads the first scene in the build list, which starts this component over from
				// Start.
				Application.LoadLevel(0);
			}

		// Refills the dwell timer and stops counting, whatever code was handled, including 0.
		Selectedtimer = Choosetimer;
		Startcounting = false;

			
		}
		// Logs the idle timer every frame.
		print(Activiteitstimer);
	}
	      //box collider trigger functie

	void OnTriggerEnter(Collider other)
	{
		// Logs every collider entered, listed or not. An unlisted name leaves WichSelected and
		// Startcounting as they were.
		print (other.name);

		// Choice codes are matched on the exact GameObject name of the entered collider, so each
		// code depends on a scene object keeping that name.
		if(other.gameObject.name == "TriggerMixer")		
		{
			WichSelected = 1;
			Startcounting = true;
		}

		if(other.gameObject.name == "Mixer0")		
		{
			WichSelected = 2;
			Startcounting = true;
		}

		
		if(other.gameObject.name == "Mixer2")		
		{
			WichSelected = 3;
			Startcounting = true;
		}
		
		if(other.gameObject.name == "DisplayTrigger")		
		{
			WichSelected = 4;
			Startcounting = true;
		}
		
		if(other.gameObject.name == "Bedienigspaneel1")		
		{
			WichSelected = 5;
			Startcounting = true;
		}
		
		if(other.gameObject.name == "Display2again")		
		{
			WichSelected = 6;
			Startcounting = true;
		}

		if(other.gameObject.name == "GrinderTrigger")		
		{
			WichSelected = 7;
			Startcounting = true;
		}
		
		if(other.gameObject.name == "grinder1")		
		{
			WichSelected = 8;
			Startcounting = true;
		}
		
		if(other.gameObject.name == "grinder2")		
		{
			WichSelected = 9;
			Startcounting = true;
		}
		
		if(other.gameObject.name == "TankTrigger")		
		{
			WichSelected = 10;
			Startcounting = true;
		}
		
		if(other.gameObject.name == "Tank1")		
		{
			WichSelected = 11;
			Startcounting = true;
		}
		
		if(other.gameObject.name == "Tank2")		
		{
			WichSelected = 12;
			Startcounting = true;
		}
		if(other.gameObject.name == "TankTriggerExtra")		
		{
			WichSelected = 13;
			Startcounting = true;
		}
		if(other.gameObject.name == "MainMenu")		
		{
			WichSelected = 100;
			Startcounting = true;
		}


	}
	
	//end trigger functie
	void OnTriggerExit(Collider other)
	{
		// Any exit clears the pending choice and refills the dwell timer, whichever collider is
		// left. An exit that comes after entering another collider therefore cancels that newer
		// choice too.
		WichSelected = 0;
		Selectedtimer = Choosetimer;
		Startcounting = false;
	}
}
