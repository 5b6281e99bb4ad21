/*
 * Moves the buggy toward destination while gBuggyState is 0, and toward destination2 once it is 1,
 * playing its sound once on entering each phase. A click switches the phase and schedules
 * startQuestion, which opens the question round in the shared state.
 */
using UnityEngine;

public class CS_moveBuggyToCenter : MonoBehaviour {

    public Transform destination;
    public Transform destination2;
    public float ChaseSpeed = 5f;
    public float Range = 5f;
    private float CurrentSpeed;

    AudioSource audio1;
    int pCondition;

    void Start () {
        AudioSource[] allMyAudioSources = GetComponents<AudioSource>();
        audio1 = allMyAudioSources[0];

        pCondition = 0;
    }

    void Update () {

        if (CS_GlobalMatchGame.gBuggyState == 0) {
            if (pCondition == 0) {
                audio1.Play();
                pCondition = 1;
            }

            // Movement only happens while the buggy is already within Range; at ChaseSpeed 5 and a
            // 0.02 s frame it steps 0.1 units, and MoveTowards never overshoots the target.
            if (Vector3.Distance(transform.position, destination.position) <= Range) {
                CurrentSpeed = ChaseSpeed * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, destination.position, CurrentSpeed);
            }
        }

        if (CS_GlobalMatchGame.gBuggyState == 1) {
            if (pCondition == 1) {
                audio1.Play();
                pCondition = 2;
            }

            if (Vector3.Distance(transform.position, destination2.position) <= Range) {
                CurrentSpeed = ChaseSpeed * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, destination2.position, CurrentSpeed);
            }
        }

    }


    /// <summary>
    /// The first click sends the buggy to destination2, hides the help plate and starts the
    /// question after 1.5 seconds; later clicks do nothing.
    /// </summary>
    void OnMouseDown() {
        if (CS_GlobalMatchGame.gBuggyState == 1) return;
        CS_GlobalMatchGame.gBuggyState = 1;
        CS_GlobalMatchGame.gHelpPlateState = 2;
        Invoke("startQuestion", 1.5f);
    }

    void startQuestion() {
        CS_GlobalMatchGame.gGameState = 1;
        CS_GlobalMatchGame.gPlateState = 1;
        // Integer Random.Range excludes its upper bound, so the id is 1 to 5; the dot groups react
        // to 4 and 5.
        CS_GlobalDorGame.gDotImageId = Random.Range(1, 6);
        CS_GlobalDorGame.gDotNumberCount = 0;
    }

}
