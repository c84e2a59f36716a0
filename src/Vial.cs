/*
 * Flashes a child renderer between white and red every 0.7 s until SnaptoPosition is called, after
 * which it stays white. SnaptoPosition and any collision with an object not tagged snapposition
 * both parent the vial to snapposition, copy its position and rotation, and freeze its rigidbody;
 * only SnaptoPosition also stops the flashing.
 */
using UnityEngine;

public class Vial : MonoBehaviour {

	public bool refusethrow;
	public GameObject snapposition;
	public GameObject player;

	public bool startcolorchange=true;

	public GameObject colorchange;
	public Color lerpedColor = Color.white;
	/// <summary>
	/// Half-period of the flash; each expiry flips the colour.
	/// </summary>
	public float timer = 0.7f ;
	private bool ColorStaywhite;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(ColorStaywhite == false){
		timer -= Time.deltaTime;
		}
		// The timer is frozen here, so once pinned white the flashing does not resume.
		if(ColorStaywhite == true){
			startcolorchange = true;
		}
		if(timer <0){
			startcolorchange = !startcolorchange;
			timer = 0.7f;
		}
		if(startcolorchange==true){
			lerpedColor = Color.white;
		}
		if(startcolorchange==false){
			lerpedColor = Color.red;
		}

		colorchange.renderer.material.color = lerpedColor;
}

	public void SnaptoPosition(){
		transform.parent = snapposition.transform;
		transform.position = snapposition.transform.position;
		transform.rotation = snapposition.transform.rotation;
		// Kinematic with gravity off, the vial stays fixed at the snap point.
		rigidbody.isKinematic = true;
		rigidbody.useGravity = false;
		rigidbody.IsSleeping();
		ColorStaywhite = true;
	}
	

	void OnCollisionEnter(Collision theCollision) {
		if(theCollision.gameObject.tag !="snapposition"){
			transform.parent = snapposition.transform;
			transform.position = snapposition.transform.position;
			transform.rotation = snapposition.transform.rotation;
			rigidbody.isKinematic = true;
			rigidbody.useGravity = false;
			rigidbody.IsSleeping();
		}
		}

	void OnCollisionExit(Collision theCollision) {
	}
}
