/*
 * Static state shared by the match game scripts. Start resets every field except gNumber to zero,
 * so values left from an earlier scene are cleared once this object starts.
 */
using UnityEngine;

public class CS_GlobalMatchGame : MonoBehaviour {
	
	public static int gBuggyState;
	public static int gHelpPlateState;
	public static int gGameState;
	public static int gNumber;
	public static int gPlateState;
	public static int gSaucerState;
	public static int gA1State;
	public static int gA2State;
	public static int gA3State;
	public static int gCountNumber;
	// Use this for initialization
	void Start () 
	{
		gBuggyState = 0;
		gHelpPlateState = 0;
		gGameState = 0;
		gPlateState = 0;
		gSaucerState = 0;
		gA1State = 0;
		gA2State = 0;
		gA3State = 0;
		gCountNumber = 0;
	}
}
