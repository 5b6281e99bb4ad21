/*
 * On enable, turns off emission on every child particle system and waits one frame. It then turns
 * emission back on and replays each system along with its children.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	ParticleSystem[] systems;
	
	void OnEnable()
	{
		systems = GetComponentsInChildren<ParticleSystem>();
		foreach(var system in systems)
			system.enableEmission = false;
		StartCoroutine("WaitFrame");
	}
	
	IEnumerator WaitFrame()
	{
		yield return null;
		foreach(var system in systems)
		{
			system.enableEmission = true;
			system.Play(true);
		}
	}
}
