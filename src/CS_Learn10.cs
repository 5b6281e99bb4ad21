/*
 * Runs the lesson for number ten from the shared CS_learnGlobal values. When gLearnId is 10 and
 * gClickGreeny is 0, it moves to local origin, plays its two sounds and sets gClickGreeny to 1,
 * and in that same frame spawns the big green number. Each Dl item then spawns when gStartLnumber
 * matches its index, and addNumber, invoked one second later, raises gStartLnumber to release the
 * next item. pCondition runs from 0 to 11, and 500 marks the end.
 */
using UnityEngine;

public class CS_Learn10 : MonoBehaviour {
	
		public Transform bigGsp;
		public GameObject BigGreenNumber;
		public Transform L1sp;
	public GameObject Dl1;

	public Transform L2sp;
	public GameObject Dl2;

	public Transform L3sp;
	public GameObject Dl3;

	public Transform L4sp;
	public GameObject Dl4;
	
	public Transform L5sp;
	public GameObject Dl5;

	public Transform L6sp;
	public GameObject Dl6;
	
	public Transform L7sp;
	public GameObject Dl7;

	public Transform L8sp;
	public GameObject Dl8;

	public Transform L9sp;
	public GameObject Dl9;

	public Transform L10sp;
	public GameObject Dl10;
	
	/// <summary>
	/// The come-in sound is the first AudioSource and the spoken number the second, so the object
	/// needs both.
	/// </summary>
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
		// The position is set every frame while this holds, but pCondition limits the sounds and
		// the gClickGreeny write to one pass.
		if (CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 10) 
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
		
		// Switching to lesson 9 or 1 parks this object at x 20 and resets pCondition. Because this
		// runs before the spawn steps, none of them fire in that frame.
		if (CS_learnGlobal.gLearnId == 9||CS_learnGlobal.gLearnId == 1)
		{
			Vector3 tzCameraPos = new Vector3(20, 0, 0);
				transform.localPosition = tzCameraPos; 
			pCondition = 0;
				}
			
		// Runs in the same frame as the intro, since that step sets pCondition to 1 just above.
		if (pCondition == 1) 
		{
			GameObject clone1 = Instantiate(BigGreenNumber, new Vector3(bigGsp.transform.position.x, bigGsp.transform.position.y, bigGsp.transform.position.z), transform.rotation) as GameObject;
			pCondition = 2;
				}
			
		// Worked chain: with gStartLnumber at 1, Dl1 spawns and pCondition becomes 3. One second
		// later addNumber makes it 2, the Dl2 step fires, and so on until Dl10 spawns at 10.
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
			GameObject clone2 = Instantiate(Dl2, new Vector3(L2sp.transform.position.x, L2sp.transform.position.y, L2sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 4;
			}
			
			if ((pCondition == 4)&&(CS_learnGlobal.gStartLnumber ==3))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl3, new Vector3(L3sp.transform.position.x, L3sp.transform.position.y, L3sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 5;
			}
		
		if ((pCondition == 5)&&(CS_learnGlobal.gStartLnumber ==4))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl4, new Vector3(L4sp.transform.position.x, L4sp.transform.position.y, L4sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 6;
			}
		
		if ((pCondition == 6)&&(CS_learnGlobal.gStartLnumber ==5))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl5, new Vector3(L5sp.transform.position.x, L5sp.transform.position.y, L5sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 7;
			}
		
		if ((pCondition == 7)&&(CS_learnGlobal.gStartLnumber ==6))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl6, new Vector3(L6sp.transform.position.x, L6sp.transform.position.y, L6sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 8;
			}
		
		if ((pCondition == 8)&&(CS_learnGlobal.gStartLnumber ==7))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl7, new Vector3(L7sp.transform.position.x, L7sp.transform.position.y, L7sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 9;
			}
		
		if ((pCondition == 9)&&(CS_learnGlobal.gStartLnumber ==8))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl8, new Vector3(L8sp.transform.position.x, L8sp.transform.position.y, L8sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 10;
			}
			
		if ((pCondition == 10)&&(CS_learnGlobal.gStartLnumber ==9))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl9, new Vector3(L9sp.transform.position.x, L9sp.transform.position.y, L9sp.transform.position.z), transform.rotation) as GameObject;
			Invoke("addNumber",1);
			pCondition = 11;
			}
			
		if ((pCondition == 11)&&(CS_learnGlobal.gStartLnumber ==10))
		{
			audioComeIn.Play();	
			GameObject clone2 = Instantiate(Dl10, new Vector3(L10sp.transform.position.x, L10sp.transform.position.y, L10sp.transform.position.z), transform.rotation) as GameObject;
			// The last item schedules no addNumber, so gStartLnumber stays at 10, and 500 matches
			// no step.
			pCondition = 500;
			}
				}
				
			/// <summary>
			/// Invoked by name one second after each of the first nine spawns; each call adds one
			/// to the shared gStartLnumber.
			/// </summary>
			void addNumber()
		{CS_learnGlobal.gStartLnumber++;
			}
		}
