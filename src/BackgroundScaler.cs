/*
 * Each frame sets the rect's width to its height times the screen aspect, so a 1080-high rect on a
 * 1920x1080 screen becomes 1920 wide.
 */
using UnityEngine;

public class BackgroundScaler : MonoBehaviour {
	public RectTransform rectTransform;
	public float currentAspect = 1f;

	void Update ()
	{
		currentAspect = (float)Screen.width / (float)Screen.height;

		Vector2 sizeDelta = rectTransform.sizeDelta;
		sizeDelta.x = sizeDelta.y * currentAspect;
		rectTransform.sizeDelta = sizeDelta;
	}
}
