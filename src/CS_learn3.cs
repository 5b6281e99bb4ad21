/*
 * Runs the lesson for number three, keyed to gLearnId 3. The intro moves the object to local
 * origin, plays its come-in and number sounds and sets gClickGreeny to 1, and the same frame
 * spawns the big green number. Dl1, Dl2 and Dl3 then appear as gStartLnumber reaches 1, 2 and 3.
 * pCondition holds the step, and 500 ends the sequence.
 */
using UnityEngine;

public class CS_Learn3 : MonoBehaviour {
	
		public Transform bigGsp;
		public GameObject BigGreenNumber;
		public Transform L1sp;
	public GameObject Dl1;

	public Transform L2sp;
	public GameObject Dl2;

	public Transform L3sp;
	public GameObject Dl3;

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
		if (CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 3) 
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
		//next
		if (CS_learnGlobal.gLearnId == 2||CS_learnGlobal.gLearnId == 4)
		{
			Vector3 tzCameraPos = new Vector3(20, 0, 0);
				transform.localPosition = tzCameraPos; 
			Debug.Log("enter 3 hide");
			pCondition = 0;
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
			Invoke("addNumber",1);
			pCondition = 3;
			}	
		
		// The addNumber call one second after Dl1 raises gStartLnumber from 1 to 2, which opens
		// this step; the next call, from 2 to 3, opens the Dl3 step.
		if ((pCondition == 3)&&(CS_learnGlobal.gStartLnumber ==2))
		{
			audioComeIn.Play();	
			GameObject clone3 = Instantiate(Dl2, new Vector3(L2sp.transform.position.x, L2sp.transform.position.y, L2sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 4;
			}
			
			if ((pCondition == 4)&&(CS_learnGlobal.gStartLnumber ==3))
		{
			audioComeIn.Play();	
			GameObject clone4 = Instantiate(Dl3, new Vector3(L3sp.transform.position.x, L3sp.transform.position.y, L3sp.transform.position.z), transform.rotation) as GameObject;
			// No addNumber is scheduled here, so gStartLnumber stays at 3.
			pCondition = 500;
			}
		
		
				}
			void addNumber()
		{CS_learnGlobal.gStartLnumber++;
			}
		}
