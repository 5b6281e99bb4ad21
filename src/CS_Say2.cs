using UnityEngine;

/// <summary>
/// Same flow as the other Say scripts, keyed to number 2.
/// </summary>
public class CS_Say2 : MonoBehaviour
{
    public Transform HowmanyLocation;
    AudioSource audio1;
    AudioSource audio2;
    void Start()
    {
        AudioSource[] audios = GetComponents<AudioSource>();
        audio1 = audios[0];
        audio2 = audios[1];
    }
    void Update()
    {
        if (CS_GlobalMatchGame.gSaucerState == 5 && CS_GlobalMatchGame.gNumber == 2 && CS_GlobalMatchGame.gCountNumber == 0)
        {
            audio2.Play();
            transform.position = HowmanyLocation.transform.position;
            CS_GlobalMatchGame.gSaucerState = 3;
            audio1.Play();
            CS_GlobalMatchGame.gSaucerState = 6;
        }
        // Queues one call while the state is 6; IsInvoking keeps it from being queued again on
        // each later frame before StartCounting moves the state on.
        if (CS_GlobalMatchGame.gSaucerState == 6 && !IsInvoking("StartCounting"))
        {
            Invoke("StartCounting", 1f);
        }
        if (CS_GlobalMatchGame.gPlateState == 1)
        {
            gameObject.transform.position = new Vector3(26.34f, -1.48f, 0f);
        }
    }
    void StartCounting()
    {
        CS_GlobalMatchGame.gCountNumber = 1;
        CS_GlobalMatchGame.gSaucerState = 7;
    }
}
