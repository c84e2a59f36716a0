/*
 * Picks up and carries objects. tryPickObject takes the first entry in pickableObjects whose
 * renderer is visible, and holdObject steers it toward a point 1 unit along the camera's centre
 * ray. Holding E or pressing joystick button 0 within 1.7 units of pick grabs or carries the
 * object, and releasing either drops it by restoring gravity.
 */
using UnityEngine;
using System.Collections.Generic;

public class playergun : MonoBehaviour {

	public GameObject playerCam;
	public GameObject pick;
	private Ray playerAim;

	private GameObject objectHeld;
	private bool isObjectHeld;

	public bool pickupbool;

	private float DistancetoPickup;
	
	/// <summary>
	/// Checked in list order; the first one visible to any camera wins.
	/// </summary>
	public List<GameObject> pickableObjects = new List<GameObject>();
	
	// Use this for initialization
	void Start () {
		isObjectHeld = false;
		objectHeld = null;
	}

	// Update is called once per frame
	void Update () {

		DistancetoPickup = Vector3.Distance(transform.position, pick.transform.position);
		// While pickupbool is set, picking and holding run every frame regardless of distance or
		// input.
		if(pickupbool == true){
			if(!isObjectHeld){
				tryPickObject();}
			else {
				holdObject();}
		}

		if(Input.GetKey(KeyCode.E)&&DistancetoPickup<1.7f){
			
			if(!isObjectHeld){
				tryPickObject();}
			else {
				holdObject();}
	}

		if(Input.GetButtonDown("joystickbutton0")&&DistancetoPickup<1.7f){
		
			if(!isObjectHeld){
				tryPickObject();}
			else {
				holdObject();}
		
		}

		if(Input.GetButtonUp("joystickbutton0")&&isObjectHeld) {
			isObjectHeld=false;
			objectHeld.rigidbody.useGravity = true;
		}

		if(Input.GetKeyUp(KeyCode.E)&&isObjectHeld) {
			isObjectHeld=false;
			objectHeld.rigidbody.useGravity = true;
		}
				
	}
	
	private void tryPickObject() {
		
		foreach(GameObject pickable in pickableObjects){
			if(pickable.renderer.isVisible){
				isObjectHeld = true;
				objectHeld = pickable;
				objectHeld.rigidbody.useGravity = false;
				break;
				
			}else{
				}
		}
	}
	
	public void holdObject() {
		
		Ray playerAim=playerCam.camera.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
		
		Vector3 v3Pos = playerCam.transform.position + playerAim.direction * 1f;
		Vector3 oP = objectHeld.transform.position;
		
		// Velocity is proportional to the gap: an object 0.5 units off moves at 5 units/s toward
		// the target, slowing as it closes in.
		objectHeld.rigidbody.velocity = (v3Pos - oP) * 10f;
	}
}
