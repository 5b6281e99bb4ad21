/*
 * Last step of the count to ten: when gCountNumber reaches 10 with gNumber 10, it waits one
 * second, plays its sound, shows its sprite and ends the count.
 */
using UnityEngine;

public class CS_s10L10 : MonoBehaviour {

    SpriteRenderer sr;
    AudioSource audio1;
    int pCondition;

    void Start () {
        sr = GetComponent<SpriteRenderer>();
        sr.enabled = false;

        AudioSource[] allMyAudioSources = GetComponents<AudioSource>();
        audio1 = allMyAudioSources[0];

        pCondition = 0;
    }

    void Update () {
		
        if (CS_GlobalMatchGame.gNumber == 10 && CS_GlobalMatchGame.gCountNumber == 10 && pCondition == 0) {
            Invoke("count",1f);
            pCondition = 1;
        }

        if (CS_GlobalMatchGame.gCountNumber == 0) {
            CancelInvoke("count");
            sr.enabled = false;
            pCondition = 0;
        }
    }

    void count() {
        audio1.Play();
        sr.enabled = true;
                
        // Ending sets gCountNumber to 100 and gSaucerState to 10. pCondition can be cleared
        // because 100 no longer matches the trigger. Started at 1, the chain arrives here after
        // about ten seconds.
        if (CS_GlobalMatchGame.gNumber == 10) {
            pCondition = 0;
            CS_GlobalMatchGame.gCountNumber = 100;
            CS_GlobalMatchGame.gSaucerState = 10;
        }  
    }
}
