/*
 * Shows this sprite and plays a sound one second after the shared count reaches 5 while the shared
 * number is 5, then hands the shared state on; a shared count of 0 cancels the pending call, hides
 * the sprite and resets.
 */
using UnityEngine;
using DG.Tweening;

public class CS_S5L5 : MonoBehaviour
{
    SpriteRenderer sr;
    AudioSource audio1;
    /// <summary>
    /// 0 means no call is queued; 1 keeps Update from queuing count again on every frame.
    /// </summary>
    int pCondition;
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        sr.enabled = false;
        AudioSource[] audios = GetComponents<AudioSource>();
        audio1 = audios[0];
        pCondition = 0;

    }
    void Update()
    {
        if (CS_GlobalMatchGame.gNumber == 5 && CS_GlobalMatchGame.gCountNumber == 5 && pCondition == 0)
        {
            Invoke("count", 1f);
            pCondition = 1;
        }
        if(CS_GlobalMatchGame.gCountNumber == 0)
        {
            CancelInvoke("count");
            sr.enabled = false;
            pCondition = 0;
        }
    }
    void count()
    {
        audio1.Play();
        sr.enabled = true;
        if(CS_GlobalMatchGame.gNumber == 5)
        {
            pCondition = 0;
            CS_GlobalMatchGame.gCountNumber = 100;
            CS_GlobalMatchGame.gSaucerState = 10;
        }
        else
        {
            CS_GlobalMatchGame.gCountNumber = 6;
        }
    }
}
