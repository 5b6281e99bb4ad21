/*
 * Hidden sprite for the second count of 2: once gNumber is 2 and gCountNumber is 2, it shows with
 * a sound a second later; a count of 0 hides it again.
 */
using UnityEngine;

public class CS_S2L2 : MonoBehaviour 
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
		if(CS_GlobalMatchGame.gNumber == 2 &&  CS_GlobalMatchGame.gCountNumber == 2 && pCondition == 0 )
		{
			Invoke("count",1);
			pCondition = 1;
		}


		//----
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

		// Ending the count: 100 matches no sprite and gSaucerState becomes 10; the else branch
		// runs only if gNumber changed during the one-second wait.
		if(CS_GlobalMatchGame.gNumber == 2 )
		{
			pCondition = 0;
			CS_GlobalMatchGame.gCountNumber = 100;
			CS_GlobalMatchGame.gSaucerState = 10;
		}
		else
		{
			CS_GlobalMatchGame.gCountNumber = 3;
		}
			
	}

}
