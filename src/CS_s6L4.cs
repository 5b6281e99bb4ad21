/*
 * Fourth step of the count to six: when gNumber is 6 and gCountNumber is 4, one second later it
 * plays its sound, shows its sprite and sets the count to 5.
 */
using UnityEngine;

public class CS_s6L4 : MonoBehaviour {

    SpriteRenderer sr;
    AudioSource audio1;
    int pCondition;

    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        sr.enabled = false;
        AudioSource[] allMyAudioSources = GetComponents<AudioSource>();
        audio1 = allMyAudioSources[0];
        pCondition = 0;
    }

    void Update () {
		
        if (CS_GlobalMatchGame.gNumber == 6 && CS_GlobalMatchGame.gCountNumber == 4 && pCondition == 0) {
            Invoke("count",1f);
            pCondition = 1;
        }

        // If the count drops to 0 during the delay, CancelInvoke drops the pending step before it
        // shows.
        if (CS_GlobalMatchGame.gCountNumber == 0) {
            CancelInvoke("count");
            sr.enabled = false;
            pCondition = 0;
        }
    }

    void count() {
        audio1.Play();
        sr.enabled = true;
        CS_GlobalMatchGame.gCountNumber = 5;
    }
}
