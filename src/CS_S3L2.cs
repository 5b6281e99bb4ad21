/*
 * Second counting sprite of 3: gNumber 3 with gCountNumber 2 makes it show with a sound a second
 * later and advance the count to 3.
 */
using UnityEngine;

public class CS_S3L2 : MonoBehaviour 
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
		if(CS_GlobalMatchGame.gNumber == 3 && CS_GlobalMatchGame.gCountNumber == 2 && pCondition == 0)
		{
			Invoke("count",1);
			// pCondition stays 1 after count runs, so the sprite fires once until gCountNumber
			// goes back to 0.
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
		CS_GlobalMatchGame.gCountNumber = 3;
	}
}
