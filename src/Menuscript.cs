/*
 * Routes between levels and keeps its object across scene loads. On the first start, PlayerPrefs
 * key "Instruct" reads 0, becomes 1, then is stored as 2 while scene 6 loads; later starts read 2
 * and skip that load. LookatCollider calls the level methods to set CurrentLevel, and while the
 * scene named Loadscene is active, Update loads that level's scene. Pressing C returns to scene 0
 * with level 1.
 */
using UnityEngine;

public class Menuscript : MonoBehaviour {
	public float CurrentLevel;
	public float HasseenInstructions;

	// Use this for initialization
	void Start () {
		HasseenInstructions = PlayerPrefs.GetFloat("Instruct");
		if(HasseenInstructions==0){
			PlayerPrefs.SetFloat("Instruct", 1);
			HasseenInstructions = PlayerPrefs.GetFloat("Instruct");

		}
		CurrentLevel = 1;
		DontDestroyOnLoad(transform.gameObject);
		if(HasseenInstructions == 1){
			PlayerPrefs.SetFloat("Instruct", 2);
		Application.LoadLevel(6);
	}
}
	public void level1(){
		CurrentLevel=1;
	}
	
	public void level2(){
		CurrentLevel=2;
	}
	
	public void level3(){
		CurrentLevel=3;
	}
	
	public void level4(){
		CurrentLevel=4;
	}
	
	public void level5(){
		CurrentLevel=5;
	}
	public void level6(){
		CurrentLevel=6;
	}
	public void level7(){
		CurrentLevel=7;
	}
	


	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName =="Loadscene"){
			// Level 1 has no branch, so Loadscene with CurrentLevel 1 loads nothing.
			if(CurrentLevel==2){
				Application.LoadLevel(1);
			}
			if(CurrentLevel==3){
				Application.LoadLevel(2);
			}
			if(CurrentLevel==4){
				Application.LoadLevel(4);
			}

			if(CurrentLevel==5){
				Application.LoadLevel(5);
			}
			if(CurrentLevel==6){
				Application.LoadLevel(6);
			}
			if(CurrentLevel==7){
				Application.LoadLevel(7);
			}
		}

		if(Input.GetKeyDown("c")){
			level1();
			Application.LoadLevel(0);
			CurrentLevel =1;
		}
	}

}
