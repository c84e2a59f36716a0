using UnityEngine;

public class Menusbuttonfactory : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseOver(){
		if(Input.GetMouseButton(0)){
			Debug.Log("factory");
			Application.LoadLevel(2);
		}
	}
}
