using UnityEngine;

public class CS_MenuINI : MonoBehaviour 
{
	public static int gSoundActive;

	private AudioSource audio1;


	// Use this for initialization
	void Start () 
	{
		AudioSource[] tempAudio = GetComponents<AudioSource>();
		audio1 = tempAudio[0];			

		// 1 plays the music once, then becomes 2. 0 stops it once, then becomes 4. Other values do
		// nothing.
		gSoundActive = 1;
	}

	
	// Update is called once per frame
	void Update () 
	{

		if ( gSoundActive == 1) 
		{
			audio1.Play ();
			gSoundActive = 2;
		}

		if ( gSoundActive == 0) 
		{
			audio1.Stop ();
			gSoundActive = 4;
		}
	
	}
}
