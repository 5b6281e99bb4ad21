/*
 * Holds static values shared by the learn scripts and resets them when this component starts.
 */
using UnityEngine;

public class CS_learnGlobal : MonoBehaviour {

    public static int gLearnId ;
    public static int gClickGreeny;
    public static int gStartLnumber;
	
	void Start () {
        gLearnId = 1;
        gClickGreeny = 0;
        gStartLnumber = 0;
    }
	
	void Update () {
		
	}
}
