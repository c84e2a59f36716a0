/*
 * Cycles this segment's colour code 1–4 (red, white, blue, green) on a joystick button 0 or B
 * press when the player is within 6 units.
 */
using UnityEngine;

public class ColorSet : MonoBehaviour {
public float Wichcolor;
public float distance;
public GameObject Player;
	// Use this for initialization
	void Start () {
	

	
	}
public void Addwichcolor()
{
Wichcolor++;
}
public void yellow()
{
Wichcolor=2;
}
public void red()
{
Wichcolor=1;
}
public void white()
{
Wichcolor=3;
}
	// Update is called once per frame
	void Update () {
distance =Vector3.Distance(transform.position,Player.transform.position);
if(Wichcolor==1)
{
renderer.material.color=Color.red;
}

if(Wichcolor==2)
{
renderer.material.color=Color.white;
}

if(Wichcolor==3)
{
renderer.material.color=Color.blue;
}

if(Wichcolor==4)
{
renderer.material.color=Color.green;
}

// Wraps after the colour checks, so code 5 keeps the previous colour one frame, then becomes red.
if(Wichcolor>4)
{
Wichcolor=1;
}

if(distance<6)
{
if(Input.GetButtonDown("joystickbutton0"))
{
Wichcolor++;
}

if(Input.GetKeyDown("b"))
{
Wichcolor++;
}
}
	}
}
