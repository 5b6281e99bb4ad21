/*
 * Drives lesson 9 of the learning screen as a step sequence. When lesson 9 is active and
 * CS_learnGlobal.gClickGreeny is 0, the object moves to its parent's origin, plays both clips and
 * spawns the big green number. It then spawns the nine Dl prefabs one at a time as gStartLnumber
 * climbs from 1 to 9. Each spawn schedules addNumber a second later, which raises gStartLnumber
 * and unlocks the next step on a later frame. Switching to lesson 8 or 10 parks the object at
 * local x 20 and rewinds pCondition so the sequence can play again.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CS_Learn9 : MonoBehaviour {
 
	public Transform bigGsp;
	public GameObject  BigGreenNumber;


	public Transform L1sp;
	public GameObject  Dl1;

	public Transform L2sp;
	public GameObject  Dl2;

	public Transform L3sp;
	public GameObject  Dl3;

	public Transform L4sp;
	public GameObject  Dl4;

	public Transform L5sp;
	public GameObject  Dl5;

	public Transform L6sp;
	public GameObject  Dl6;

	public Transform L7sp;
	public GameObject  Dl7;

	public Transform L8sp;
	public GameObject  Dl8;

	public Transform L9sp;
	public GameObject  Dl9;



	private AudioSource audioComeIn;
	private AudioSource audioSayNumber;
	/// <summary>
	/// Step of the sequence: 0 is idle, 1 means the intro has played, 2 to 10 wait for
	/// gStartLnumber to reach 1 to 9, and 500 is finished, a value no branch matches.
	/// </summary>
	private int pCondition;

	// Use this for initialization
	void Start () 
	{
		// Requires at least two AudioSource components on this object; index 0 is the arrival
		// sound replayed for every spawn, and index 1 is played only with the intro.
		AudioSource[] tempAudio = GetComponents<AudioSource>();
		audioComeIn = tempAudio[0];
		audioSayNumber = tempAudio[1];

		pCondition = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		//---
		if( CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 9 ) 
		{
			Vector3 tempPos = new Vector3 (0.0f, 0.0f, 0.0f);
			transform.localPosition = tempPos;

			if(pCondition == 0)
			{
				audioComeIn.Play();
				audioSayNumber.Play();

				// Setting gClickGreeny to 1 stops this block from being entered on later frames.
				CS_learnGlobal.gClickGreeny = 1;
				pCondition = 1;
			}
		}

		//---
		if( CS_learnGlobal.gLearnId == 8 || CS_learnGlobal.gLearnId == 10) 
		{
			// Only the neighbouring lessons 8 and 10 move this object aside and reset the step; on
			// any other lesson it keeps its position and pCondition.
			Vector3 tempPos = new Vector3 (20.0f, 0.0f, 0.0f);
			transform.localPosition = tempPos;

			pCondition = 0;
		}
	

		//----
		if(pCondition == 1)
		{
			//add Big Green Number
			GameObject obj1= Instantiate(BigGreenNumber,new Vector3(bigGsp.transform.position.x,bigGsp.transform.position.y,bigGsp.transform.position.z),transform.rotation);
			// pCondition 2 is tested in the same frame just below, so if gStartLnumber is already
			// 1, Dl1 appears together with the big number.
			pCondition = 2;
		}

		if(pCondition == 2 && CS_learnGlobal.gStartLnumber == 1)
		{
			audioComeIn.Play();

			GameObject obj2= Instantiate(Dl1,new Vector3(L1sp.transform.position.x,L1sp.transform.position.y,L1sp.transform.position.z),transform.rotation);
			// Example: gStartLnumber 1 spawns Dl1 now; addNumber makes it 2 about one second
			// later, the next branch spawns Dl2, and so on, so Dl9 appears about eight seconds
			// after Dl1.
			Invoke("addNumber",1);

			pCondition = 3;
		}

		if(pCondition == 3 && CS_learnGlobal.gStartLnumber == 2)
		{
			audioComeIn.Play();

			GameObject obj2= Instantiate(Dl2,new Vector3(L2sp.transform.position.x,L2sp.transform.position.y,L2sp.transform.position.z),transform.rotation);
			Invoke("addNumber",1);

			pCondition = 4;
		}

		if(pCondition == 4 && CS_learnGlobal.gStartLnumber == 3)
		{
			audioComeIn.Play();

			GameObject obj2= Instantiate(Dl3,new Vector3(L3sp.transform.position.x,L3sp.transform.position.y,L3sp.transform.position.z),transform.rotation);
			Invoke("addNumber",1);

			pCondition = 5;
		}

		if(pCondition == 5 && CS_learnGlobal.gStartLnumber == 4)
		{
			audioComeIn.Play();

			GameObject obj2= Instantiate(Dl4,new Vector3(L4sp.transform.position.x,L4sp.transform.position.y,L4sp.transform.position.z),transform.rotation);
			Invoke("addNumber",1);

			pCondition = 6;
		}

		if(pCondition == 6 && CS_learnGlobal.gStartLnumber == 5)
		{
			audioComeIn.Play();

			GameObject obj2= Instantiate(Dl5,new Vector3(L5sp.transform.position.x,L5sp.transform.position.y,L5sp.transform.position.z),transform.rotation);
			Invoke("addNumber",1);

			pCondition = 7;
		}

		if(pCondition == 7 && CS_learnGlobal.gStartLnumber == 6)
		{
			audioComeIn.Play();

			GameObject obj2= Instantiate(Dl6,new Vector3(L6sp.transform.position.x,L6sp.transform.position.y,L6sp.transform.position.z),transform.rotation);
			Invoke("addNumber",1);

			pCondition = 8;
		}

		if(pCondition == 8 && CS_learnGlobal.gStartLnumber == 7)
		{
			audioComeIn.Play();

			GameObject obj2= Instantiate(Dl7,new Vector3(L7sp.transform.position.x,L7sp.transform.position.y,L7sp.transform.position.z),transform.rotation);
			Invoke("addNumber",1);

			pCondition = 9;
		}

		if(pCondition == 9 && CS_learnGlobal.gStartLnumber == 8)
		{
			audioComeIn.Play();

			GameObject obj2= Instantiate(Dl8,new Vector3(L8sp.transform.position.x,L8sp.transform.position.y,L8sp.transform.position.z),transform.rotation);
			Invoke("addNumber",1);

			pCondition = 10;
		}

		if(pCondition == 10 && CS_learnGlobal.gStartLnumber == 9)
		{
			audioComeIn.Play();

			// The last step schedules no addNumber, so gStartLnumber stays at 9 and pCondition 500
			// ends the sequence.
			GameObject obj2= Instantiate(Dl9,new Vector3(L9sp.transform.position.x,L9sp.transform.position.y,L9sp.transform.position.z),transform.rotation);

			pCondition = 500;

		}

	}//----------

	//---
	void addNumber () 
	{
		CS_learnGlobal.gStartLnumber++;
	}

}
