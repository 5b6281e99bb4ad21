/*
 * Runs one memory round. startGame resets state and deals the grid, clickCard flips a face-down
 * card, and doOnSwap pairs it with the previously flipped card once its flip ends. A match hides
 * both cards and spawns fireworks, while a mismatch waits half a second and flips both back. After
 * eight matches the timer stops, and finishGame clears the grid, stores a faster time in
 * PlayerPrefs and shows the play button again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Game : MonoBehaviour {
	public Transform fireworkTransform;
	public Transform playButton;

	public Transform Congratulation;

	public Grid grid;

	public AudioController audio;


	public List<int> foundIds;
	/// <summary>
	/// Set on each accepted click and cleared only when doOnSwap finishes, so no other card can be
	/// flipped in the meantime, including during the mismatch pause.
	/// </summary>
	private bool interruptClick = false;
	private Card candidateCard = null;

	private void Awake() {
		foundIds = new List<int> ();
		Congratulation.gameObject.SetActive (false);
	}

	public void startGame() {
		foundIds.Clear ();
		playButton.gameObject.SetActive (false);
		Congratulation.gameObject.SetActive (false);

		globalCS.gMemoryBestTime = PlayerPrefs.GetInt("MemoryBestTimeICC2");
		CS_MemoryGlobals.gMemoryHelpPlateState = 2;

		grid.fill ();
		globalCS.startTimer = 1;
		TimeCounterCS.OutputSec = 0;
	}

	internal void clickCard(Card card) {
		if (!card.hidden && !interruptClick && !card.frontSide) {
			interruptClick = true;
			audio.playTap();
			card.swap (onSwap);
		}
	}

	private void onSwap(Card card) {
		StartCoroutine(doOnSwap(card));
	}

	IEnumerator doOnSwap(Card card) {
		if (candidateCard == null)
			candidateCard = card;
		else {
			if (candidateCard.id == card.id) {
				audio.playMatch();
				foundIds.Add (card.id);
				candidateCard.hide ();
				card.hide ();
				Instantiate (fireworkTransform, candidateCard.transform.position, Quaternion.identity);
				Instantiate (fireworkTransform, card.transform.position, Quaternion.identity);
				if (foundIds.Count == 8) {
					audio.playAllFound();
					// TimeCounterCS counts only at 1 and resets at 0 or 2, so 10 freezes the shown
					// seconds until finishGame runs.
					globalCS.startTimer = 10;
					StartCoroutine (finishWithDelay ());
				}
			} else {
				yield return new WaitForSeconds(0.5f);
				audio.playFlip ();
				candidateCard.swap(null);
				card.swap(null);
			}
			candidateCard = null;
		}
		interruptClick = false;
		yield return null;
	}

	private void finishGame() {
		grid.clear ();

		if (TimeCounterCS.OutputSec < globalCS.gMemoryBestTime) {
            audio.playAllFound ();
            Congratulation.gameObject.SetActive (true);
            globalCS.gMemoryBestTime = TimeCounterCS.OutputSec;
            PlayerPrefs.SetInt("MemoryBestTimeICC2", globalCS.gMemoryBestTime);
        }

        globalCS.startTimer = 2;
        playButton.gameObject.SetActive (true);
	}

	IEnumerator finishWithDelay() {
		yield return new WaitForSeconds (1);
		finishGame ();
	}
}
