/*
 * Lesson 8 runs as a frame-driven state machine in pCondition, paced by counters shared through
 * CS_learnGlobal. Entering lesson 8 while gClickGreeny is 0 plays both clips and spawns
 * BigGreenNumber. Dl1 to Dl8 then appear in turn, each once gStartLnumber reaches its index, and
 * addNumber raises that index one second after each spawn. A gLearnId of 7 or 9 parks the object
 * and rewinds it.
 */
using UnityEngine;
using DG.Tweening;

public class CS_Learn8 : MonoBehaviour
{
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

	AudioSource audioComeIn;
	AudioSource audioSayNumber;
	/// <summary>
	/// Step values are 0 for idle, 1 for entered, 2 to 9 while waiting for gStartLnumber values 1
	/// to 8, and 500 for finished.
	/// </summary>
	int pCondition;
    void Start()
    {
		// At least two AudioSource components must be on this object, or indexing sources[1]
		// throws.
		AudioSource[] sources = GetComponents<AudioSource>();
		audioComeIn = sources[0];
        audioSayNumber = sources[1];

		pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
		// The two gLearnId checks exclude each other, so entry and parking never run in the same
		// frame.
		if (CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId==8) {
				Vector3 pos = new Vector3 (0, 0, 0);
				transform.localPosition = pos;

			if (pCondition == 0) {
			audioComeIn.Play ();
            audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition = 1;
			}
		}
		// The object is moved to local x 20 and the step is rewound to 0, while gClickGreeny stays
		// as it is.
		if (CS_learnGlobal.gLearnId==7 || CS_learnGlobal.gLearnId==9) {
			Vector3 pos = new Vector3 (20, 0, 0);
			transform.localPosition = pos;
			pCondition = 0;
		}

		//动态生成大西瓜数量 1~8
		if (pCondition == 1) {
			// BigGreenNumber is spawned at bigGsp's world position with this object's rotation,
			// once per entry.
			GameObject prefab_Gsp = Instantiate (BigGreenNumber, new Vector3 (bigGsp.transform.position.x, bigGsp.transform.position.y, bigGsp.transform.position.z), transform.rotation);
			pCondition = 2;
		}


		if (pCondition == 2 && CS_learnGlobal.gStartLnumber == 1) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl1, new Vector3 (L1sp.transform.position.x, L1sp.transform.position.y, L1sp.transform.position.z), transform.rotation);
			// One second later gStartLnumber goes from 1 to 2, releasing the Dl2 step.
			Invoke ("addNumber", 1);
			pCondition = 3;
		}

		if (pCondition == 3 && CS_learnGlobal.gStartLnumber == 2) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl2, new Vector3 (L2sp.transform.position.x, L2sp.transform.position.y, L2sp.transform.position.z), transform.rotation);
			Invoke ("addNumber", 1);
			pCondition = 4;
		}

		if (pCondition == 4 && CS_learnGlobal.gStartLnumber == 3) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl3, new Vector3 (L3sp.transform.position.x, L3sp.transform.position.y, L3sp.transform.position.z), transform.rotation);
			Invoke ("addNumber", 1);
			pCondition = 5;
		}

		if (pCondition == 5 && CS_learnGlobal.gStartLnumber == 4) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl4, new Vector3 (L4sp.transform.position.x, L4sp.transform.position.y, L4sp.transform.position.z), transform.rotation);
			Invoke ("addNumber", 1);
			pCondition = 6;
		}

		if (pCondition == 6 && CS_learnGlobal.gStartLnumber == 5) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl5, new Vector3 (L5sp.transform.position.x, L5sp.transform.position.y, L5sp.transform.position.z), transform.rotation);
			Invoke ("addNumber", 1);
			pCondition = 7;
		}

		if (pCondition == 7 && CS_learnGlobal.gStartLnumber == 6) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl6, new Vector3 (L6sp.transform.position.x, L6sp.transform.position.y, L6sp.transform.position.z), transform.rotation);
			Invoke ("addNumber", 1);
			pCondition = 8;
		}

		if (pCondition == 8 && CS_learnGlobal.gStartLnumber == 7) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl7, new Vector3 (L7sp.transform.position.x, L7sp.transform.position.y, L7sp.transform.position.z), transform.rotation);
			Invoke ("addNumber", 1);
			// This is the seventh and last delayed increment, which brings gStartLnumber to 8.
			pCondition = 9;
		}

		if (pCondition == 9 && CS_learnGlobal.gStartLnumber == 8) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl8, new Vector3 (L8sp.transform.position.x, L8sp.transform.position.y, L8sp.transform.position.z), transform.rotation);

			// If gStartLnumber is 1 when BigGreenNumber spawns, Dl1 appears that frame and Dl8
			// appears about seven seconds later.
			pCondition = 500;
		}



    }

	/// <summary>
	/// This method is reached only through Invoke, and each call advances the shared counter by
	/// exactly one.
	/// </summary>
	void addNumber(){
		CS_learnGlobal.gStartLnumber ++;
	}

}
