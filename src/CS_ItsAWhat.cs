/*
 * Once CS_GlobalDorGame.gDotNumberCount reaches 100, sets this object's Text each frame to a
 * caption picked by gDotImageId 1 to 5; any other id leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_ItsAWhat : MonoBehaviour {
	
	Text whattext;
	
	// Use this for initialization
		void Awake()
	{
		whattext = GetComponent<Text>();
		}
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// CS_ItsPanel writes 100 after the count hits 10, so the caption appears along with the
		// win panel.
		if (CS_GlobalDorGame.gDotNumberCount == 100)
		{
			if (CS_GlobalDorGame.gDotImageId == 1)
			{
			whattext.text = "Wow, it's a whale";
			}
			if (CS_GlobalDorGame.gDotImageId == 2)
			{
			whattext.text = "Look! A funny Fish";
			}
			if (CS_GlobalDorGame.gDotImageId == 3)
			{
			whattext.text = "It's a Seahorse";
			}
			if (CS_GlobalDorGame.gDotImageId == 4)
			{
			whattext.text = "Hooray, a turtle!";
			}
			if (CS_GlobalDorGame.gDotImageId == 5)
			{
			whattext.text = "A friendly Dolphin";
			}
			}
	}
}
