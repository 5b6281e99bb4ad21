/*
 * A serializable waypoint transform paired with a two-slot array of control transforms.
 */
using UnityEngine;

namespace SWS{
	[System.Serializable]
	public class BezierPoint{
		public Transform wp;
		public Transform[] cp = new Transform[2];
	}
}
