using UnityEngine;

public class CS_MemoryGlobals : MonoBehaviour 
{
	public static int gMemoryHelpPlateState;


	// Use this for initialization
	void Start () 
	{
		// Reset on scene start so the help plate's Update shows the plate once.
		gMemoryHelpPlateState = 0;
		globalCS.startTimer = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
