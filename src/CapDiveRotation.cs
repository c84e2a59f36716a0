using UnityEngine;

public class CapDiveRotation : MonoBehaviour {
	float MinClamp = -60;
	float MaxClamp = 60;

	float yrot = 147.6232f;

	// Use this for initialization
	void Start () {
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, yrot, transform.eulerAngles.z);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void LateUpdate ()
	{ 
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, Mathf.Clamp(Mathf.DeltaAngle(0f, transform.eulerAngles.y), MinClamp, MaxClamp), transform.eulerAngles.z);
	}
}
