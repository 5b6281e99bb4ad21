/*
 * Sets the shared start number in CS_learnGlobal to 1 when an object named GN1 through GN10 is
 * clicked.
 */
using UnityEngine;

public class CS_clickGN1 : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
    /// <summary>
    /// Every listed name leads to the same value, 1. The "(Clone)" cases match copies made by
    /// Instantiate, which Unity names after the prefab with that suffix. Any other name changes
    /// nothing.
    /// </summary>
    void OnMouseDown()
    {
        string name = gameObject.name;
        switch (name)
        {
            case "GN1(Clone)":
            case "GN1":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN2(Clone)":
            case "GN2":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN3(Clone)":
            case "GN3":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN4(Clone)":
            case "GN4":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN5(Clone)":
            case "GN5":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN6(Clone)":
            case "GN6":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN7(Clone)":
            case "GN7":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN8(Clone)":
            case "GN8":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN9(Clone)":
            case "GN9":
                CS_learnGlobal.gStartLnumber = 1;
                break;
            case "GN10(Clone)":
            case "GN10":
                CS_learnGlobal.gStartLnumber = 1;
                break;
                
        }
    }
}
