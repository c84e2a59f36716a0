using UnityEngine;

public class SceneManager : MonoBehaviour 
{
	// OPen scene by using scene name
	public static void OpenScene(string sceneToLoad)
	{
		Application.LoadLevel(sceneToLoad);
	}
}
