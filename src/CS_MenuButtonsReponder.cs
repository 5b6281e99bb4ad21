/*
 * Menu button: hovering silences the menu music, spawns an effect at effectSP and plays two clips;
 * leaving removes a Rubbish-tagged object; clicking loads a scene chosen by this object's name.
 */
using UnityEngine;

public class CS_MenuButtonsReponder : MonoBehaviour 
{
	private AudioSource audio1;
	private AudioSource audio2;

	public GameObject effect;
	public Transform effectSP;



	// Use this for initialization
	void Start () {
		AudioSource[] tempAudio = GetComponents<AudioSource>();
		audio1 = tempAudio[0];
		audio2 = tempAudio[1];
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	//---
	void OnMouseEnter()
	{
		// CS_MenuINI.Update sees 0, stops its clip and moves the state to 4.
		CS_MenuINI.gSoundActive = 0;
		GameObject obj5 = Instantiate(effect,new Vector3(effectSP.transform.position.x,effectSP.transform.position.y,effectSP.transform.position.z),transform.rotation);
		audio1.Play();
		audio2.Play();
	}

	//----
	void OnMouseExit()
	{
		// FindWithTag returns only one match, so at most one tagged object is removed per exit.
		Destroy(GameObject.FindWithTag("Rubbish"));
	}


	//---
	void OnMouseDown()
	{
		// Names are compared exactly; any other name does nothing on click.
		string parentname =  this.name;

		//---
		if (parentname == "MatchGameBtn")
		{
			Fader.Instance.FadeIn(1.0f).LoadLevel("MatchGame").FadeOut(0.5f);
		}

		//---
		if (parentname == "DottoDotBtn")
		{
			Fader.Instance.FadeIn(1.0f).LoadLevel("DottoDot").FadeOut(0.5f);
		}

		//---
		if (parentname == "MemoryButton")
		{
			Fader.Instance.FadeIn(1.0f).LoadLevel("MemoryGame").FadeOut(0.5f);
		}

		//---
		if (parentname == "LetsLearnButton")
		{
			Fader.Instance.FadeIn(1.0f).LoadLevel("Learning").FadeOut(0.5f);
		}


	}//----------
}
