/*
 * Holds the front sprites indexed by card id; Grid deals each index twice.
 */
using UnityEngine;

public class Cards : MonoBehaviour {
	public Sprite[] cardSprites;
}
