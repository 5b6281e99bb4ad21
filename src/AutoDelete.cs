using UnityEngine;

public class AutoDelete : MonoBehaviour {
	public float lifetime=0;
	/// <summary>
	/// Default of infinity keeps the object alive until a limit is set.
	/// </summary>
	public float lifetimeLimit=float.PositiveInfinity;

	// Update is called once per frame
	void Update () {
		lifetime+=Time.deltaTime;
		if(lifetime>lifetimeLimit)
		{
			Destroy(gameObject);
		}
	}
}
