/*
 * Writes the shared game state and saucer state to the console every frame.
 */
using UnityEngine;

public class CS_removeDebugger : MonoBehaviour {

	void Start () {
		
	}
	

	void Update () {

        Debug.Log("game state : " + CS_GlobalMatchGame.gGameState);
        Debug.Log("saucer state : " + CS_GlobalMatchGame.gSaucerState);

	}
}
