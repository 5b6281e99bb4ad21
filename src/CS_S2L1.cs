/*
 * Hidden sprite for the first count of 2: when gNumber is 2 and gCountNumber is 1, it appears with
 * a sound one second later and passes the count on to 2.
 */
using UnityEngine;

public class CS_S2L1 : MonoBehaviour 
{
	private SpriteRenderer sr;
	private AudioSource audio1;


	private int pCondition;


	// Use this for initialization
	void Start () 
	{
		sr = GetComponent <SpriteRenderer>();
		sr.enabled = false;

		AudioSource[] tempAudio = GetComponents<AudioSource>();
		audio1 = tempAudio[0];

		pCondition = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{

		//---
		if(CS_GlobalMatchGame.gNumber == 2 && CS_GlobalMatchGame.gCountNumber == 1 && pCondition == 0)
		{
			Invoke("count",1);
			// Stops Invoke from being queued again on every frame.
			pCondition = 1;
		}

		//---
		if(CS_GlobalMatchGame.gCountNumber == 0 )
		{
			CancelInvoke("count");
			sr.enabled = false;
			pCondition = 0;
		}
	}//----------

	//---
	void count()
	{
		audio1.Play();
		sr.enabled = true;
		CS_GlobalMatchGame.gCountNumber = 2;
	}
}
