/*
 * Shows the help plate with a sound when gMemoryHelpPlateState is 0 and hides it when the state is
 * 2, moving the state to 1 or 3 so each trigger fires once.
 */
using UnityEngine;

public class CS_MemoryhelpPlate : MonoBehaviour 
{
	private AudioSource audio1;
	private Animator anim;

	// Use this for initialization
	void Start () 
	{
		anim = GetComponent <Animator>();

		AudioSource[] tempAudio = GetComponents<AudioSource>();
		audio1 = tempAudio[0];
	}
	
	//---
	void Update () 
	{
		if (CS_MemoryGlobals.gMemoryHelpPlateState == 0 )
		{
			audio1.Play();
			anim.SetTrigger("trigger_show");
			CS_MemoryGlobals.gMemoryHelpPlateState = 1;
		}

		if (CS_MemoryGlobals.gMemoryHelpPlateState == 2 )
		{
			audio1.Play();
			anim.SetTrigger("trigger_hide");
			CS_MemoryGlobals.gMemoryHelpPlateState = 3;
		}
	}//----------

}
