/*
 * Toggles a spin about the local forward axis when N is pressed while Player is within 5 units.
 * The spin continues after the player moves away.
 */
using UnityEngine;

public class Rotatescript : MonoBehaviour
{
	public float Distancetoplate;
	public GameObject Player;
	public bool rotateplate;
	public float rotation = 2.0f;

	void Start ()
	{
	}
	
	void Update ()
	{
		Distancetoplate = Vector3.Distance (transform.position, Player.transform.position);
		if (Distancetoplate < 5 && Input.GetKeyDown ("n")) {
			rotateplate = !rotateplate;
		}
		if (rotateplate == true) {
			transform.Rotate (Vector3.forward * Time.deltaTime * rotation);
		}
	}
}
