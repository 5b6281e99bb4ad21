/*
 * Fourth and last counting sprite of 4, revealed with a sound one second after gCountNumber
 * reaches 4 while gNumber is 4, and hidden when the count returns to 0.
 */
using UnityEngine;

public class CS_S4L4 : MonoBehaviour 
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
		if(CS_GlobalMatchGame.gNumber == 4 && CS_GlobalMatchGame.gCountNumber == 4 && pCondition == 0 )
		{
			Invoke("count",1);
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

		// When gNumber is still 4, the count ends at 100 and gSaucerState becomes 10; otherwise
		// the count moves on to 5.
		if(CS_GlobalMatchGame.gNumber == 4 )
		{
			pCondition = 0;
			CS_GlobalMatchGame.gCountNumber = 100;
			CS_GlobalMatchGame.gSaucerState = 10;
		}
		else
		{
			CS_GlobalMatchGame.gCountNumber = 5;
		}

	}

}
