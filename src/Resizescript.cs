/*
 * Sets the local scale from the three fields every frame, overriding any other scale changes.
 */
using UnityEngine;

public class Resizescript : MonoBehaviour
{
	public float SizeX;
	public float SizeY;
	public float SizeZ;
	
	void Start ()
	{
	}
	
	void Update ()
	{
		transform.localScale = new Vector3(SizeX, SizeY, SizeZ);
	}
}
