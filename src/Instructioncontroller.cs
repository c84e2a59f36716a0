/*
 * Runs a three-step tutorial in which OnCollisionEnter counts hits and Update moves
 * partinstruction from 1 to 3, swapping instruction panels and scene objects at each step. Step 1
 * ends on the second hit. Step 2 ends on one hit plus a 1.5 second hold. Any hit in step 3 starts
 * two countdowns, which destroy Vube after 1 second and load scene 0 after 3.
 */
using UnityEngine;

public class Instructioncontroller : MonoBehaviour {
	
	private float DestroyfootholdTimer=1f;
	private float TimerendLevel=3f;

	/// <summary>
	/// Once step 2 has a hit, this drains while Bube sits at snapPos; after it expires, Update adds
	/// a hit itself, which ends the step in the same frame.
	/// </summary>
	private float MainScreenTimer=1.5f;


	public GameObject GUI1;
	public GameObject GUI2;
	public GameObject GUI3;
	public GameObject GUI4;
	public GameObject Dube2;
	public GameObject snapPos;
	public GameObject snapPos1;
	public GameObject Vube;
	public GameObject Bube;

	private bool StartTimer;
	private bool StoplevelBool;

	/// <summary>
	/// Reset to 0 at each step change so every step counts from scratch.
	/// </summary>
	private float Hitcounter;

	private float partinstruction =1; 

	// Use this for initialization
	void Start () {
		GUI1.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		if(StartTimer){
			DestroyfootholdTimer -= Time.deltaTime;
		}
		if(DestroyfootholdTimer<0){
			Destroy(Vube);
		}
		if(StoplevelBool){
			TimerendLevel -= Time.deltaTime;
		}
		if(TimerendLevel <0){
			Application.LoadLevel(0);
		}
		if(partinstruction == 1& Hitcounter >1){

			GUI1.SetActive(false);
			GameObject[] targets;
			targets = GameObject.FindGameObjectsWithTag("CUBEKIL");
			for(int i = 0; i < targets.Length; i++)
			    Destroy(targets[i]);

			GUI2.SetActive(true);
			Dube2.SetActive(true);
			Hitcounter =0;
			transform.localScale = new Vector3(1f,0.15f,1.74f);
			partinstruction =2;

		}

		if(partinstruction == 2){
			if(Hitcounter >0){
			Bube.SetActive(true);
			Bube.transform.position = snapPos.transform.position;
				MainScreenTimer -=Time.deltaTime;
				if(MainScreenTimer<0){
					Bube.SetActive(false);
					Hitcounter++;
				}
		}
			if(Hitcounter >1){
				Destroy(Dube2);
				GUI2.SetActive(false);
				GUI3.SetActive(true);
				Vube.SetActive(true);
				Hitcounter = 0;
				partinstruction = 3;
			}
		}
		if(partinstruction == 3){
			if(Hitcounter >0){
			// Both flags stay set, so the Vube and scene countdowns keep running until the scene
			// loads.
			StartTimer =true;
			GUI3.SetActive(false);
			GUI4.SetActive(true);
			Bube.SetActive(true);
			StoplevelBool=true;

			Bube.transform.position = snapPos1.transform.position;
}
		

		}
		
		}


	void OnCollisionEnter(Collision col){
		if(col.gameObject.name == "Cube"){
			audio.Play();
			Hitcounter++;
			// Tinting and disabling the collider lets each Cube count once; Vube keeps its
			// collider and can add hits repeatedly.
			col.gameObject.renderer.material.color = Color.red;
			col.gameObject.collider.enabled = false;
		}

		if(col.gameObject.name == "Mainscreen"){
			audio.Play();
			Hitcounter++;
			col.gameObject.collider.enabled = false;

		}
		if(col.gameObject.name == "Vube"){
			audio.Play();
			Hitcounter++;
			col.gameObject.renderer.material.color = Color.green;
		}
		}
	}
