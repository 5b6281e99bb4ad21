/*
 * Shows this dot group at dotPlacement's local position while the game state is 1 and the shared
 * dot image id is 4, and otherwise parks it at local x 20. pCondition runs from 0 to 4: showing
 * the group plays two sounds once, and a dot count of 100 spawns three floater prefabs at
 * floatsp's x and y.
 */
using UnityEngine;


public class CS_dotGroup4 : MonoBehaviour {

    public Transform dotPlacement;
    AudioSource audioHeart;
    AudioSource audioStart;
    int pCondition;
    public Transform floatsp;
    public GameObject floater1; public GameObject floater2; public GameObject floater3;

    void Start () {
        // Needs at least two AudioSources on this object; index 0 is taken as the heart sound and
        // index 1 as the start sound.
        AudioSource[] allMyAudioSources = GetComponents<AudioSource>();
        audioHeart = allMyAudioSources[0];
        audioStart = allMyAudioSources[1];
        pCondition = 0;
    }
    void Update() {
        if (CS_GlobalMatchGame.gGameState == 1 && CS_GlobalDorGame.gDotImageId == 4) {
            Vector3 temp = new Vector3(dotPlacement.transform.localPosition.x,
                dotPlacement.transform.localPosition.y,dotPlacement.transform.localPosition.z);
            transform.localPosition = temp;

            if(pCondition == 0) {
                audioStart.Play();
                audioHeart.Play();
                pCondition = 1;
            }
        } else {
            Vector3 tempHide = new Vector3(20f, 0, 0);
            transform.localPosition = tempHide;
            // Clearing pCondition here means both sounds play again the next time id 4 is shown.
            pCondition = 0;
        }

        // These three checks run in order within one frame, so pCondition goes 1, 2, 3, 4 and all
        // three floaters spawn together; at 4 nothing more spawns until the group is hidden.
        if (CS_GlobalMatchGame.gGameState == 1 && CS_GlobalDorGame.gDotImageId == 4 && CS_GlobalDorGame.gDotNumberCount == 100 && pCondition == 1) {
            GameObject starship2 = (GameObject)Instantiate(floater1, new Vector3(floatsp.transform.position.x , floatsp.transform.position.y, transform.position.z), transform.rotation);
            pCondition = 2;
        }
        if (CS_GlobalMatchGame.gGameState == 1 && CS_GlobalDorGame.gDotImageId == 4 && CS_GlobalDorGame.gDotNumberCount == 100 && pCondition == 2) {
            GameObject starship2 = (GameObject)Instantiate(floater2, new Vector3(floatsp.transform.position.x, floatsp.transform.position.y, transform.position.z), transform.rotation);
            pCondition = 3;
        }
        if (CS_GlobalMatchGame.gGameState == 1 && CS_GlobalDorGame.gDotImageId == 4 && CS_GlobalDorGame.gDotNumberCount == 100 && pCondition == 3) {
            GameObject starship2 = (GameObject)Instantiate(floater3, new Vector3(floatsp.transform.position.x, floatsp.transform.position.y, transform.position.z), transform.rotation);
            pCondition = 4;
        }

    }


}
