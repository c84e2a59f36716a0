/*
 * Shows a countdown on the Guitext object's GUIText while this object is in contact with an object
 * named "Desk", and blanks it otherwise. Touching the desk restarts the count at 4 seconds and
 * leaving resets it; the object is kept across scene loads.
 */
using UnityEngine;
using UnityEngine.Sprites;

public class OptionHUD : MonoBehaviour
{
	public GameObject Guitext;
	public bool Startcounting;
	public bool Parsetoguitext;
	public float Selectedtimer = 4f;

	void Start ()
	{
		DontDestroyOnLoad (transform.gameObject);
	}

	void Update ()
	{
		print (Selectedtimer);

		if (Startcounting == true) {
			Selectedtimer -= Time.deltaTime;
		}

		if (Parsetoguitext == true) {
			// Format "f1" keeps one decimal, so 3.46 shows as 3.5; the value keeps dropping below
			// zero while contact lasts.
			Guitext.guiText.text = Selectedtimer.ToString("f1");
		}
			else if (Parsetoguitext == false) {
				Guitext.guiText.text = " ";
			}
	}
	void OnCollisionEnter (Collision col)
	{
			if (col.gameObject.name == "Desk") {
				Parsetoguitext = true;
				Startcounting = true;
			Selectedtimer = 4f;
			}
	}
	
	void OnCollisionExit (Collision col)
	{
		// Passes the contact's collider on so that both kinds of exit reset the same way.
		OnTriggerExit (col.collider);
	}

	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.name == "Desk") {
			Parsetoguitext = false;
			Startcounting = false;
			Selectedtimer = 4f;
		}
	}
}
