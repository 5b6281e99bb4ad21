/*
 * Runs a clickable saucer through saucerState. Five seconds after Start, showSaucer sets it to 1,
 * and Update then plays the show animation and sound and moves it to 2. In state 2, hovering plays
 * the enter and exit animations, and a click moves it to 3 and loads the Menu level three seconds
 * later.
 */
using UnityEngine;

public class CS_ClickSaucer : MonoBehaviour {
	
	AudioSource audio1;
	AudioSource audio2;
	AudioSource audio3;

	Animator anim;
	
	int pCondition;
	int saucerState;
	void Awake ()
		{
		anim = GetComponent<Animator>(); //refer to the animation state controller
		}
	// Use this for initialization
	void Start ()
	{
		pCondition = 0;
		// Needs at least three AudioSource components: the first plays on show, the second on
		// click and the third on hover.
		AudioSource[] audios = GetComponents<AudioSource>();
		audio1 = audios[0];
		audio2 = audios[1];
		audio3 = audios[2];
		Invoke("showSaucer",5);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(saucerState == 1)
		{
			anim.SetTrigger("trigger_show");
			audio1.Play();
			saucerState = 2;
			}
		}
		
		void OnMouseEnter()
		{
			if(saucerState == 2)
			{
			anim.SetTrigger("trigger_enter");
			if (pCondition ==0)
			{
			audio3.Play();
			pCondition = 1;}
		}
}
		
	void OnMouseExit()
	{
		if (saucerState == 2)
		{
		audio3.Stop();
		anim.SetTrigger("trigger_exit");
		pCondition = 0;
		}
	}
	
	void OnMouseDown() 
	{
		if (saucerState == 2)
		{
		saucerState = 3;
		audio2.Play();
		anim.SetTrigger("trigger_go");
		Invoke("Load",3);
		}
	}
	
	void showSaucer()
	{
	saucerState = 1;
	}
	
	void Load()
	{
	Fader.Instance.FadeIn(1.0f).LoadLevel("Menu").FadeOut(1.0f);
	}
	}
