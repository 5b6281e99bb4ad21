/*
 * Clicking plays both sounds and spawns alien1 at Alien1sp's x and y but this object's z. Then,
 * 0.3 seconds later, Pop2 replays the second sound and spawns alien2 the same way at Alien2sp.
 */
using UnityEngine;
using DG.Tweening;

public class CS_ClickTitle2number : MonoBehaviour 
{
	AudioSource audio1;
	AudioSource audio2;
	public GameObject alien1;
	public Transform Alien1sp;
	
	public GameObject alien2;
	public Transform Alien2sp;
	
	// Use this for initialization
	void Start () 
	{
		// Expects at least two AudioSource components on this object.
		AudioSource[] audios = GetComponents<AudioSource>();
		audio1 = audios[0];
		audio2 = audios[1];
		}
	
	// Update is called once per frame
	void Update () 
	{}
	
	void OnMouseDown()
	{
		audio1.Play();
		audio2.Play(); 
		GameObject clone = Instantiate(alien1, new Vector3(Alien1sp.transform.position.x,Alien1sp.transform.position.y, transform.position.z), transform.rotation) as GameObject;
		Invoke("Pop2",0.3f);
		}
 
	void OnMouseExit()
	{
		}
		
	void Pop2()
	{
		audio2.Play(); 
		GameObject clone = Instantiate(alien2, new Vector3(Alien2sp.transform.position.x,Alien2sp.transform.position.y, transform.position.z), transform.rotation) as GameObject;
		}
			
}
