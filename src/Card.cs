/*
 * A clickable UI card that passes its clicks to the scene's Game, which decides whether to flip
 * it. swap animates a half-second flip and runs the callback when the flip ends. hide fades the
 * card out and marks it hidden so Game ignores any further clicks on it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Card 
	: MonoBehaviour
	, IPointerClickHandler 
{
	public float width;
	public float height;
	public Sprite frontSprite;
	public Sprite backSprite;
	public int id;
	public bool frontSide;
	public bool hidden;

	private Game game;
	private RectTransform rectTransform;
	private Image image;

	void Awake() {
		hidden = false;
		rectTransform = GetComponent<RectTransform> ();
		image = GetComponent<Image> ();
		game = FindObjectOfType<Game> ();
	}

	public Transform parent {
		set {
			rectTransform.SetParent (value);	
			rectTransform.localScale = Vector2.one;
		}
	}

	public Vector2 position {
		set {
			rectTransform.anchoredPosition = value;	
		}
	}

	public void OnPointerClick(PointerEventData eventData) {
		game.clickCard (this);
	}

	public delegate void SwapCallback(Card card);
	internal void swap(SwapCallback callback) {
		StartCoroutine (doSwap(!frontSide, callback));
	}

	IEnumerator doSwap(bool toFront, SwapCallback callback) {
		// Set before the animation starts, so Game's face-down check already rejects a second
		// click on this card while it is still flipping.
		frontSide = toFront;
		float timeLimit = 0.5f;
		float time = 0;
		Vector3 scale = rectTransform.localScale;
		while (time <= timeLimit) {
			time += Time.deltaTime;
			float value = time / timeLimit;
			// The first half squashes the height from 1 to 0, the sprite changes at the midpoint,
			// and the second half grows it back; at value 0.25 or 0.75 the y scale is 0.5.
			if (value * 2f <= 1f)
				scale.y = Mathf.Lerp (1, 0, value * 2f);
			if (value >= 0.5f)
				image.sprite = toFront ? frontSprite : backSprite;
			if (value * 2f >= 1f)
				scale.y = Mathf.Lerp (0, 1, value * 2f - 1f);
			rectTransform.localScale = scale;
			yield return null;
		}
		if (callback != null)
			callback (this);
	}

	internal void hide() {
		hidden = true;
		StartCoroutine (doHide ());
	}

	IEnumerator doHide() {
		float timeLimit = 0.5f;
		float time = 0;
		Color color = image.color;
		while (time <= timeLimit) {
			time += Time.deltaTime;
			color.a = 1f - time / timeLimit;
			image.color = color;
			yield return null;
		}
	}

}
