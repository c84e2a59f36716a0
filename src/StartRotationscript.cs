/*
 * Applies the configured Euler angles once, when the object starts.
 */
using UnityEngine;

public class StartRotationscript : MonoBehaviour {
	public float xRot;
	public float zRot;
	public float yRot;

	void Start () {
		transform.eulerAngles = new Vector3(xRot,yRot,zRot);
	}
	
	void Update () {
	
	}
}
