/*
 * Starts a match-game round once CS_GlobalMatchGame.gGameState becomes 1. It shuffles the three
 * slot objects and draws the target number. It then moves the state to 2, so the setup runs once
 * per round, and sets the three gA states to 1.
 */
using UnityEngine;

public class CS_MatchGameQM : MonoBehaviour 
{
	/// <summary>
	/// Needs at least three entries; only indexes 0 to 2 are moved.
	/// </summary>
	public GameObject[] Slots;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		//---
		if(CS_GlobalMatchGame.gGameState == 1 )
		{
			showSlots();
			getNumber();
			CS_GlobalMatchGame.gGameState = 2;

			CS_GlobalMatchGame.gA1State = 1;
			CS_GlobalMatchGame.gA2State = 1;
			CS_GlobalMatchGame.gA3State = 1;
		}

	}//----------


	//---
	void showSlots() 
	{
		// Random.Range with int arguments excludes the upper bound, so this yields 1 to 6, one
		// value for each of the six orderings of the three slots over y 2.21, 0 and -2.21 at x
		// -6.16.
		int tempRandom = Random.Range (1,7);

		//---

		if(tempRandom == 1)
		{
			Slots[0].gameObject.transform.position = new Vector3(-6.16f,2.21f,0.0f);
			Slots[1].gameObject.transform.position = new Vector3(-6.16f,0.0f,0.0f);
			Slots[2].gameObject.transform.position = new Vector3(-6.16f,-2.21f,0.0f);
		}

		if(tempRandom == 2)
		{
			Slots[0].gameObject.transform.position = new Vector3(-6.16f,0.0f,0.0f);
			Slots[1].gameObject.transform.position = new Vector3(-6.16f,-2.21f,0.0f);
			Slots[2].gameObject.transform.position = new Vector3(-6.16f,2.21f,0.0f);
		}

		if(tempRandom == 3)
		{
			Slots[0].gameObject.transform.position = new Vector3(-6.16f,-2.21f,0.0f);
			Slots[1].gameObject.transform.position = new Vector3(-6.16f,0.0f,0.0f);
			Slots[2].gameObject.transform.position = new Vector3(-6.16f,2.21f,0.0f);
		}

		if(tempRandom == 4)
		{
			Slots[0].gameObject.transform.position = new Vector3(-6.16f,0.0f,0.0f);
			Slots[1].gameObject.transform.position = new Vector3(-6.16f,2.21f,0.0f);
			Slots[2].gameObject.transform.position = new Vector3(-6.16f,-2.21f,0.0f);
		}

		if(tempRandom == 5)
		{
			Slots[0].gameObject.transform.position = new Vector3(-6.16f,2.21f,0.0f);
			Slots[1].gameObject.transform.position = new Vector3(-6.16f,-2.21f,0.0f);
			Slots[2].gameObject.transform.position = new Vector3(-6.16f,0.0f,0.0f);
		}

		if(tempRandom == 6)
		{
			Slots[0].gameObject.transform.position = new Vector3(-6.16f,-2.21f,0.0f);
			Slots[1].gameObject.transform.position = new Vector3(-6.16f,2.21f,0.0f);
			Slots[2].gameObject.transform.position = new Vector3(-6.16f,0.0f,0.0f);
		}

	}//----------

	//---
	public void getNumber() 
	{
		// Gives 1 to 10 inclusive, because the int upper bound 11 is excluded.
		CS_GlobalMatchGame.gNumber =  Random.Range (1,11);
	}






}
