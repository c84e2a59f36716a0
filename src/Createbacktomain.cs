using UnityEngine;

public class Createbacktomain : MonoBehaviour {
	public GameObject BacktoMain;
	// Use this for initialization 
	void Start () {
		if(GameObject.Find("BacktoMainscreen(Clone)") == null){
		Instantiate(BacktoMain);
	
			
	}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
