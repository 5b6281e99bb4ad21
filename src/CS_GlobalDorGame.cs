/*
 * Holds the dot game's static counters, and on Start zeroes them along with three of the match
 * game's shared states.
 */
using UnityEngine;

public class CS_GlobalDorGame : MonoBehaviour {
	
	public static int gDotNumberCount;
	public static int gDotImageId;
	// Use this for initialization
	void Start () 
	{
		CS_GlobalMatchGame.gBuggyState = 0;
		CS_GlobalMatchGame.gHelpPlateState = 0;
		CS_GlobalMatchGame.gGameState = 0;
		gDotNumberCount = 0;
		gDotImageId = 0;
		}
	}
