/*
 * Animates this object from the shared CS_learnGlobal.gClickGreeny value each frame: 0 keeps
 * triggering hide, 1 triggers show once by advancing the value to 2, and 100 triggers retract and
 * resets it to 0.
 */
using UnityEngine;

public class CS_ClickBig : MonoBehaviour 
{
	
	Animator anim;
	
	int pCondition;
	
	void Awake ()
	{
		anim = GetComponent<Animator> ();
	}
	// Use this for initialization
	void Start () 
	{
		pCondition = 0;
		}
	
	// Update is called once per frame
	void Update () 
	{
		if (CS_learnGlobal.gClickGreeny == 0)
		{
			anim.SetTrigger("trigger_hide");
			}
		if (CS_learnGlobal.gClickGreeny == 1) 
		{
			anim.SetTrigger("trigger_show");
			CS_learnGlobal.gClickGreeny = 2;
				} 
				
		if (CS_learnGlobal.gClickGreeny == 100) 
		{
			anim.SetTrigger("trigger_retract");
			CS_learnGlobal.gClickGreeny = 0;
				}     
				}
}
