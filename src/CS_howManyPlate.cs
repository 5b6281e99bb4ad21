/*
 * Keeps the plate sprite matched to the shared gNumber and animates the plate from gPlateState: 1
 * shows it with the first sound and becomes 2, and 3 retracts it with the second sound and becomes
 * 0.
 */
using UnityEngine;

public class CS_howManyPlate : MonoBehaviour {

    public Sprite[] spriteImage;
    SpriteRenderer sr;
    Animator anim;
    AudioSource audio1;
    AudioSource audio2;

    void Awake () {
        // The Animator is fetched in Awake, so it is ready before any Start runs.
        anim = GetComponent<Animator>();
    }

    void Start () {
        sr = GetComponent<SpriteRenderer>();
        AudioSource[] allMyAudioSources = GetComponents<AudioSource>();
        audio1 = allMyAudioSources[0];
        audio2 = allMyAudioSources[1];
    }

    void Update()   {
        getPlateImage();

        if (CS_GlobalMatchGame.gPlateState == 1) {
            anim.SetTrigger("trigger_show");
            audio1.Play();
            CS_GlobalMatchGame.gPlateState = 2;
        }
        if (CS_GlobalMatchGame.gPlateState == 3) {
            anim.SetTrigger("trigger_retract");
            audio2.Play();
            CS_GlobalMatchGame.gPlateState = 0;
        }
    }

    void getPlateImage() {
        // gNumber is used directly as an index, so spriteImage needs at least gNumber + 1 entries.
        sr.sprite = spriteImage[CS_GlobalMatchGame.gNumber];
    }

}
