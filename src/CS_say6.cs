using UnityEngine;

/// <summary>
/// Moves the saucer to the plate, says six, then starts the count a second later.
/// </summary>
public class CS_say6 : MonoBehaviour
{
    public Transform HowmanyLocation;


    private AudioSource audio1; // robot voice
    private AudioSource audio2; // (original) click for use

    private void Start ()
    {
        // Needs at least two AudioSources; their order decides which is the voice and which the
        // click.
        AudioSource[] lAuto = GetComponents<AudioSource>(); // look for ALL AudioSources in this object
        audio1 = lAuto[0];

        audio2 = lAuto[1];
    }

    private void Update()
    {
        // (STEP #4) saucer moves to plate with new value and says the whole "Which Is Number Six?" phrase
        if (CS_GlobalMatchGame.gSaucerState == 5 && CS_GlobalMatchGame.gNumber == 6 && CS_GlobalMatchGame.gCountNumber == 0)
        {
            // Setting state 6 at the end keeps this block from running again next frame.
            audio2.Play();

            gameObject.transform.position = HowmanyLocation.transform.position;
            CS_GlobalMatchGame.gSaucerState = 3; // stop moving saucer

            audio1.Play();

            CS_GlobalMatchGame.gSaucerState = 6; // wait to count
        }

        // (WAIT COMMAND) gameObject counting will start a bit later
        if (CS_GlobalMatchGame.gSaucerState == 6 && !IsInvoking("StartCounting"))
        {
            Invoke("StartCounting", 1f);
        }


        if (CS_GlobalMatchGame.gPlateState == 1)
        {
            gameObject.transform.position = new Vector3(26.34f, -1.48f, 0f);
        }
        
    }

    private void StartCounting()
    {
        // Count 1 is what the first marker for the current number waits for.
        CS_GlobalMatchGame.gCountNumber = 1; // start counting from the beginning!

        CS_GlobalMatchGame.gSaucerState = 7; // saucer is counting
    }

}
