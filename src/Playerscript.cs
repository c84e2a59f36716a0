/*
 * Moves this object each frame toward one of five waypoints, but only in levels 2 and 5 (at speed)
 * and level 4 (at speedforHazzard). Greet reads wichtarget to pick the target, and for values 1
 * and 2 it also switches the point markers.
 */
using UnityEngine;

public class Playerscript : MonoBehaviour
{
	public Transform waypoint1;
	public Transform waypoint2;
	public Transform waypoint3;
	public Transform waypoint4;
	public Transform waypoint5;
	public float speed = 0.0f;
	public float speedforHazzard = 0.0f;
	public int wichtarget;
	public GameObject diveCamera;
	
	public Transform target;
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	
	
	void Start ()
	{
		
		
	}
	
	/// <summary>
	/// Values 6 to 9 map back onto waypoints 1 to 4, and 5 maps to waypoint 5. Any other value
	/// prints "Incorrect." and keeps the previous target.
	/// </summary>
	void Greet ()
	{
		//switch voor de dingen die we wouden
		switch (wichtarget) {
		case 9:
			target = waypoint4;
			break;
		case 8:
			target = waypoint3;
			break;
		case 7:
			target = waypoint2;
			break;
		case 6:
			target = waypoint1;
			break;
		case 5:
			target = waypoint5;
			break;
		case 4:
			target = waypoint4;
			break;
		case 3:
			target = waypoint3;
			break;
		case 2:
			target = waypoint2;
			point1.SetActive(false);
			// MoveTowards never overshoots, so the position ends exactly on the waypoint and this
			// check turns true once it arrives.
			if (transform.position == waypoint2.transform.position){
				point2.SetActive(true);
			}
			break;
		case 1:
			target = waypoint1;
			if (transform.position == waypoint1.transform.position){
				point1.SetActive(true);
			}
			point2.SetActive(false);
			break;

			
		default:
			print ("Incorrect.");
			break;
		}
	}
	
	void Update ()
	{
		if (Application.loadedLevel == 2) {
			Greet ();
			
			// With speed 2 and a frame of 0.02 seconds, the step is 0.04 units.
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target.position, step);	
		}
		
		if (Application.loadedLevel == 5) {
			Greet ();
			
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target.position, step);
		}
		
		if (Application.loadedLevel == 4) {
			Greet ();
			
			float step = speedforHazzard * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target.position, step);	
		}
	}
}
