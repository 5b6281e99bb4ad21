/*
 * Last step of the count to six: when gCountNumber reaches 6 with gNumber 6, it waits one second,
 * plays its sound, shows its sprite and ends the count.
 */
using UnityEngine;

public class CS_s6L6 : MonoBehaviour {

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

        if (CS_GlobalMatchGame.gNumber == 6 && CS_GlobalMatchGame.gCountNumber == 6 && pCondition == 0) {
            Invoke("count", 1f);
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
        // gNumber is checked again when the delayed call runs: if it is still 6, the count ends at
        // 100 and gSaucerState becomes 10; otherwise the count is set to 7.
        if (CS_GlobalMatchGame.gNumber == 6) {
            pCondition = 0;            
            CS_GlobalMatchGame.gCountNumber = 100;
            CS_GlobalMatchGame.gSaucerState = 10;
        } else {
            CS_GlobalMatchGame.gCountNumber = 7;
        }    
    }
}
