/*
 * Plays a sound and fires the show or hide animation trigger when the shared help plate state is 0
 * or 2, then moves it to 1 or 3 so each one fires only once.
 */
using UnityEngine;

public class CS_helpPlate : MonoBehaviour {

    AudioSource audio1;
    Animator anim;

    void Start () {     
        anim = GetComponent<Animator>();
        AudioSource[] allMyAudioSources = GetComponents<AudioSource>();
        audio1 = allMyAudioSources[0];
    }

    void Update() {        
        if (CS_GlobalMatchGame.gHelpPlateState == 0) {
            audio1.Play();
            anim.SetTrigger("trigger_show");
            CS_GlobalMatchGame.gHelpPlateState = 1;
        }

        if (CS_GlobalMatchGame.gHelpPlateState == 2) {
            audio1.Play();
            anim.SetTrigger("trigger_hide");
            CS_GlobalMatchGame.gHelpPlateState = 3;
        }      
    }
}
