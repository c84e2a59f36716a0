/*
 * Moves a walking body and recolours showroom models from trigger contacts on this object. Holding
 * contact with a "colorbox" object picks an action and starts a countdown shown by the shrinking
 * Loading object. When the timer drops below zero, Update calls a ColorSet method on "Body" or
 * "Body1", or reloads scene 0. Entering "WalkingCollider" toggles walking, and that object's
 * colour holds the on/off state.
 */
using UnityEngine;

public class ShowroomCollider : MonoBehaviour {
public GameObject WalkingBody;
public bool Startwalking = true;
public float WalkSpeed;
public float speed = 3f;
public float rotateSpeed = 3f;
public float Timertime = 2f;
public bool startTimertime = false;
public float Excecutewich;
public GameObject snappositionloading;
public GameObject unsnappositionloading;
public GameObject Loading;
public GameObject WalkingButton;
public float Standardsizeloading;
public float shrinksize;
	// Use this for initialization
	void Start () {
		GameObject torwalk = GameObject.Find("WalkingCollider");
		torwalk.renderer.material.color = Color.red;
	}
	
	// Update is called once per frame
	void Update () {
		// The button takes this object's yaw but keeps its own x and z angles, so it turns with
		// the viewer without tilting.
		WalkingButton.transform.eulerAngles = new Vector3(WalkingButton.transform.eulerAngles.x, transform.eulerAngles.y, WalkingButton.transform.eulerAngles.z);
		if(startTimertime){
			Timertime -=Time.deltaTime;
			Loading.transform.position = snappositionloading.transform.position;
			Loading.transform.eulerAngles = new Vector3(snappositionloading.transform.eulerAngles.x, snappositionloading.transform.eulerAngles.y, Loading.transform.eulerAngles.z);
			Loading.transform.parent = snappositionloading.transform;
			Loading.transform.localScale -= new Vector3(shrinksize,shrinksize,shrinksize);
		}
		
		if(startTimertime == false){
				Loading.transform.localScale = new Vector3(Standardsizeloading,Standardsizeloading,Standardsizeloading);
				Loading.transform.position = unsnappositionloading.transform.position;
				Loading.transform.parent = unsnappositionloading.transform;
		}
		
		// Codes: 1 paints Body red, 3 Body yellow, 2 Body1 yellow, 4 Body1 white. Each case
		// refills the timer with the literal 2, not the inspector value.
		if(Timertime < 0){
			if(Excecutewich == 1){
				GameObject body = GameObject.Find("Body");
				body.GetComponent<ColorSet>().red();
				startTimertime = false;
				Timertime = 2f;
			}
			if(Excecutewich == 3){
				GameObject body = GameObject.Find("Body");
				body.GetComponent<ColorSet>().yellow();
				startTimertime = false;
				Timertime = 2f;
			}
			if(Excecutewich == 2){
				GameObject body = GameObject.Find("Body1");
				body.GetComponent<ColorSet>().yellow();
				startTimertime = false;
				Timertime = 2f;
			}
			if(Excecutewich == 4){
				GameObject body = GameObject.Find("Body1");
				body.GetComponent<ColorSet>().white();
				startTimertime = false;
				Timertime = 2f;
			}
			if(Excecutewich == 100){
				Application.LoadLevel(0);
				startTimertime = false;
				Timertime = 2f;
			}
			
		}
		
		if(Startwalking == true){
			// Velocity is reapplied every frame along this object's current forward, so the
			// walking direction follows where it faces.
			WalkingBody.rigidbody.velocity = transform.forward*WalkSpeed;
		}else{
			WalkingBody.rigidbody.velocity = Vector3.zero;
		}
		
	}
	
	void OnTriggerStay(Collider otherr){
			if(otherr.gameObject.name	== "colorbox"){
				Excecutewich = 1;
				startTimertime = true;
					
				}
				
			if(otherr.gameObject.name == "colorbox1"){
				Excecutewich = 3;
				startTimertime = true;
				
			}
			
			if(otherr.gameObject.name == "colorbox2"){
				Excecutewich = 2;
				startTimertime = true;
				
			}
			
			if(otherr.gameObject.name == "colorbox3"){
				Excecutewich = 4;
				startTimertime = true;
				
			}
		}
	void OnTriggerEnter(Collider trigger){
			if(trigger.gameObject.name == "Backtomain"){
				Excecutewich = 100;
				startTimertime = true;
				
			}
			// The material colour is the toggle state: red turns it green and walking on, any
			// other colour turns it red and walking off. Start paints it red while Startwalking
			// begins true, so the body walks from the start and the first entry does not stop it.
			if(trigger.gameObject.name == "WalkingCollider"){
					GameObject torwalk = GameObject.Find("WalkingCollider");
				if(torwalk.renderer.material.color == Color.red){
					torwalk.renderer.material.color = Color.green;
					Startwalking = true;
				}else{
					torwalk.renderer.material.color = Color.red;
					Startwalking = false;
				}
				
			}
		
			
		}
		
		/// <summary>
		/// Leaving any trigger cancels the pending action and refills the timer to 2.
		/// </summary>
		void OnTriggerExit(Collider other){
			startTimertime = false;
			Timertime = 2f;
			Excecutewich =0;
		}
}
