/*
 * Queued steps run one at a time from Update, and a step starts only after the one before it
 * reports Completed, so a fade finishes before the load and the next fade begin. A fade step
 * starts the Fade coroutine, which moves the overlay's alpha over the given seconds and then marks
 * its action Completed. A load step completes as soon as it calls SceneManager.LoadScene. The
 * queue lives on whichever Fader Instance returns, either found in the scene or made here with its
 * own overlay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ScreenFaderComponents.Actions;
using ScreenFaderComponents.Enumerators;

// Fades a full-screen overlay in, loads a scene and fades it out again, one queued step after
// another: Fader.Instance.FadeIn(t).LoadLevel(name).FadeOut(t).
public class Fader : MonoBehaviour
{
	static Fader instance;

	private FadeState state = FadeState.Stop;

	// Each step is an action and the arguments it is executed with.
	private readonly Queue<object[]> steps = new Queue<object[]>();
	private object running;
	private Image overlay;

	public static Fader Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<Fader>();
			}
			// A Fader made here gets a transparent black Image and DontDestroyOnLoad, so it
			// outlives the scene loads it queues.
			if (instance == null)
			{
				GameObject go = new GameObject("Fader", typeof(RectTransform), typeof(Canvas), typeof(Image));
				go.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
				instance = go.AddComponent<Fader>();
				DontDestroyOnLoad(go);
			}
			return instance;
		}
	}

	void Awake()
	{
		overlay = GetComponent<Image>();
	}

	public Fader FadeIn(float seconds)
	{
		steps.Enqueue(new object[] { new FadeAction(), this, FadeDirection.In, seconds });
		return this;
	}

	public Fader LoadLevel(string levelName)
	{
		steps.Enqueue(new object[] { new LoadLevelAction(levelName) });
		return this;
	}

	public Fader FadeOut(float seconds)
	{
		steps.Enqueue(new object[] { new FadeAction(), this, FadeDirection.Out, seconds });
		return this;
	}

	// Starts the next step once the one before is Completed.
	void Update()
	{
		// A step that is still running blocks the queue. Completed is read through whichever of
		// the two interfaces the step implements.
		if (running != null && !(running is IAction ? ((IAction)running).Completed : ((IParametrizedAction)running).Completed))
		{
			return;
		}
		running = null;
		if (steps.Count == 0)
		{
			state = FadeState.Stop;
			return;
		}
		// Item 0 is the action, and a fade's items 1 to 3 become Execute's args 0 to 2.
		object[] step = steps.Dequeue();
		running = step[0];
		if (running is IAction)
		{
			((IAction)running).Execute();
		}
		else
		{
			((IParametrizedAction)running).Execute(step[1], step[2], step[3]);
		}
	}

	IEnumerator Fade(FadeDirection direction, float seconds, IParametrizedAction action)
	{
		state = direction == FadeDirection.In ? FadeState.In : FadeState.Out;
		float from = direction == FadeDirection.In ? 0f : 1f;
		float time = 0f;
		Color color = overlay.color;
		// Example: 0.5 seconds at 1/60 s a frame takes about 30 frames, and a fade in reaches
		// alpha 0.5 at 0.25 s. With 0 seconds the loop is skipped and alpha jumps to its end
		// value.
		while (time < seconds)
		{
			time += Time.deltaTime;
			color.a = Mathf.Lerp(from, 1f - from, time / seconds);
			overlay.color = color;
			yield return null;
		}
		color.a = 1f - from;
		overlay.color = color;
		state = direction == FadeDirection.In ? FadeState.InEnd : FadeState.OutEnd;
		action.Completed = true;
	}

	// Arguments: the Fader, the FadeDirection and the seconds.
	class FadeAction : IParametrizedAction
	{
		public bool Completed { get; set; }

		public void Execute(params object[] args)
		{
			Fader fader = (Fader)args[0];
			fader.StartCoroutine(fader.Fade((FadeDirection)args[1], (float)args[2], this));
		}
	}

	class LoadLevelAction : IAction
	{
		private readonly string levelName;

		public LoadLevelAction(string levelName)
		{
			this.levelName = levelName;
		}

		public bool Completed { get; set; }

		public void Execute()
		{
			SceneManager.LoadScene(levelName);
			Completed = true;
		}
	}
}
