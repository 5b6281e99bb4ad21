using UnityEngine;

namespace ScreenFaderComponents.Enumerators
{
	// Fade effect type
	public enum FadeDirection
	{
		In, 
		Out
	}

	// Fader state
	public enum FadeState
	{
		/// <summary>
		/// Unlike FadeDirection, this adds Stop and separate end states after each fade.
		/// </summary>
		In,
		Out,
		Stop,
		InEnd,
		OutEnd
	}
}
