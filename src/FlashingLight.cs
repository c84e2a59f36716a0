/*
 * Blinks two light objects while Canactivated is true, toggling them every Howmuchtime seconds,
 * and after Cancelflashing seconds stops the blinking and audio, setting Cancelflashing to 7 for
 * the next run.
 */
using UnityEngine;

public class FlashingLight : MonoBehaviour {

public float Howmuchtime;
public float  Flashtime;
public GameObject flaslights;
public GameObject flaslights1;
private bool activated;
public bool Canactivated;
public bool Startflashing;
public float Cancelflashing;
	// Use this for initialization
	void Start () {
	Flashtime=Howmuchtime;
	
	}
	
	// Update is called once per frame
	void Update () {

	if(Startflashing==true)
	{
	Cancelflashing-=Time.deltaTime;
	}
	
	if(Startflashing==false)
	{
	activated=false;
	}
	
	if(Cancelflashing<0)
	{
	
	Canactivated=false;
	Startflashing=false;
	Cancelflashing=7;
	audio.Stop();
	}
	
	
	if(Canactivated==true)
	{
	Flashtime-=Time.deltaTime;
	Startflashing=true;
	}


	// Toggles only while Canactivated holds; for example, with Howmuchtime 0.5 the lights are on
	// 0.5 s and off 0.5 s.
	if(Flashtime<0)
	{
	Flashtime=Howmuchtime;
		if(Canactivated==true)
		{	
			if(activated==true)
			{
			activated=false;
			}
			else
			{
			activated=true;
			}
		}
	}

	if(activated==true)
	{
	flaslights.SetActive(true);
	flaslights1.SetActive(true);
	}

	if(activated==false)
	{
	flaslights.SetActive(false);
	flaslights1.SetActive(false);
	}
	}
}
