using UnityEngine;

public class CS_ClickLGA : MonoBehaviour {
	
		AudioSource audio1;
		

	// Use this for initialization
	void Start () 
	{
		AudioSource[] audios = GetComponents<AudioSource>();
		// Needs at least one AudioSource on this object; the first one plays on every click.
		audio1 = audios[0];
		}
		
		// Update is called once per frame
	void Update () 
	{
		}

	void OnMouseDown()
	{
		audio1.Play();
		}
}
