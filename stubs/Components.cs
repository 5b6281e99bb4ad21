// Stand-in for Unity: the built-in components and assets that the scripts use (AudioSource,
// AudioClip, Animator, Sprite, SpriteRenderer, Collider2D, Rigidbody2D, ParticleSystem). They
// keep their state and report what a player would see or hear; nothing is drawn or played.
using StandIn;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public sealed class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() { Host.Report("play " + name + ": " + clip?.name); }
		public void Stop() { Host.Report("stop " + name + ": " + clip?.name); }
		public void PlayOneShot(AudioClip oneShot) { Host.Report("play " + name + ": " + oneShot?.name); }
	}

	public sealed class Animator : Behaviour
	{
		public void SetTrigger(string trigger) { Host.Report("trigger " + name + ": " + trigger); }
	}

	public sealed class SpriteRenderer : Component
	{
		Sprite shown;
		bool visible = true;
		public Color color = Color.white;
		public Sprite sprite
		{
			get { return shown; }
			set { if (shown != value) Host.Report("sprite " + name + ": " + value?.name); shown = value; }
		}
		public bool enabled
		{
			get { return visible; }
			set { if (visible != value) Host.Report((value ? "show " : "hide ") + name); visible = value; }
		}
	}

	// A box of the given size round the object's position. Two colliders trigger each other when
	// one of their objects has a Rigidbody2D, as in Unity.
	public class Collider2D : Behaviour
	{
		public Vector2 size = Vector2.one;
	}

	public sealed class Rigidbody2D : Component { }

	public sealed class ParticleSystem : Component
	{
		public float duration = 1f;
		internal double playedAt = double.NegativeInfinity;
		public bool enableEmission { get; set; } = true;
		public float startRotation { get; set; }
		public void Play(bool withChildren)
		{
			foreach (ParticleSystem system in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
				system.playedAt = Host.Now;
		}
		public bool IsAlive(bool withChildren)
		{
			foreach (ParticleSystem system in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
				if (Host.Now < system.playedAt + system.duration) return true;
			return false;
		}
		public void Emit(int count) { }
	}
}
