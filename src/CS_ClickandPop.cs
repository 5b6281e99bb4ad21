/*
 * Clicking plays a sound and spawns the effect prefab at this object's position and rotation, then
 * removes this object after 0.2 seconds and the effect after one second.
 */
using UnityEngine;

public class CS_ClickandPop : MonoBehaviour {
	
	AudioSource audio1;
	public GameObject effect;
	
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

	void OnMouseDown()
	{
		audio1.Play();
		GameObject clone = Instantiate(effect, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
		Destroy(gameObject, 0.2f);
		Destroy(clone.gameObject, 1);
		}
		
		
			
}
