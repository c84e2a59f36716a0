/*
 * Selects a menu entry by gaze. When this object collides with one of six named buttons,
 * OnCollisionEnter stores its number in WichSelected and starts a 2.5 second countdown, during
 * which Update shrinks a Loading indicator parented to a snap point. Leaving the button through
 * OnCollisionExit or OnTriggerExit clears the selection, rearms the timer and restores the
 * button's scale. When the countdown expires, Update sets the level on the Menuscript of the
 * object named "BacktoMainscreen(Clone)" and loads scene 3.
 */
using UnityEngine;

public class LookatCollider : MonoBehaviour {

	public float Selectedtimer =2.5f; 
	public bool Startcounting;
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject button5;
	public GameObject button6;
	
	/// <summary>
	/// 0 means nothing selected; 1 to 6 map to level2() through level7() on Menuscript.
	/// </summary>
	public float WichSelected;

	public float Standardsizeloading = 0.266642f;
	/// <summary>
	/// Subtracted from each scale axis every frame, so the shrink depends on frame rate: at 60 fps
	/// the 2.5 s hold is about 150 frames, taking about 0.45 off each axis.
	/// </summary>
	public float shrinksize =0.003f;
	public GameObject snappositionloading;
	public GameObject unsnappositionloading;
	public GameObject Loading;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Startcounting==true){
			Selectedtimer-=Time.deltaTime;
			Loading.transform.position = snappositionloading.transform.position;
			// Copies only the snap point's x and y angles, keeping the indicator's own z angle.
			Loading.transform.eulerAngles = new Vector3(snappositionloading.transform.eulerAngles.x, snappositionloading.transform.eulerAngles.y, Loading.transform.eulerAngles.z);
			Loading.transform.parent = snappositionloading.transform;
			Loading.transform.localScale-= new Vector3(shrinksize ,shrinksize,shrinksize);
		}
		// While idle, the indicator is snapped back and reset to full size every frame, so any
		// shrink is undone as soon as counting stops.
		if(Startcounting==false){
			Loading.transform.position = unsnappositionloading.transform.position;
			Loading.transform.parent = unsnappositionloading.transform;
			Loading.transform.localScale = new Vector3(Standardsizeloading, Standardsizeloading, Standardsizeloading);
		}

		if(Selectedtimer<0){
			if(WichSelected==1){
		// The menu object is found by its clone name and must exist in this scene; Menuscript
		// keeps its object across loads with DontDestroyOnLoad.
		GameObject menu =GameObject.Find("BacktoMainscreen(Clone)");
				menu.GetComponent<Menuscript>().level2();
				Application.LoadLevel(3);
			}

			if(WichSelected==2){
				GameObject menu =GameObject.Find("BacktoMainscreen(Clone)");
				menu.GetComponent<Menuscript>().level3();
				Application.LoadLevel(3);
			}

			if(WichSelected==3){
				GameObject menu =GameObject.Find("BacktoMainscreen(Clone)");
				menu.GetComponent<Menuscript>().level4();
				Application.LoadLevel(3);
			}

			if(WichSelected==4){
				GameObject menu =GameObject.Find("BacktoMainscreen(Clone)");
				menu.GetComponent<Menuscript>().level5();
				Application.LoadLevel(3);
			}
			if(WichSelected==5){
				GameObject menu =GameObject.Find("BacktoMainscreen(Clone)");
				menu.GetComponent<Menuscript>().level6();
				Application.LoadLevel(3);
			}
			if(WichSelected==6){
				GameObject menu =GameObject.Find("BacktoMainscreen(Clone)");
				menu.GetComponent<Menuscript>().level7();
				Application.LoadLevel(3);
			}
			}

	}
	
void OnCollisionEnter(Collision col){

		
		
		// Each button name sets its own WichSelected value and enlarges its button from 0.3 to
		// 0.35 as feedback.
		if (col.gameObject.name == "BCarshowroom"){
			WichSelected=1;
			Startcounting=true;	
			button1.transform.localScale = new Vector3(0.35f,0.35f,0.35f);

		}
		if (col.gameObject.name == "BFactory"){
			WichSelected=2;
			Startcounting=true;
			button2.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
		}
		if (col.gameObject.name == "BFactory1"){
			WichSelected=3;
			Startcounting=true;
			button3.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
		}
		if (col.gameObject.name == "Shoes"){
			WichSelected=4;
			Startcounting=true;
			button4.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
		}
		if (col.gameObject.name == "Instructions"){
			WichSelected=5;
			Startcounting=true;
			button5.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
		}
		if (col.gameObject.name == "Config"){
			WichSelected=6;
			Startcounting=true;
			button6.transform.localScale = new Vector3(0.35f,0.35f,0.35f);
		}

	}


	/// <summary>
	/// Collision exits are passed to the trigger handler, so both kinds of contact reset the same
	/// way.
	/// </summary>
	void OnCollisionExit(Collision col){
		OnTriggerExit(col.collider);
	}

	/// <summary>
	/// Leaving any of the six buttons clears the selection, rearms the 2.5 s timer and restores
	/// scale 0.3; other names leave state unchanged.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(other.gameObject.name =="BFactory"){
			WichSelected=0;
			Selectedtimer = 2.5f;
			Startcounting=false;
			other.gameObject.transform.localScale = new Vector3(0.3f, 0.3f ,0.3f);
		}
			
		if(other.gameObject.name =="BCarshowroom"){
			WichSelected=0;
			Startcounting=false;
			Selectedtimer = 2.5f;
			other.gameObject.transform.localScale = new Vector3(0.3f, 0.3f ,0.3f);
		}
	       
		if(other.gameObject.name =="BFactory1"){
		WichSelected=0;
		Startcounting=false;
		Selectedtimer = 2.5f;
		other.gameObject.transform.localScale = new Vector3(0.3f, 0.3f ,0.3f);}
		
		if(other.gameObject.name =="Shoes"){
			WichSelected=0;
			Startcounting=false;
			Selectedtimer = 2.5f;
			other.gameObject.transform.localScale = new Vector3(0.3f, 0.3f ,0.3f);
		}
		
		if(other.gameObject.name =="Instructions"){
			WichSelected=0;
			Startcounting=false;
			Selectedtimer = 2.5f;
			other.gameObject.transform.localScale = new Vector3(0.3f, 0.3f ,0.3f);
		}
		
		if(other.gameObject.name =="Config"){
			WichSelected=0;
			Startcounting=false;
			Selectedtimer = 2.5f;
			other.gameObject.transform.localScale = new Vector3(0.3f, 0.3f ,0.3f);
		}
		
		}
	
}
