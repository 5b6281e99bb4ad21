/*
 * Runs the lesson for number two, keyed to gLearnId 2. The intro moves the object to local origin,
 * plays its two sounds and sets gClickGreeny to 1, and the same frame spawns the big green number.
 * Dl1 and Dl2 then appear as gStartLnumber reaches 1 and 2, with addNumber raising it one second
 * after Dl1.
 */
using UnityEngine;

public class CS_Learn2 : MonoBehaviour {
	
		public Transform bigGsp;
		public GameObject BigGreenNumber;
		public Transform L1sp;
	public GameObject Dl1;

	public Transform L2sp;
	public GameObject Dl2;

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
		if (CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 2) 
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
			Invoke("addNumber",1);
			pCondition = 3;
			}	
		
		if ((pCondition == 3)&&(CS_learnGlobal.gStartLnumber ==2))
		{
			audioComeIn.Play();	
			GameObject clone3 = Instantiate(Dl2, new Vector3(L2sp.transform.position.x, L2sp.transform.position.y, L2sp.transform.position.z), transform.rotation) as GameObject;
			pCondition = 500;
			}
		//next
		if (CS_learnGlobal.gLearnId == 1||CS_learnGlobal.gLearnId == 3)
		{
			Vector3 tzCameraPos = new Vector3(20, 0, 0);
				transform.localPosition = tzCameraPos; 
			pCondition = 0;
				}
				
				}
				
				/// <summary>
				/// Only the Dl1 step schedules this, so gStartLnumber ends at 2 once Dl2 has
				/// spawned.
				/// </summary>
				void addNumber()
		{CS_learnGlobal.gStartLnumber++;
			}
			
		}
