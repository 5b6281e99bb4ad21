using UnityEngine;

public class CFX_InspectorHelp : MonoBehaviour
{
	/// <summary>
	/// Specifies whether the description field can be edited or not.
	/// </summary>
	public bool Locked;
	
	/// <summary>
	/// Title label.
	/// </summary>
	public string Title;
	
	/// <summary>
	/// Description text.
	/// </summary>
	public string HelpText;
	
	public int MsgType = 0;
	
	/// <summary>
	/// Adds an entry to the component's Inspector context menu that clears Locked.
	/// </summary>
	[ContextMenu("Unlock editing")]
	void Unlock()
	{
		Locked = false;
	}
}
