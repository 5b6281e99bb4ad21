/*
 * Runs the lesson for number one from the shared CS_learnGlobal values. When gLearnId is 1 and
 * gClickGreeny is 0, it moves to local origin, plays its two sounds and sets gClickGreeny to 1; in
 * that same frame it spawns the big green number. Once gStartLnumber is 1, it spawns Dl1.
 * pCondition holds the step, and 500 ends the sequence.
 */
using UnityEngine;

public class CS_Learn1 : MonoBehaviour {
	
		public Transform bigGsp;
		public GameObject BigGreenNumber;
		public Transform L1sp;
	public GameObject Dl1;
	
	AudioSource audioComeIn;
		AudioSource audioSayNumber;
	int pCondition;

	// Use this for initialization
	void Start () 
	{
		AudioSource[] audios = GetComponents<AudioSource>();
		audioComeIn = audios[0];
		audioSayNumber = audios[1];
		pCondition = 0;
		}
	
	// Update is called once per frame
	void Update () 
	{
		if (CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 1) 
		{
			Vector3 tzCameraPos = new Vector3(0, 0, 0);
				transform.localPosition = tzCameraPos; 
			if (pCondition == 0) 
			{
				audioComeIn.Play(); 
				audioSayNumber.Play(); 
			CS_learnGlobal.gClickGreeny = 1;
			pCondition = 1;
				}
				}
				
		if (pCondition == 1) 
		{
			GameObject clone1 = Instantiate(BigGreenNumber, new Vector3(bigGsp.transform.position.x, bigGsp.transform.position.y, bigGsp.transform.position.z), transform.rotation) as GameObject;
			pCondition = 2;
				}
			
		if ((pCondition == 2)&&(CS_learnGlobal.gStartLnumber ==1))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl1, new Vector3(L1sp.transform.position.x, L1sp.transform.position.y, L1sp.transform.position.z), transform.rotation) as GameObject;
			pCondition = 500;
			}	
			
			//next
		if (CS_learnGlobal.gLearnId == 10||CS_learnGlobal.gLearnId == 2)
		{
			Vector3 tzCameraPos = new Vector3(20, 0, 0);
				transform.localPosition = tzCameraPos; 
			pCondition = 0;
			Debug.Log(CS_learnGlobal.gClickGreeny+":"+CS_learnGlobal.gLearnId);
				}
		

				}
			
		}
