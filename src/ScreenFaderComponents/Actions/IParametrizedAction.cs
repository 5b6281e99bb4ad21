using UnityEngine;

namespace ScreenFaderComponents.Actions
{
	// Interface for parametrized Fader actions.
	public interface IParametrizedAction
	{
		/// <summary>
		/// Arguments arrive as untyped objects, and each implementation must cast them itself.
		/// </summary>
		void Execute(params object[] args);
		bool Completed { get; set; }
	}
}
