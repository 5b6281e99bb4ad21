/*
 * Maps each card-game and word-search event to its assigned clip and plays it through play. That
 * method fires the clip as a one-shot on the AudioSource attached to the same object, so sounds
 * can overlap. Card events use public methods and word-search events use internal ones.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {
	public AudioClip cardAllFound;
	public AudioClip cardFlip;
	public AudioClip cardMatch;
	public AudioClip cardTap;

	public AudioClip wordSearchTapLetter;
	public AudioClip wordSearchLiftFinger;
	public AudioClip wordSearchWordFound;
	public AudioClip wordSearchAllWordsFound;

	public void playAllFound() {
		play (cardAllFound);
	}

	public void playFlip() {
		play (cardFlip);
	}

	public void playMatch() {
		play (cardMatch);
	}

	public void playTap() {
		play (cardTap);
	}

	internal void playWordSearchTapLetter() {
		play(wordSearchTapLetter);
	}

	internal void playWordSearchLiftFinger() {
		play(wordSearchLiftFinger);
	}

	internal void playWordSearchWordFound() {
		play(wordSearchWordFound);
	}

	internal void playWordSearchAllWordsFound() {
		play(wordSearchAllWordsFound);
	}

	private void play(AudioClip clip) {
		GetComponent<AudioSource> ().PlayOneShot (clip);
	}
}
