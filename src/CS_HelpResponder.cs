using UnityEngine;

public class CS_HelpResponder : MonoBehaviour {
	
	AudioSource audio1;

	// Use this for initialization
	void Start () 
	{
		AudioSource[] audios = GetComponents<AudioSource>();
		audio1 = audios[0];
		}
	
	// Update is called once per frame
	void Update () 
	{
		}
		/// <summary>
		/// Both help methods play the same first AudioSource; they are public for callers
		/// elsewhere.
		/// </summary>
		public void MatchVoiceHelp()
		{
			audio1.Play();
			}
			
		public void MemoryVoiceHelp()
		{
			audio1.Play();
			}
					
}
