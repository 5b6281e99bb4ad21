// Stand-in for Unity: the UI and event types that the scripts use (UI.Image, UI.Text, UI.Button,
// Canvas, Events.UnityEvent, EventSystems.IPointerClickHandler and PointerEventData, and the
// Assertions namespace). Text and sprite changes are reported; nothing is drawn.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public sealed class Canvas : Behaviour { }
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<System.Action> listeners = new List<System.Action>();
		public void AddListener(System.Action call) { listeners.Add(call); }
		public void Invoke() { foreach (System.Action call in listeners.ToArray()) call(); }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}

namespace UnityEngine.UI
{
	public sealed class Image : Behaviour
	{
		Sprite shown;
		public Color color = Color.white;
		public Sprite sprite
		{
			get { return shown; }
			set { if (shown != value) Host.Report("sprite " + name + ": " + value?.name); shown = value; }
		}
	}

	public sealed class Text : Behaviour
	{
		string shown = "";
		public string text
		{
			get { return shown; }
			set { if (shown != value) Host.Report("text " + name + ": " + value); shown = value; }
		}
	}

	public sealed class Button : Behaviour, EventSystems.IPointerClickHandler
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
		public void OnPointerClick(EventSystems.PointerEventData eventData) { onClick.Invoke(); }
	}
}

namespace UnityEngine.Assertions
{
	public static class Assert { }
}
