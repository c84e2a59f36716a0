/*
 * Drives a walk-through showroom controller. The object moves at a fixed speed along its own
 * forward axis, and staying inside named trigger zones picks an action code that fires after a
 * short countdown. OnTriggerStay and OnTriggerEnter write the shared fields Excecutewich,
 * startTimertime and Timertime. Update counts the timer down and animates the Loading indicator;
 * once the timer passes zero it applies the code by switching menus, recoloring BODY or the VELGEN
 * objects, toggling plane and ConfigCollider, or reloading scene 0. OnTriggerExit cancels any
 * pending action, and Choisemenu picks which White/Green/Blue set is slid to the front targets
 * each frame.
 */
using UnityEngine;

public class ShowroomColliderv2 : MonoBehaviour {
    public GameObject WalkingBody;
    /// <summary>
    /// Speed in units per second written to WalkingBody's rigidbody velocity, along this object's
    /// forward axis rather than WalkingBody's.
    /// </summary>
    public float WalkSpeed;
	
	/// <summary>
	/// Starts true even though Start paints the toggle object red, so the first touch of
	/// WalkingCollider turns it green and keeps walking, and the second touch stops it.
	/// </summary>
	public bool Startwalking = true;
	/// <summary>
	/// Units per second for the menu MoveTowards animation; for example 3 at a 0.02 s frame moves
	/// each item 0.06 units per frame.
	/// </summary>
	public float speed = 3.0f;
	public float rotateSpeed = 3.0f;

	
	/// <summary>
	/// Countdown state shared by the trigger callbacks and Update: startTimertime runs it,
	/// Timertime is the seconds left and is reset to 0.5 after each action, and Excecutewich is the
	/// action code applied when the timer drops below zero.
	/// </summary>
	public bool startTimertime = false;
	public float Timertime = 0.5f;
	public float Excecutewich = 0;
	public GameObject snappositionloading;
	public GameObject unsnappositionloading;
	public GameObject Loading;
	public GameObject WalkingButton;

	/// <summary>
	/// Uniform scale the Loading indicator returns to whenever no countdown runs; shrinksize is
	/// taken off each axis every frame while one does, so the shrink depends on frame rate, e.g.
	/// 0.01 over 30 frames removes 0.3.
	/// </summary>
	public float Standardsizeloading;
	public float shrinksize;
	public GameObject plane;
	public GameObject ConfigCollider;
	
	public GameObject White;
	public GameObject Green;
	public GameObject Blue;
	public GameObject targetmain;
	
	public GameObject White2;
	public GameObject Green2;
	public GameObject Blue2;
	public GameObject targetmain2;
	
	public GameObject White3;
	public GameObject Green3;
	public GameObject Blue3;
	public GameObject targetmain3;
	
	public GameObject BODY;
	public GameObject VELGEN1;
	public GameObject VELGEN2;
	public GameObject VELGEN3;
	public GameObject VELGEN4;

	public Transform targetMid;
	public Transform targetLeft;
	public Transform targetRight;
	/// <summary>
	/// Which item set is shown in front: 0 sends all three sets home with colliders off, and 1, 2
	/// or 3 brings that set to targetMid, targetLeft and targetRight and enables only its
	/// colliders; other values move nothing.
	/// </summary>
	public int Choisemenu;
	public float speedConfig;
	
	/// <summary>
	/// Paints the toggle object red, which OnTriggerEnter reads as the stopped state;
	/// GameObject.Find needs an object with exactly that name in the scene, or the next line throws
	/// a null reference.
	/// </summary>
	void Start(){
		 GameObject c = GameObject.Find("WalkingCollider");
		
		c.renderer.material.color = Color.red;
		
	}
		

	void Update () {
	
	// Keeps WalkingButton's yaw matched to this object's so it turns with the walker, while its
	// own pitch and roll are kept.
	WalkingButton.transform.eulerAngles = new Vector3(WalkingButton.transform.eulerAngles.x,transform.eulerAngles.y,WalkingButton.transform.eulerAngles.z);
			
		// While counting down, the indicator is re-snapped to snappositionloading and parented to
		// it every frame, taking that object's pitch and yaw but keeping its own roll, and it
		// shrinks as a progress cue.
		if(startTimertime == true){
	
		
		Timertime -= Time.deltaTime;
		Loading.transform.position = snappositionloading.transform.position;
		Loading.transform.eulerAngles = new Vector3(snappositionloading.transform.eulerAngles.x,snappositionloading.transform.eulerAngles.y,Loading.transform.eulerAngles.z);
		Loading.transform.parent = snappositionloading.transform;
		Loading.transform.localScale -= new Vector3(shrinksize,shrinksize,shrinksize);
		}
			// The idle state restores full size and parks the indicator under
			// unsnappositionloading; the two checks are complementary, so exactly one block
			// applies each frame.
			if(startTimertime == false){
		
		
			Loading.transform.localScale = new Vector3(Standardsizeloading, Standardsizeloading, Standardsizeloading);
			Loading.transform.position = unsnappositionloading.transform.position;
			Loading.transform.parent = unsnappositionloading.transform;
		}
			// Each menu branch moves every item by at most step per frame, and MoveTowards never
			// overshoots, so items settle exactly on their targets. Colliders are enabled only on
			// the set in front, so only its items can be triggered.
			if(Choisemenu == 1){
		 float step = speed * Time.deltaTime;
		
		White.transform.position = Vector3.MoveTowards(White.transform.position,targetMid.position,step);
		Blue.transform.position = Vector3.MoveTowards(Blue.transform.position,targetLeft.position,step);
		Green.transform.position = Vector3.MoveTowards(Green.transform.position,targetRight.position,step);
		
		White2.transform.position = Vector3.MoveTowards(White2.transform.position,targetmain2.transform.position,step);
		Blue2.transform.position = Vector3.MoveTowards(Blue2.transform.position,targetmain2.transform.position,step);
		Green2.transform.position = Vector3.MoveTowards(Green2.transform.position,targetmain2.transform.position,step);
		
		White3.transform.position = Vector3.MoveTowards(White3.transform.position,targetmain3.transform.position,step);
		Blue3.transform.position = Vector3.MoveTowards(Blue3.transform.position,targetmain3.transform.position,step);
		Green3.transform.position = Vector3.MoveTowards(Green3.transform.position,targetmain3.transform.position,step);

		
		White.collider.enabled = true;
		Blue.collider.enabled = true;
		Green.collider.enabled = true;
		
		White2.collider.enabled = false;
		Blue2.collider.enabled = false;
		Green2.collider.enabled = false;
		
		White3.collider.enabled = false;
		Blue3.collider.enabled = false;
		Green3.collider.enabled = false;
			}
			
			if(Choisemenu == 2){
		 float step = speed * Time.deltaTime;
		
		White2.transform.position = Vector3.MoveTowards(White2.transform.position,targetMid.position,step);
		Blue2.transform.position = Vector3.MoveTowards(Blue2.transform.position,targetLeft.position,step);
		Green2.transform.position = Vector3.MoveTowards(Green2.transform.position,targetRight.position,step);
		
		White.transform.position = Vector3.MoveTowards(White.transform.position,targetmain.transform.position,step);
		Blue.transform.position = Vector3.MoveTowards(Blue.transform.position,targetmain.transform.position,step);
		Green.transform.position = Vector3.MoveTowards(Green.transform.position,targetmain.transform.position,step);
		
		White3.transform.position = Vector3.MoveTowards(White3.transform.position,targetmain3.transform.position,step);
		Blue3.transform.position = Vector3.MoveTowards(Blue3.transform.position,targetmain3.transform.position,step);
		Green3.transform.position = Vector3.MoveTowards(Green3.transform.position,targetmain3.transform.position,step);
		
		White2.collider.enabled = true;
		Blue2.collider.enabled = true;
		Green2.collider.enabled = true;
		
		White.collider.enabled = false;
		Blue.collider.enabled = false;
		Green.collider.enabled = false;
		
		White3.collider.enabled = false;
		Blue3.collider.enabled = false;
		Green3.collider.enabled = false;
			}
			
			if(Choisemenu == 3){
		 float step = speed * Time.deltaTime;
		
		White3.transform.position = Vector3.MoveTowards(White3.transform.position,targetMid.position,step);
		Blue3.transform.position = Vector3.MoveTowards(Blue3.transform.position,targetLeft.position,step);
		Green3.transform.position = Vector3.MoveTowards(Green3.transform.position,targetRight.position,step);
		
		White.transform.position = Vector3.MoveTowards(White.transform.position,targetmain.transform.position,step);
		Blue.transform.position = Vector3.MoveTowards(Blue.transform.position,targetmain.transform.position,step);
		Green.transform.position = Vector3.MoveTowards(Green.transform.position,targetmain.transform.position,step);
		
		White2.transform.position = Vector3.MoveTowards(White2.transform.position,targetmain2.transform.position,step);
		Blue2.transform.position = Vector3.MoveTowards(Blue2.transform.position,targetmain2.transform.position,step);
		Green2.transform.position = Vector3.MoveTowards(Green2.transform.position,targetmain2.transform.position,step);
		
		White3.collider.enabled = true;
		Blue3.collider.enabled = true;
		Green3.collider.enabled = true;
		
		White.collider.enabled = false;
		Blue.collider.enabled = false;
		Green.collider.enabled = false;
		
		White2.collider.enabled = false;
		Blue2.collider.enabled = false;
		Green2.collider.enabled = false;
			}
			
			// Menu 0 is the closed state: all sets return to their home targets and no item
			// colliders are active.
			if(Choisemenu == 0){
		 float step = speed * Time.deltaTime;

		
		White.transform.position = Vector3.MoveTowards(White.transform.position,targetmain.transform.position,step);
		Blue.transform.position = Vector3.MoveTowards(Blue.transform.position,targetmain.transform.position,step);
		Green.transform.position = Vector3.MoveTowards(Green.transform.position,targetmain.transform.position,step);
		
		White2.transform.position = Vector3.MoveTowards(White2.transform.position,targetmain2.transform.position,step);
		Blue2.transform.position = Vector3.MoveTowards(Blue2.transform.position,targetmain2.transform.position,step);
		Green2.transform.position = Vector3.MoveTowards(Green2.transform.position,targetmain2.transform.position,step);
		
		White3.transform.position = Vector3.MoveTowards(White3.transform.position,targetmain3.transform.position,step);
		Blue3.transform.position = Vector3.MoveTowards(Blue3 .transform.position,targetmain3.transform.position,step);
		Green3.transform.position = Vector3.MoveTowards(Green3.transform.position,targetmain3.transform.position,step);
		
		White.collider.enabled = false;
		Blue.collider.enabled = false;
		Green.collider.enabled = false;
		
		White2.collider.enabled = false;
		Blue2.collider.enabled = false;
		Green2.collider.enabled = false;
		
		White3.collider.enabled = false;
		Blue3.collider.enabled = false;
		Green3.collider.enabled = false;
			}
			
		// An action fires once the countdown passes zero, and each branch stops the timer and
		// restores 0.5 s. While the object stays in the same zone, OnTriggerStay arms it again, so
		// the action repeats about every half second.
		if(Timertime < 0){
			// Codes 1, 11 and 12 select menus 1, 2 and 3.
			if(Excecutewich == 1){
				Choisemenu = 1;

				startTimertime = false;
				Timertime = 0.5f;
			}
			
			if(Excecutewich == 11){
				Choisemenu = 2;
				startTimertime = false;
				Timertime = 0.5f;
			}
			
			if(Excecutewich == 12){
				Choisemenu = 3;
				startTimertime = false;
				Timertime = 0.5f;
			}
			
			
			
			// Codes 2, 3 and 4 recolor BODY green, white and blue; codes 21, 22 and 23 recolor all
			// four VELGEN objects green, blue and white.
			if(Excecutewich == 2){
				BODY.renderer.material.color = Color.green;
				startTimertime = false;
				Timertime = 0.5f;
			}
			if(Excecutewich == 3){
				BODY.renderer.material.color = Color.white;
				startTimertime = false;
				Timertime = 0.5f;
			}
			if(Excecutewich == 4){
				BODY.renderer.material.color = Color.blue;
				startTimertime = false;
				Timertime = 0.5f;
			}
			if(Excecutewich == 21){
				VELGEN1.renderer.material.color = Color.green;
				VELGEN2.renderer.material.color = Color.green;
				VELGEN3.renderer.material.color = Color.green;
				VELGEN4.renderer.material.color = Color.green;
				startTimertime = false;
				Timertime = 0.5f;
			}
			if(Excecutewich == 22){
				VELGEN1.renderer.material.color = Color.blue;
				VELGEN2.renderer.material.color = Color.blue;
				VELGEN3.renderer.material.color = Color.blue;
				VELGEN4.renderer.material.color = Color.blue;
				startTimertime = false;
				Timertime = 0.5f;
			}
			if(Excecutewich == 23){
				VELGEN1.renderer.material.color = Color.white;
				VELGEN2.renderer.material.color = Color.white;
				VELGEN3.renderer.material.color = Color.white;
				VELGEN4.renderer.material.color = Color.white;
				startTimertime = false;
				Timertime = 0.5f;
			}
			
			
			
			// Code 5 shows plane and hides ConfigCollider; code 20 reverses that and closes the
			// menu by setting Choisemenu to 0.
			if(Excecutewich == 5){
				plane.SetActive(true);
				ConfigCollider.SetActive(false);
				startTimertime = false;
				Timertime = 0.5f;
			}
			if(Excecutewich == 20){
				Choisemenu = 0;
				ConfigCollider.SetActive(true);
				plane.SetActive(false);
				startTimertime = false;
				Timertime = 0.5f;
			}

			
			// Code 100 reloads the scene at build index 0; only OnTriggerEnter sets it, with a
			// one-second countdown.
			if(Excecutewich == 100){
				Application.LoadLevel(0);
				startTimertime = false;
				Timertime = 0.5f;
			}
			}
			// Velocity is rewritten every frame, so forces on WalkingBody cannot build up speed,
			// and stopping sets it to zero instead of letting it coast.
			if (Startwalking == true) {
	WalkingBody.rigidbody.velocity = transform.forward * WalkSpeed;
				}
			if(Startwalking == false){
				WalkingBody.rigidbody.velocity = Vector3.zero;
			}
			
			
	}
	
	/// <summary>
	/// Runs on every physics step while overlapping, so the code is set again and the countdown
	/// re-armed each step. White3, Green3 and Blue3 map to the same body colors as White1, Green1
	/// and Blue1.
	/// </summary>
	void OnTriggerStay(Collider otherr){
	
		if (otherr.gameObject.name == "Back"){
			Excecutewich = 20;
			startTimertime = true;
		}
		
		if (otherr.gameObject.name == "White1"){
			Excecutewich = 3;
			startTimertime = true;
		}
		if (otherr.gameObject.name == "Green1"){
			Excecutewich = 2;
			startTimertime = true;
		}
		if (otherr.gameObject.name == "Blue1"){
			Excecutewich = 4;
			startTimertime = true;
		}
		
		
		if (otherr.gameObject.name == "White2"){
			Excecutewich = 23;
			startTimertime = true;
		}
		if (otherr.gameObject.name == "Green2"){
			Excecutewich = 21;
			startTimertime = true;
		}
		if (otherr.gameObject.name == "Blue2"){
			Excecutewich = 22;
			startTimertime = true;
		}
		
		
		if (otherr.gameObject.name == "White3"){
			Excecutewich = 3;
			startTimertime = true;
		}
		if (otherr.gameObject.name == "Green3"){
			Excecutewich = 2;
			startTimertime = true;
		}
		if (otherr.gameObject.name == "Blue3"){
			Excecutewich = 4;
			startTimertime = true;
		}
		
		if (otherr.gameObject.name == "Config"){
			Excecutewich = 5;
			startTimertime = true;
		}
				if (otherr.gameObject.name == "Black1"){
			Excecutewich = 1;
			startTimertime = true;
		}
		if (otherr.gameObject.name == "Black2"){
			Excecutewich = 11;
			startTimertime = true;
		}

		if (otherr.gameObject.name == "Black3"){
			Excecutewich = 12;
			startTimertime = true;
		}
		
	}
	
	/// <summary>
	/// Backtomain arms code 100 with a one-second delay instead of 0.5. It is set only on entry,
	/// and OnTriggerExit clears it if the object leaves first.
	/// </summary>
	void OnTriggerEnter (Collider trigger){
		
		if (trigger.gameObject.name == "Backtomain") {
			Timertime = 1;
			Excecutewich = 100;
			startTimertime = true;
		}
		
		// The toggle object's own color holds the walk state: red flips to green and starts
		// walking, and any other color flips to red and stops. Each new entry toggles once.
		if (trigger.gameObject.name == "WalkingCollider"){
			GameObject c = GameObject.Find("WalkingCollider");
			if(c.renderer.material.color == Color.red){
				c.renderer.material.color = Color.green;
				Startwalking = true;
			}
			else{
				c.renderer.material.color = Color.red;
				Startwalking = false;
			}
		}
		
		
		
	}
	/// <summary>
	/// Leaving any trigger cancels the pending action, even if another zone still overlaps, until
	/// that zone's next OnTriggerStay arms it again.
	/// </summary>
	void OnTriggerExit(Collider other){
		startTimertime = false;
		Timertime = 0.5f;
		Excecutewich = 0;
	}
		
		
}
