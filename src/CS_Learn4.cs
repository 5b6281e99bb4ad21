/*
 * Lesson 4 runs as a frame-driven state machine held in pCondition and paced by counters shared
 * through CS_learnGlobal. Entering lesson 4 while gClickGreeny is 0 plays both clips and spawns
 * BigGreenNumber. Dl1 to Dl4 then appear in turn, each once gStartLnumber reaches its index, and
 * addNumber raises that index one second after each spawn. A gLearnId of 3 or 5 parks the object
 * and rewinds it.
 */
using UnityEngine;
using DG.Tweening;

public class CS_Learn4 : MonoBehaviour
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


	AudioSource audioComeIn;
	AudioSource audioSayNumber;

	int pCondition;
    void Start()
    {
        // The object needs at least two AudioSource components: index 0 plays on entry and before
        // every spawn, and index 1 plays once on entry.
        AudioSource[] sources = GetComponents<AudioSource>();
        audioComeIn = sources[0];
        audioSayNumber = sources[1];

		pCondition = 0;
    }

    // Update is called once per frame
    void Update()
    {
		if (CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId==4) {
				Vector3 pos = new Vector3 (0, 0, 0);
				transform.localPosition = pos;

			if (pCondition == 0) {
			audioComeIn.Play ();
            audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition = 1;
			}
		}
		// This reset leaves gClickGreeny at 1, so lesson 4 only restarts after gClickGreeny
		// returns to 0.
		if (CS_learnGlobal.gLearnId==3 || CS_learnGlobal.gLearnId==5) {
			Vector3 pos = new Vector3 (20, 0, 0);
			transform.localPosition = pos;
			pCondition = 0;
		}

		//动态生成大西瓜数量 1~8
		if (pCondition == 1) {
			// The same frame falls through to the pCondition 2 check, so Dl1 spawns at once if
			// gStartLnumber is already 1.
			GameObject prefab_Gsp = Instantiate (BigGreenNumber, new Vector3 (bigGsp.transform.position.x, bigGsp.transform.position.y, bigGsp.transform.position.z), transform.rotation);
			pCondition = 2;
		}


		if (pCondition == 2 && CS_learnGlobal.gStartLnumber == 1) {
			audioComeIn.Play ();
			GameObject pLsp = Instantiate (Dl1, new Vector3 (L1sp.transform.position.x, L1sp.transform.position.y, L1sp.transform.position.z), transform.rotation);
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

			// No branch matches 500, so this object stays idle until a neighbouring lesson resets
			// it. Dl1 to Dl4 arrive about one second apart.
			pCondition = 500;
		}



    }

	void addNumber(){
		CS_learnGlobal.gStartLnumber ++;
	}

}
