/*
 * Runs the gaze-driven steps of a hazard scenario. Touching a named target in OnCollisionEnter
 * sets Excecutewich and starts a 2 second hold with a shrinking Loading indicator, and any
 * collision exit cancels it. When the hold completes, Update carries out that step: it swaps which
 * guide objects are active, sets wichtarget on the Playerscript of "First Person Controller", or
 * starts the gas or fall sequence. Those two sequences arm a one-second DeathTimer that then sets
 * an Animator bool, and the fall path also plays the hazard's audio after a delay.
 */
using UnityEngine;

public class LookatColliderHazzard : MonoBehaviour {
	
	public bool startTimertime;

	public float Timertime= 2;

	public GameObject Gaswolk;

	public Animator animator;
	public Animator Falling;

	public float DeathTimer;
	public bool StartDeathTimer;



	public GameObject WalktoButton;
	public GameObject WalktoTable;
	public GameObject WalktoFence;
	public GameObject PushButton;
	public GameObject PushDeathButton;

	public GameObject Hazzard;

	// Use this for initialization
	void Start () {
		Gaswolk.SetActive(false);
		WalktoButton.SetActive(false);
		WalktoFence.SetActive(false);
		PushButton.SetActive(false);
		PushDeathButton.SetActive(false);
		DeathTimer = 1f;

	}
	public float Standardsizeloading;
	public float shrinksize;
	public GameObject snappositionloading;
	public GameObject unsnappositionloading;
	public GameObject Loading;


	/// <summary>
	/// Pending action: 1, 2 and 3 are walk steps, 10 the gas button, 11 the fall button and 100 a
	/// return to scene 0.
	/// </summary>
	public float Excecutewich;

	private bool Waitaudioplaybool;
	public float Waitaudioplay;


	
	// Update is called once per frame
	void Update () {

		if(Waitaudioplaybool){
			Waitaudioplay-=Time.deltaTime;
		}
		// After the delayed sound plays, the delay is rearmed to 2 s for its next use.
		if(Waitaudioplay<0f){
			Hazzard.audio.Play();
			Waitaudioplaybool = false;
			Waitaudioplay=2f;
		}
		if(StartDeathTimer){
			DeathTimer -= Time.deltaTime;
		}
		// Sets the animation for the step that armed the timer, then disarms it and rearms it to 1
		// s.
		if(DeathTimer < 0f){
			if(Excecutewich == 10f){
				animator.SetBool("Start", true);
				StartDeathTimer = false; 
				DeathTimer = 1f;
			
			}
			if(Excecutewich == 11f){
				Falling.SetBool("vallen", true);
				StartDeathTimer = false;
				DeathTimer = 1f;

			}
			}
		// Same indicator handling as the menu: it shrinks while holding, then snaps back and
		// returns to full size while not holding.
		if(startTimertime){
			Timertime-=Time.deltaTime;
			Loading.transform.position = snappositionloading.transform.position;
			Loading.transform.eulerAngles = new Vector3(snappositionloading.transform.eulerAngles.x, snappositionloading.transform.eulerAngles.y, Loading.transform.eulerAngles.z);
			Loading.transform.parent = snappositionloading.transform;
			Loading.transform.localScale-= new Vector3(shrinksize ,shrinksize,shrinksize);
		}
		if(!startTimertime){
			Loading.transform.localScale = new Vector3(Standardsizeloading, Standardsizeloading, Standardsizeloading);
			Loading.transform.position = unsnappositionloading.transform.position;
			Loading.transform.parent = unsnappositionloading.transform;
		}
		// Every branch except 100 clears startTimertime and resets Timertime, so a step runs once
		// per completed hold.
		if(Timertime<0){
			if(Excecutewich==1){
				WalktoFence.SetActive(false);
				WalktoButton.SetActive(true);
				GameObject playerFPS = GameObject.Find("First Person Controller");
				playerFPS.GetComponent<Playerscript>().wichtarget=8;
				startTimertime= false;
				Timertime = 2;
			}
			if(Excecutewich==2){
				WalktoTable.SetActive(false);
				WalktoFence.SetActive(true);
				GameObject playerFPS1 = GameObject.Find("First Person Controller");
				playerFPS1.GetComponent<Playerscript>().wichtarget=7;
				startTimertime= false;
				Timertime = 2;
			}
			if(Excecutewich==3){
				WalktoButton.SetActive(false);
				PushButton.SetActive(true);
				PushDeathButton.SetActive(true);
				GameObject playerFPS2 = GameObject.Find("First Person Controller");
				playerFPS2.GetComponent<Playerscript>().wichtarget=9;
				startTimertime= false;
				Timertime = 2;
			}
			if(Excecutewich==10f){
				PushButton.SetActive(false);
				Gaswolk.SetActive(true);
				GameObject Lookat = GameObject.Find("Lookat");
				Lookat.GetComponent<FlashingLight>().Canactivated = true;
				audio.Play();
				StartDeathTimer = true;
				startTimertime = false;
				Timertime = 2;
			
			}
			if(Excecutewich == 11f){
				PushDeathButton.SetActive(false);
				GameObject Lookat = GameObject.Find("Lookat");
				Lookat.GetComponent<FlashingLight>().Canactivated = true;
				// Stops this object's audio and fetches the hazard object by name, so the delayed
				// play in Update uses that object's audio.
				audio.Stop();

				Hazzard = GameObject.Find("Hazard[LIFT]_(incl_ALLES)");
				StartDeathTimer = true;
				startTimertime = false;
				Timertime = 2;
				Waitaudioplaybool = true;
			}
			if(Excecutewich == 100f){
				Application.LoadLevel(0);
			}
			}
		
}

	void OnCollisionEnter(Collision col){
		if(col.gameObject.name=="PushDeathbutton"){
			Excecutewich = 11;
			startTimertime = true;
		}
		if(col.gameObject.name=="startmainmenu"){
			startTimertime = true;
			Excecutewich = 100f;
		}
		if(col.gameObject.name=="PushButton"){
			Excecutewich =10;
			startTimertime = true;
		}

		if(col.gameObject.name=="WalktoButton"){
			Excecutewich = 3;
			startTimertime = true;}

		if(col.gameObject.name=="WalktoTable"){
			Excecutewich = 2;
			startTimertime = true;}

		if(col.gameObject.name=="WalktoFence"){
			Excecutewich = 1;
			startTimertime = true;
			}
		}

	/// <summary>
	/// Any exit from any collider cancels the hold, so moving off a target before 2 s does nothing.
	/// </summary>
	void OnCollisionExit(Collision other){
		startTimertime = false;
		Timertime = 2;
	}

}
