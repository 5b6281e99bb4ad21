/*
 * Deals a shuffled deck of paired card ids into a width-by-height layout centred on this object,
 * and destroys the dealt cards on clear. A 4x4 grid reads ids 0 to 15, so the sprite set must
 * supply at least eight pairs.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Assertions;

public class Grid : MonoBehaviour {
	public int width = 4;
	public int height = 4;

	public Card cardPrefab;
	public Canvas canvas;
	public Cards cards;

	private RectTransform rectTransform;
	private List<int> types;
	private List<Card> cardList;

	private void Awake() {
		rectTransform = GetComponent<RectTransform> ();
		cardList = new List<Card> ();
		types = new List<int> ();
	}

	internal void fill() {
		fillIdList ();
		cardList.Clear ();
		float dx = 150f;
		float dy = 40f;
		float width = this.width * cardPrefab.width + (this.width - 1) * dx;
		// Rows are spaced by dx plus dy (190) rather than dx alone; with 4 columns, the total
		// width is 4 card widths plus 3 gaps of 150.
		float height = this.height * cardPrefab.height + (this.height - 1) * (dx + dy);
		float startX = transform.position.x - width * 0.5f;
		float startY = transform.position.y - height * 0.5f;
		for (int x = 0; x < this.width; x++) {
			for (int y = 0; y < this.height; y++) {
				Card card = Instantiate (cardPrefab);
				card.id = types [x * this.width + y];
				card.frontSprite = cards.cardSprites [card.id];
				card.parent = gameObject.transform;
				float posX = startX + cardPrefab.width * 0.5f + (cardPrefab.width + dx) * x;
				float posY = startY + cardPrefab.height * 0.5f + (cardPrefab.height + dx + dy) * y;
				card.position = new Vector2 (posX, posY);
				cardList.Add (card);
			}
		}
	}

	private void fillIdList() {
		int width = cards.cardSprites.Length;
		List<int> srcList = new List<int> ();
		for (int i = 0; i < width; i++) {
			srcList.Add (i);
			srcList.Add (i);
		}
		types.Clear();
		while (srcList.Count > 0) {
			// Drawing random entries without replacement shuffles the list, in which each sprite
			// index appears exactly twice.
			int index = Random.Range(0, srcList.Count);
			int value = srcList[index];
			types.Add(value);
			srcList.RemoveAt(index);
		}
	}

	internal void clear() {
		// Walks backwards so RemoveAt never shifts an entry that has not been visited yet.
		for (int i = cardList.Count - 1; i >= 0; i--) {
			Card card = cardList[i];
			cardList.RemoveAt(i);
			Destroy(card.gameObject);
		}
	}
}
