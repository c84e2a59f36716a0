/*
 * Spins the object each frame at rotation degrees per second, about its local up axis when
 * otherrotate is set and about its local forward axis otherwise.
 */
using UnityEngine;

public class Rotateplate : MonoBehaviour
{
	public bool otherrotate;

	public float rotation = 2.0f;

	void Start ()
	{
	}
	
	void Update ()
	{
		if (otherrotate == true) {
			transform.Rotate (Vector3.up * Time.deltaTime * rotation);
			}
		else {
			transform.Rotate (Vector3.forward * Time.deltaTime * rotation);
		}
	}
}
