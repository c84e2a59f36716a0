using UnityEngine;

public class Killovertime : MonoBehaviour {
	public float Killtimer;
	public GameObject Lookat;
	public GameObject paricles;

	// Use this for initialization
	void Start () {
		if(paricles == null){
		}
		else{
			paricles.SetActive(false);
		}
		
		Lookat.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
		Killtimer-=Time.deltaTime;
		if(Killtimer<0){
			Lookat.SetActive(true);
			Destroy(this.gameObject);
		}
	}
}
