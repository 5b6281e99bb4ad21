/*
 * Shows this sprite while the dot game's shared count is 100 and hides it at 0; any other value
 * leaves it as it is.
 */
using UnityEngine;

public class CS_ShowHideMainDotImage : MonoBehaviour
{
    SpriteRenderer sr;
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        sr.enabled = false;
    }
    void Update()
    {
        if (CS_GlobalDorGame.gDotNumberCount == 100)
        {
            sr.enabled = true;
        }
        if (CS_GlobalDorGame.gDotNumberCount == 0)
        {
            sr.enabled = false;
        }
    }
}
