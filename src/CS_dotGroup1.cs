/*
 * Brings this dot group into view at dotPlacement's local position while the match game's state is
 * 1 and the dot game's image id is 1; otherwise it parks the group at local x 20. On the first
 * frame it appears, it plays a start sound and a heart sound. Once the dot count is 100, it spawns
 * floater1, floater2 and floater3 at floatsp's x and y, with this object's z.
 */
using UnityEngine;

public class CS_dotGroup1 : MonoBehaviour
{
    public Transform dotPlacement;
    AudioSource audioHeart;
    AudioSource audioStart;

    /// <summary>
    /// Step counter: 0 means hidden, 1 means shown with sounds played, and 2 to 4 follow each
    /// floater spawn. The else branch resets it to 0, so the sounds and floaters repeat the next
    /// time the group is shown.
    /// </summary>
    int pCondition;

    public Transform floatsp;
    public GameObject floater1;
    public GameObject floater2;
    public GameObject floater3;

    void Start()
    {
        AudioSource[] a = GetComponents<AudioSource>();
        audioHeart = a[0];
        audioStart = a[1];
        
        pCondition = 0;
    }
    void Update()
    {
        if (CS_GlobalMatchGame.gGameState == 1 && CS_GlobalDorGame.gDotImageId == 1)
        {
            Vector3 Set = new Vector3(dotPlacement.transform.localPosition.x, dotPlacement.transform.localPosition.y, dotPlacement.transform.localPosition.z);
            transform.localPosition = Set;
            if(pCondition == 0)
            {
                audioStart.Play();
                audioHeart.Play();
                pCondition = 1;
            }
        }
        else
        {
            Vector3 Set = new Vector3(20f, 0f, 0f);
            transform.localPosition = Set;
            pCondition = 0;
        }

        // The three checks run in order within one Update, so the step rises from 1 to 4 and all
        // three floaters appear in the same frame. At 4 none fire again until the group is hidden.
        if (CS_GlobalMatchGame.gGameState == 1 && CS_GlobalDorGame.gDotImageId == 1 && CS_GlobalDorGame.gDotNumberCount == 100 && pCondition == 1)
        {
            GameObject newEffect01 = Instantiate(floater1, new Vector3(floatsp.transform.position.x, floatsp.transform.position.y, transform.position.z), transform.rotation);
            pCondition = 2;
        }
        if (CS_GlobalMatchGame.gGameState == 1 && CS_GlobalDorGame.gDotImageId == 1 && CS_GlobalDorGame.gDotNumberCount == 100 && pCondition == 2)
        {
            GameObject newEffect02 = Instantiate(floater2, new Vector3(floatsp.transform.position.x, floatsp.transform.position.y, transform.position.z), transform.rotation);
            pCondition = 3;
        }
        if (CS_GlobalMatchGame.gGameState == 1 && CS_GlobalDorGame.gDotImageId == 1 && CS_GlobalDorGame.gDotNumberCount == 100 && pCondition == 3)
        {
            GameObject newEffect03 = Instantiate(floater3, new Vector3(floatsp.transform.position.x, floatsp.transform.position.y, transform.position.z), transform.rotation);
            pCondition = 4;
        }    
    }
}
