/*
 * When gDotNumberCount hits 10, triggers the show animation and plays the win sound, then sets the
 * count to 100 so this fires only once; a count of 0 keeps triggering hide.
 */
using UnityEngine;

public class CS_ItsPanel : MonoBehaviour {
	
	Animator anim;

	AudioSource audioWin;
	
	// Use this for initialization
		void Awake ()
	{
		anim = GetComponent<Animator>();
		}
	void Start () 
	{
		AudioSource[] audios = GetComponents<AudioSource>();
		audioWin = audios[0];
		}
	
	// Update is called once per frame
	void Update ()
	{
		if(CS_GlobalDorGame.gDotNumberCount ==10)
		{
			anim.SetTrigger("trigger_show");
			audioWin.Play();
			CS_GlobalDorGame.gDotNumberCount = 100;
			}
		else if(CS_GlobalDorGame.gDotNumberCount == 0)
		{
			anim.SetTrigger("trigger_hide");
			}
			
		}
}
