/*
 * Drives a four-part colour menu for a shoe from trigger contacts on this object. OnTriggerStay
 * reads the touched collider's name. A "PointN" name opens menu N and closes the other three. A
 * "PointN-k" name records part N and colour k and starts a countdown. Each frame, Update slides
 * the menu buttons, shows the shrinking Loading indicator while counting, and once Selectedtimer
 * drops below zero recolours objects by name or reloads scene 0. OnTriggerExit cancels a pending
 * choice, so a selection completes only if contact lasts for the whole countdown.
 */
using UnityEngine;

public class LookatShoescript : MonoBehaviour {
		public GameObject DiveCamera;
		public GameObject BacktoMAIN;
		public GameObject Shoepart1;
		public GameObject Shoepart1_2;
		public GameObject Shoepart1_3;
		public GameObject Shoepart2;
		public GameObject Shoepart2_1;
		public GameObject Shoepart2_2;
		public GameObject Shoepart2_3;
		public GameObject Shoepart2_4;
		public GameObject Shoepart2_5;
		public GameObject Shoepart2_6;
		public GameObject shoe2;
		public GameObject Shoepart3;
		public GameObject Shoepart4;
		public GameObject Shoepart4_1;
		public GameObject snappositionloading;
		public GameObject unsnappositionloading;
		public GameObject Loading;
		/// <summary>
		/// Seconds left before the pending selection is applied; it falls only while Startcounting
		/// is true and is refilled from SelectedtimerStandardtime when a part is recoloured or
		/// contact ends.
		/// </summary>
		public float Selectedtimer;
		/// <summary>
		/// Uniform scale the Loading object gets while idle; shrinksize is taken off every frame
		/// rather than every second, so the shrink rate follows the frame rate: with these defaults
		/// 0.266642 falls to about 0.0026 after 88 frames.
		/// </summary>
		public float Standardsizeloading = 0.266642f;
		public float shrinksize = 0.003f;
		public float SelectedtimerStandardtime;
		public bool Startcounting;
		
		/// <summary>
		/// 0 means nothing pending, 1 to 4 name the shoe part to recolour, and 100 means return to
		/// scene 0; only whole values are assigned, so the float == tests in Update match exactly.
		/// </summary>
		public float WichSelected;
		public Transform target1;
		public Transform target2;
		public Transform target3;
		public Transform target4;
		/// <summary>
		/// Point1Menu1..4 are the four buttons of menu 1, Point1go1..4 their open positions and
		/// Point1goBASE the single spot they all collapse to; menus 2 to 4 follow the same layout.
		/// </summary>
		public Transform Point1Menu1;
		public Transform Point1Menu2;
		public Transform Point1Menu3;
		public Transform Point1Menu4;
		/// <summary>
		/// OnTriggerStay sets at most one of the four pointNActivate flags true at a time, and
		/// "CloseAll" clears them all.
		/// </summary>
		public bool point1Activate;
		public Transform Point1goBASE;
		public Transform Point1go1;
		public Transform Point1go2;
		public Transform Point1go3;
		public Transform Point1go4;
		public Transform Point2Menu1;
		public Transform Point2Menu2;
		public Transform Point2Menu3;
		public Transform Point2Menu4;
		public bool point2Activate;
		public Transform Point2goBASE;
		public Transform Point2go1;
		public Transform Point2go2;
		public Transform Point2go3;
		public Transform Point2go4;
		public Transform Point3Menu1;
		public Transform Point3Menu2;
		public Transform Point3Menu3;
		public Transform Point3Menu4;
		public bool point3Activate;
		public Transform Point3goBASE;
		public Transform Point3go1;
		public Transform Point3go2;
		public Transform Point3go3;
		public Transform Point3go4;
		public Transform Point4Menu1;
		public Transform Point4Menu2;
		public Transform Point4Menu3;
		public Transform Point4Menu4;
		public bool point4Activate;
		public Transform Point4goBASE;
		public Transform Point4go1;
		public Transform Point4go2;
		public Transform Point4go3;
		public Transform Point4go4;
				public float speed;
				/// <summary>
				/// Colour index 1 to 4 for each part, written by OnTriggerStay and read only when
				/// the countdown expires; any other value leaves that part's colour unchanged.
				/// </summary>
				public float Shoepart1color = 1f;
				public float Shoepart2color = 1f;
				public float Shoepart3color = 1f;
				public float Shoepart4color = 1f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
				
			// While counting, the indicator is re-snapped, re-parented and shrunk every frame, so
			// it follows the snap point if that point moves.
			if(Startcounting){
				Selectedtimer -=Time.deltaTime;
				Loading.transform.position = snappositionloading.transform.position;
				// Pitch and yaw come from the snap point, but the indicator keeps its own z angle.
				Loading.transform.eulerAngles = new Vector3(snappositionloading.transform.eulerAngles.x, snappositionloading.transform.eulerAngles.y, Loading.transform.eulerAngles.z);
				Loading.transform.parent = snappositionloading.transform;
				Loading.transform.localScale -= new Vector3(shrinksize,shrinksize,shrinksize);
			}
		
		// Resetting the scale here means each new countdown starts the indicator at full size.
		if(Startcounting == false){
				Loading.transform.position = unsnappositionloading.transform.position;
				Loading.transform.parent = unsnappositionloading.transform;
				Loading.transform.localScale = new Vector3(Standardsizeloading,Standardsizeloading,Standardsizeloading);
			}
			
			// MoveTowards advances at most step units and lands exactly on the target once it is
			// within reach, which is why the exact == tests below succeed. For example, speed 3 at
			// 60 fps gives a step of 0.05 per frame.
			if(point1Activate==true){
				float step = speed * Time.deltaTime;
				Point1Menu1.transform.position = Vector3.MoveTowards(Point1Menu1.transform.position, Point1go1.position, step);
				Point1Menu2.transform.position = Vector3.MoveTowards(Point1Menu2.transform.position, Point1go2.position, step);
				Point1Menu3.transform.position = Vector3.MoveTowards(Point1Menu3.transform.position, Point1go3.position, step);
				Point1Menu4.transform.position = Vector3.MoveTowards(Point1Menu4.transform.position, Point1go4.position, step);
				
					// A button's collider is enabled only after it reaches its open position, so
					// it cannot be triggered while it is still sliding out.
					if(Point1Menu1.transform.position == Point1go1.position){
					Point1Menu1.collider.enabled = true;
					}
					if(Point1Menu2.transform.position == Point1go2.position){
					Point1Menu2.collider.enabled = true;
					}
					
					if(Point1Menu3.transform.position == Point1go3.position){
					Point1Menu3.collider.enabled = true;
					}
					if(Point1Menu4.transform.position == Point1go4.position){
						Point1Menu4.collider.enabled = true;
					}
					
				
			}
			// All four buttons head for the same base point, and their colliders are disabled at
			// once, before they arrive, so a closing menu cannot register a choice.
			if(point1Activate==false){
				float step = speed * Time.deltaTime;
				Point1Menu1.transform.position = Vector3.MoveTowards(Point1Menu1.transform.position, Point1goBASE.position, step);
				Point1Menu2.transform.position = Vector3.MoveTowards(Point1Menu2.transform.position, Point1goBASE.position, step);
				Point1Menu3.transform.position = Vector3.MoveTowards(Point1Menu3.transform.position, Point1goBASE.position, step);
				Point1Menu4.transform.position = Vector3.MoveTowards(Point1Menu4.transform.position, Point1goBASE.position, step);
			
				Point1Menu1.collider.enabled = false;
				Point1Menu2.collider.enabled = false;
				Point1Menu3.collider.enabled = false;
				Point1Menu4.collider.enabled = false;
				
			}
					//Point2
				if(point2Activate==true){
				// Menu 2 uses the same open/close pattern as menu 1.
				float step = speed * Time.deltaTime;
				Point2Menu1.transform.position = Vector3.MoveTowards(Point2Menu1.transform.position, Point2go1.position, step);
				Point2Menu2.transform.position = Vector3.MoveTowards(Point2Menu2.transform.position, Point2go2.position, step);
				Point2Menu3.transform.position = Vector3.MoveTowards(Point2Menu3.transform.position, Point2go3.position, step);
				Point2Menu4.transform.position = Vector3.MoveTowards(Point2Menu4.transform.position, Point2go4.position, step);
				
					if(Point2Menu1.transform.position == Point2go1.position){
					Point2Menu1.collider.enabled = true;
					}
					if(Point2Menu2.transform.position == Point2go2.position){
					Point2Menu2.collider.enabled = true;
					}
					if(Point2Menu3.transform.position == Point2go3.position){
					Point2Menu3.collider.enabled = true;
					}
					if(Point2Menu4.transform.position == Point2go4.position){
						Point2Menu4.collider.enabled = true;
					}
					
				
			}
			if(point2Activate==false){
				float step = speed * Time.deltaTime;
				Point2Menu1.transform.position = Vector3.MoveTowards(Point2Menu1.transform.position, Point2goBASE.position, step);
				Point2Menu2.transform.position = Vector3.MoveTowards(Point2Menu2.transform.position, Point2goBASE.position, step);
				Point2Menu3.transform.position = Vector3.MoveTowards(Point2Menu3.transform.position, Point2goBASE.position, step);
				Point2Menu4.transform.position = Vector3.MoveTowards(Point2Menu4.transform.position, Point2goBASE.position, step);
			
				Point2Menu1.collider.enabled = false;
				Point2Menu2.collider.enabled = false;
				Point2Menu3.collider.enabled = false;
				Point2Menu4.collider.enabled = false;
				
			}
					//POINT 3
			if(point3Activate==true){
				// Menu 3 uses the same open/close pattern.
				float step = speed * Time.deltaTime;
				Point3Menu1.transform.position = Vector3.MoveTowards(Point3Menu1.transform.position, Point3go1.position, step);
				Point3Menu2.transform.position = Vector3.MoveTowards(Point3Menu2.transform.position, Point3go2.position, step);
				Point3Menu3.transform.position = Vector3.MoveTowards(Point3Menu3.transform.position, Point3go3.position, step);
				Point3Menu4.transform.position = Vector3.MoveTowards(Point3Menu4.transform.position, Point3go4.position, step);
				
					if(Point3Menu1.transform.position == Point3go1.position){
					Point3Menu1.collider.enabled = true;
					}
					if(Point3Menu2.transform.position == Point3go2.position){
					Point3Menu2.collider.enabled = true;
					}
					if(Point3Menu3.transform.position == Point3go3.position){
					Point3Menu3.collider.enabled = true;
					}
					if(Point3Menu4.transform.position == Point3go4.position){
						Point3Menu4.collider.enabled = true;
					}
					
				
			}
			if(point3Activate==false){
				float step = speed * Time.deltaTime;
				Point3Menu1.transform.position = Vector3.MoveTowards(Point3Menu1.transform.position, Point3goBASE.position, step);
				Point3Menu2.transform.position = Vector3.MoveTowards(Point3Menu2.transform.position, Point3goBASE.position, step);
				Point3Menu3.transform.position = Vector3.MoveTowards(Point3Menu3.transform.position, Point3goBASE.position, step);
				Point3Menu4.transform.position = Vector3.MoveTowards(Point3Menu4.transform.position, Point3goBASE.position, step);
			
				Point3Menu1.collider.enabled = false;
				Point3Menu2.collider.enabled = false;
				Point3Menu3.collider.enabled = false;
				Point3Menu4.collider.enabled = false;
				
			}
					//POINT 4
			if(point4Activate==true){
				// Menu 4 uses the same open/close pattern.
				float step = speed * Time.deltaTime;
				Point4Menu1.transform.position = Vector3.MoveTowards(Point4Menu1.transform.position, Point4go1.position, step);
				Point4Menu2.transform.position = Vector3.MoveTowards(Point4Menu2.transform.position, Point4go2.position, step);
				Point4Menu3.transform.position = Vector3.MoveTowards(Point4Menu3.transform.position, Point4go3.position, step);
				Point4Menu4.transform.position = Vector3.MoveTowards(Point4Menu4.transform.position, Point4go4.position, step);
				
					if(Point4Menu1.transform.position == Point4go1.position){
					Point4Menu1.collider.enabled = true;
					}
					if(Point4Menu2.transform.position == Point4go2.position){
					Point4Menu2.collider.enabled = true;
					}
					if(Point4Menu3.transform.position == Point4go3.position){
					Point4Menu3.collider.enabled = true;
					}
					if(Point4Menu4.transform.position == Point4go4.position){
						Point4Menu4.collider.enabled = true;
					}
					
				
			}
			if(point4Activate==false){
				float step = speed * Time.deltaTime;
				Point4Menu1.transform.position = Vector3.MoveTowards(Point4Menu1.transform.position, Point4goBASE.position, step);
				Point4Menu2.transform.position = Vector3.MoveTowards(Point4Menu2.transform.position, Point4goBASE.position, step);
				Point4Menu3.transform.position = Vector3.MoveTowards(Point4Menu3.transform.position, Point4goBASE.position, step);
				Point4Menu4.transform.position = Vector3.MoveTowards(Point4Menu4.transform.position, Point4goBASE.position, step);
			
				Point4Menu1.collider.enabled = false;
				Point4Menu2.collider.enabled = false;
				Point4Menu3.collider.enabled = false;
				Point4Menu4.collider.enabled = false;
				
			}	
			
				// This check runs every frame once the timer is negative, but only WichSelected
				// values 1 to 4 and 100 act on it; with 0 nothing happens until OnTriggerExit
				// refills the timer.
				if(Selectedtimer < 0){
					if(WichSelected == 1){
						// The timer and flag are reset before recolouring, so the indicator
						// returns to idle on the next frame.
						Selectedtimer = 	SelectedtimerStandardtime;
						Startcounting = false;
						// Every GameObject in the scene is scanned, and only an exact,
						// case-sensitive name match is recoloured. Any number of objects may share
						// the name, and all of them get the colour.
						GameObject[] allObjects = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
							foreach (GameObject go in allObjects) {
								if(go.name == "shoechange1"){
									// Indexes 1 to 4 map to a fixed table of four opaque colours,
									// and the same table is used for all four parts.
									if(Shoepart1color == 1){
										go.renderer.material.color = new Color(0.31f,0.0f,0.0f,1.0f);
									}
									if(Shoepart1color == 2){
										go.renderer.material.color = new Color(0.04f,0.07f,0.2235f,1.0f);
									}
									if(Shoepart1color == 3){
										go.renderer.material.color = new Color(0.18f,0.274f,0.196f,1.0f);
									}
									if(Shoepart1color == 4){
										go.renderer.material.color = new Color(0.298f,0.29f,0.294f,1.0f);
									}
								}
							}
					}
					// Part 2 is matched by "Shoechange2" with a capital S, unlike the other three
					// names.
					if(WichSelected == 2){
						Selectedtimer = 	SelectedtimerStandardtime;
						Startcounting = false;
						GameObject[] allObjects = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
							foreach (GameObject go in allObjects) {
								if(go.name == "Shoechange2"){
									if(Shoepart2color == 1){
										go.renderer.material.color = new Color(0.31f,0.0f,0.0f,1.0f);
									}
									if(Shoepart2color == 2){
										go.renderer.material.color = new Color(0.04f,0.07f,0.2235f,1.0f);
									}
									if(Shoepart2color == 3){
										go.renderer.material.color = new Color(0.18f,0.274f,0.196f,1.0f);
									}
									if(Shoepart2color == 4){
										go.renderer.material.color = new Color(0.298f,0.29f,0.294f,1.0f);
									}
								}
							}
					}
					// Part 3, same pattern with "shoechange3".
					if(WichSelected == 3){
						Selectedtimer = 	SelectedtimerStandardtime;
						Startcounting = false;
						GameObject[] allObjects = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
							foreach (GameObject go in allObjects) {
								if(go.name == "shoechange3"){
									if(Shoepart3color == 1){
										go.renderer.material.color = new Color(0.31f,0.0f,0.0f,1.0f);
									}
									if(Shoepart3color == 2){
										go.renderer.material.color = new Color(0.04f,0.07f,0.2235f,1.0f);
									}
									if(Shoepart3color == 3){
										go.renderer.material.color = new Color(0.18f,0.274f,0.196f,1.0f);
									}
									if(Shoepart3color == 4){
										go.renderer.material.color = new Color(0.298f,0.29f,0.294f,1.0f);
									}
								}
							}
					}
					// Part 4, same pattern with "shoechange4".
					if(WichSelected == 4){
						Selectedtimer = 	SelectedtimerStandardtime;
						Startcounting = false;
						GameObject[] allObjects = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
							foreach (GameObject go in allObjects) {
								if(go.name == "shoechange4"){
									if(Shoepart4color == 1){
										go.renderer.material.color = new Color(0.31f,0.0f,0.0f,1.0f);
									}
									if(Shoepart4color == 2){
										go.renderer.material.color = new Color(0.04f,0.07f,0.2235f,1.0f);
									}
									if(Shoepart4color == 3){
										go.renderer.material.color = new Color(0.18f,0.274f,0.196f,1.0f);
									}
									if(Shoepart4color == 4){
										go.renderer.material.color = new Color(0.298f,0.29f,0.294f,1.0f);
									}
								}
							}
					}
					
					// The back-to-menu case loads scene index 0 and does not reset the timer or
					// Startcounting.
					if(WichSelected == 100){
						
						Application.LoadLevel(0);
					}
				
				}
			}
		
	/// <summary>
	/// Unity calls this on every physics step while a collider stays inside the trigger. The flags
	/// are set again each step, but Selectedtimer is never reset here, so the countdown keeps
	/// running. After a choice completes, a contact that is still held sets Startcounting again, so
	/// the same colour is reapplied every SelectedtimerStandardtime seconds.
	/// </summary>
	void OnTriggerStay(Collider other){
		
			// Opening one menu closes the other three, which makes them retract and disables their
			// buttons in Update.
			if(other.gameObject.name == "Point1"){
				point1Activate = true;
				point4Activate = false;
				point3Activate = false;
				point2Activate = false;
			}
			// Each "PointN-k" contact stores part N and colour k. For example, "Point2-3" gives
			// WichSelected 2 and Shoepart2color 3, so objects named "Shoechange2" later get colour
			// 3. Touching another button of the same part switches k without restarting the
			// countdown.
			if(other.gameObject.name == "Point1-1"){
				WichSelected=1;
				Shoepart1color =1;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point1-2"){
				WichSelected=1;
				Shoepart1color =2;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point1-3"){
				WichSelected=1;
				Shoepart1color =3;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point1-4"){
				WichSelected=1;
				Shoepart1color =4;
				Startcounting = true;
				
			}
			
			
			if(other.gameObject.name == "Point2"){
				point2Activate = true;
				point4Activate = false;
				point3Activate = false;
				point1Activate = false;
			}
			if(other.gameObject.name == "Point2-1"){
				WichSelected=2;
				Shoepart2color =1;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point2-2"){
				WichSelected=2;
				Shoepart2color =2;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point2-3"){
				WichSelected=2;
				Shoepart2color =3;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point2-4"){
				WichSelected=2;
				Shoepart2color =4;
				Startcounting = true;
				
			}
			
			if(other.gameObject.name == "Point3"){
				point3Activate = true;
				point4Activate = false;
				point2Activate = false;
				point1Activate = false;
			}
			if(other.gameObject.name == "Point3-1"){
				WichSelected=3;
				Shoepart3color =1;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point3-2"){
				WichSelected=3;
				Shoepart3color =2;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point3-3"){
				WichSelected=3;
				Shoepart3color =3;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point3-4"){
				WichSelected=3;
				Shoepart3color =4;
				Startcounting = true;
				
			}
			
			
			if(other.gameObject.name == "Point4"){
				point4Activate = true;
				point3Activate = false;
				point2Activate = false;
				point1Activate = false;
			}
			if(other.gameObject.name == "Point4-1"){
				WichSelected=4;
				Shoepart4color =1;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point4-2"){
				WichSelected=4;
				Shoepart4color =2;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point4-3"){
				WichSelected=4;
				Shoepart4color =3;
				Startcounting = true;
				
			}
			if(other.gameObject.name == "Point4-4"){
				WichSelected=4;
				Shoepart4color =4;
				Startcounting = true;
				
			}
			// Closes every menu without touching any pending selection.
			if(other.gameObject.name == "CloseAll"){
				point3Activate = false;
				point4Activate = false;
				point2Activate = false;
				point1Activate = false;
			}
		
		// This starts the same countdown as a colour choice, and when it expires Update loads
		// scene 0.
		if(other.gameObject.name == "Backtomainmenu"){
			WichSelected = 100;
			Startcounting = true;
		}
			
		}
	
	/// <summary>
	/// Leaving any trigger, including a menu opener, cancels the pending choice and refills the
	/// timer, so the next selection gets the full interval. The menu flags are left alone, so an
	/// open menu stays open.
	/// </summary>
	void OnTriggerExit(Collider other){
		WichSelected = 0;
		Selectedtimer =	SelectedtimerStandardtime;
		Startcounting = false;
	}
}
