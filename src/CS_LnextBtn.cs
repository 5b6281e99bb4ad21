/*
 * Next-lesson button: hovering plays its sound and fires the Animator enter trigger, leaving stops
 * the sound and restores idle, and clicking clears spawned lesson objects and advances gLearnId.
 */
using UnityEngine;

public class CS_LnextBtn : MonoBehaviour 
{
	private AudioSource audio1;
	private Animator anim;

	void Awake()
	{
		anim = GetComponent <Animator>();
	}



	// Use this for initialization
	void Start () {
		AudioSource[] tempAudio = GetComponents<AudioSource>();
		audio1 = tempAudio[0];
	}
	
	//Update is called once per frame
	void Update () 
	{
	
	}


	//---
	void OnMouseEnter()
	{
		audio1.Play();
		anim.SetTrigger("trigger_enter");
	}

	//---
	void OnMouseExit()
	{
		audio1.Stop();
		anim.SetTrigger("trigger_idle");
	}

	//---
	void OnMouseDown()
	{
		GameObject[] objectList =  GameObject.FindGameObjectsWithTag("Rubbish");

		foreach (GameObject tempGO in  objectList)
		{
			Destroy(tempGO) ;
		}

		CS_learnGlobal.gStartLnumber = 0;
		CS_learnGlobal.gClickGreeny = 100;


		// Wraps around at 10: lesson 10 goes back to 1, while lesson 3 becomes 4.
		if(CS_learnGlobal.gLearnId < 10)
		{
			CS_learnGlobal.gLearnId++;
		}
		else 
		{
			CS_learnGlobal.gLearnId = 1;
		}



	}
}
