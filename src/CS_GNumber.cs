using UnityEngine;

/// <summary>
/// Plays an enter animation on hover and goes back to idle when the pointer leaves.
/// </summary>
public class CS_GNumber : MonoBehaviour {
	
	private Animator anim;

	// Use this for initialization
	void Awake ()
	{
		anim = GetComponent<Animator>();
		}
	void Start () 
	
	{
		}
		
		// Update is called once per frame
	void Update () 
	{
		}

	void OnMouseEnter()
	{
		anim.SetTrigger("trigger_enter");
		}
	
	
	void OnMouseExit()
	{
		anim.SetTrigger("trigger_idle");
		}
}
