using UnityEngine;

namespace ScreenFaderComponents.Actions
{
	// Interface for Fader actions.
	public interface IAction
	{
		/// <summary>
		/// Execute takes no arguments. Completed has a public setter, so callers may change it.
		/// </summary>
		void Execute();
		bool Completed { get; set; }
	}
}
