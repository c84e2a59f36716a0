/*
 * Turns this object toward target after other updates have run, either smoothly or by snapping so
 * it faces away.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At CS")]
public class SmoothLookAt : MonoBehaviour {

	public Transform target;

	public float damping = 6.0f;
	public bool smooth = true;

	public float minDistance = 10;
	
	public string property = string.Empty;

	float alpha = 1.0f;

	Color color;

	public bool TargetRotationReached { get; set; }

	Transform _myTransform;
	
	void Awake() {
		_myTransform = transform;

	}

	void Start () {
	}


	void Update() {
	}

	bool returnView = false;

	void LateUpdate () {
			
		if (target) {
			// Slerp by deltaTime times damping covers that fraction of the remaining angle, e.g. 6
			// × 0.016 ≈ 0.1 per frame; being within 1 degree counts as reached.
			if (smooth && returnView == false) {
				Quaternion rotation = Quaternion.LookRotation(target.position - _myTransform.position);
				_myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, rotation, Time.deltaTime * damping);
				if(Quaternion.Angle(_myTransform.rotation, rotation) < 1f) {
					TargetRotationReached = true;
				} else {
					TargetRotationReached = false;
				}
			}
			else {

				// Points the back axis at target, and eases alpha toward 0 inside minDistance and
				// toward 1 beyond it.
				_myTransform.rotation = Quaternion.FromToRotation(-Vector3.forward , (target.position - _myTransform.position).normalized);
				
				float d = Vector3.Distance(target.position, _myTransform.position);
				if (d < minDistance) {
					alpha = Mathf.Lerp(alpha, 0, Time.deltaTime * 2f);
				}
				else { 
					alpha = Mathf.Lerp(alpha, 1, Time.deltaTime * 2f);
				}
			}

		}
	}

	/// <summary>
	/// One-way switch: nothing shown sets returnView back to false.
	/// </summary>
	public void ReturnView(){
		returnView = true;
	}
}
