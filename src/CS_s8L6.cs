using UnityEngine;

/// <summary>
/// Lights marker 6 when counting to eight, then passes the count on to 7.
/// </summary>
public class CS_s8L6 : MonoBehaviour
{
    private SpriteRenderer sr;
    private AudioSource audio1;

    private int pCondition;

    private void Start() // initial info
    {
        sr = GetComponent<SpriteRenderer>();
        sr.enabled = false; // turn off this object

        AudioSource[] lAuto = GetComponents<AudioSource>(); // loog for ALL AudioSources in this object
        audio1 = lAuto[0];



        pCondition = 0;
    }

    private void Update()
    {
        if (CS_GlobalMatchGame.gNumber == 8 && CS_GlobalMatchGame.gCountNumber == 6 && pCondition == 0) 
        {
            // The flag keeps Update from queuing count every frame during the one-second delay.
            Invoke("count", 1f);
            pCondition = 1; // this changes the flag to let us know this has been done
        }


        // Count 0 resets: hide and rearm.
        if (CS_GlobalMatchGame.gCountNumber == 0)
        {
            CancelInvoke("count");
            sr.enabled = false;

            pCondition = 0;
        }
    }

    // This is the little routine that is called by the timer in the above Update()
    private void count()
    {
		audio1.Play();
        sr.enabled = true;


        CS_GlobalMatchGame.gCountNumber = 7; // this is the next number to check!
    }
}
