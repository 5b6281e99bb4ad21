using UnityEngine;
using System.Collections;

namespace SWS{
/// <summary>
/// This would be attached to the particle. It generates a searchindicator 
/// particle with the specific rotation in order to indicate the path
/// </summary>
public class PathIndicator : MonoBehaviour {
	public float modRotation;

	private ParticleSystem pSys;
	
	void Start(){
		pSys = GetComponentInChildren<ParticleSystem>();
		StartCoroutine("EmitParticles");
	}

	IEnumerator EmitParticles(){
		// Emission starts only after the first frame ends.
		yield return new WaitForEndOfFrame();
		while(true){
			// Emits one particle every 0.2 s, turned to the object's heading plus modRotation, in
			// radians.
			float rot = (transform.eulerAngles.y + modRotation) * Mathf.Deg2Rad;
			pSys.startRotation = rot;
			pSys.Emit(1);
			yield return new WaitForSeconds(0.2f);
		}
	}
}
}
