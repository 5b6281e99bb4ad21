/*
 * Lesson 7 runs as a frame-driven state machine in pCondition, paced by counters shared through
 * CS_learnGlobal. Entering lesson 7 while gClickGreeny is 0 plays both clips and spawns
 * BigGreenNumber. Dl1 to Dl7 then appear in turn, each once gStartLnumber reaches its index, and
 * addNumber raises that index one second after each spawn. A gLearnId of 6 or 8 parks the object
 * and rewinds it.
 */
using UnityEngine;
using DG.Tweening;

public class CS_Learn7 : MonoBehaviour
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

	AudioSource audioComeIn;
	AudioSource audioSayNumber;

	/// <summary>
	/// Step values are 0 for idle, 1 for entered, 2 to 8 while waiting for gStartLnumber values 1
	/// to 7, and 500 for finished.
	/// </summary>
	int pCondition;
    void Start()
    {
		// Index 0 is the sound played on entry and before each spawn, and index 1 plays only on
		// entry.
		AudioSource[] sources = GetComponents<AudioSource>();
		audioComeIn = sources[0];
        audioSayNumber = sources[1];

		pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
		if (CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId==7) {
				Vector3 pos = new Vector3 (0, 0, 0);
				transform.localPosition = pos;

			// Setting gClickGreeny to 1 consumes the entry, so this block runs once per entry.
			if (pCondition == 0) {
			audioComeIn.Play ();
            audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition = 1;
			}
		}
		// The step counter resets but gStartLnumber does not, so a replay waits for gStartLnumber
		// to be 1 again.
		if (CS_learnGlobal.gLearnId==6 || CS_learnGlobal.gLearnId==8) {
			Vector3 pos = new Vector3 (20, 0, 0);
			transform.localPosition = pos;
			pCondition = 0;
		}

		//动态生成大西瓜数量 1~8
		if (pCondition == 1) {
			// The same frame falls through to the pCondition 2 check, so Dl1 can follow
			// immediately.
			GameObject prefab_Gsp = Instantiate (BigGreenNumber, new Vector3 (bigGsp.transform.position.x, bigGsp.transform.position.y, bigGsp.transform.position.z), transform.rotation);
			pCondition = 2;
		}


		if (pCondition == 2 && CS_learnGlobal.gStartLnumber == 1) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl1, new Vector3 (L1sp.transform.position.x, L1sp.transform.position.y, L1sp.transform.position.z), transform.rotation);
			// Because the step advances before the next check, each spawn fires once even though
			// Invoke delays the counter.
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

			// Dl7 is the last spawn, and six addNumber calls, one after each of Dl1 to Dl6, leave
			// gStartLnumber at 7.
			pCondition = 500;
		}



    }

	/// <summary>
	/// Each call adds exactly one, for example 6 to 7, which unlocks the Dl7 step.
	/// </summary>
	void addNumber(){
		CS_learnGlobal.gStartLnumber ++;
	}

}
