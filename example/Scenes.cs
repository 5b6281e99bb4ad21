// The scenes, built as a Unity scene holds them: the objects that the scripts sit on and refer to,
// with their names, tags, components and public fields. Sprites and clips are blank named
// placeholders; prefabs stay outside the scene.
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host runs each builder while reports are muted and wakes the scripts afterwards, so nothing made
/// here is printed. Objects join the scene in the order they are made, and Host starts and updates
/// scripts in that order each frame, which is why some objects below are made after others.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// These names are the ones SceneManager.LoadScene takes. A name not added here makes Host
	/// record an error and build nothing.
	/// </summary>
	public static void Register()
	{
		Host.AddScene("TitlePage", TitlePage);
		Host.AddScene("Menu", Menu);
		Host.AddScene("MatchGame", MatchGame);
		Host.AddScene("DottoDot", DottoDot);
		Host.AddScene("MemoryGame", MemoryGame);
		Host.AddScene("Learning", Learning);
	}

	static GameObject Obj(string name, float x, float y, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}

	/// <summary>
	/// The child is made at the origin, then parented, then placed, so x and y are local to the
	/// parent. Title2 stands at (4, 2), so its child at (-1, -1.5) ends at world (3, 0.5).
	/// </summary>
	static GameObject Child(GameObject parent, string name, float x, float y, params Type[] components)
	{
		GameObject go = Obj(name, 0f, 0f, components);
		go.transform.SetParent(parent.transform);
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	/// <summary>
	/// Host leaves the object and its children out of the scene, so they never wake or update. Only
	/// copies made by Instantiate run, and each copy carries this tag.
	/// </summary>
	static GameObject Prefab(string name, string tag, params Type[] components)
	{
		GameObject go = Host.Prefab(Obj(name, 0f, 0f, components));
		go.tag = tag;
		return go;
	}

	// AudioSources in the order in which the scripts index them.
	static GameObject Sounds(GameObject go, params string[] clips)
	{
		// Each clip gets its own AudioSource. A script that indexes GetComponents<AudioSource>()
		// finds the first clip at index 0, as CS_clickDot does.
		foreach (string clip in clips) go.AddComponent<AudioSource>().clip = new AudioClip(clip);
		return go;
	}

	static Sprite[] Art(string prefix, int count)
	{
		return Enumerable.Range(0, count).Select(i => new Sprite(prefix + i)).ToArray();
	}

	/// <summary>
	/// The class is looked up by its exact, case-sensitive name, and the call throws if none
	/// matches, so a misspelt name stops the scene build.
	/// </summary>
	static Type Script(string name) { return typeof(globalCS).Assembly.GetType(name, true); }

	static Component Set(Component target, string field, object value)
	{
		// GetField finds only a public instance field. For any other name it gives null and this
		// line throws. The component is returned so that calls can chain.
		target.GetType().GetField(field).SetValue(target, value);
		return target;
	}

	static GameObject Button(string name, Action onClick)
	{
		GameObject go = Obj(name, 0f, 0f, typeof(RectTransform), typeof(Image), typeof(Button));
		go.GetComponent<Button>().onClick.AddListener(onClick);
		return go;
	}

	// globalCS and UiControllerCS share one object in every scene, with UiControllerCS's sounds.
	static UiControllerCS Globals()
	{
		return Sounds(Obj("Globals", 0f, 0f, typeof(globalCS), typeof(UiControllerCS)), "click", "button", "answerA1", "answerA2").GetComponent<UiControllerCS>();
	}

	static void TitlePage()
	{
		UiControllerCS ui = Globals();
		Obj("SettingsBar", 0f, 4f, typeof(Animator), typeof(CS_settingBarController));
		Button("SettingsButton", ui.ClogButton);
		GameObject music = Button("MusicButton", ui.MusicButton);
		CS_settingMusicState state = music.AddComponent<CS_settingMusicState>();
		state.musicOn = new Sprite("musicOn");
		state.musicOff = new Sprite("musicOff");
		music.GetComponent<Image>().sprite = state.musicOn;
		Obj("QuitPanel", 0f, 0f, typeof(Animator), typeof(CS_showHideQuitPanel));
		Button("QuitButton", ui.ActivateQuitPanel);
		Button("NoButton", ui.NoQuitApp);
		Button("YesButton", ui.YesQuitApp);
		Button("MoreAppsButton", ui.MoreApps);
		Sounds(Obj("BGM", 0f, 0f, typeof(BGMScript), typeof(MusicController)), "titleMusic");
		GameObject background = Obj("Background", 0f, 0f, typeof(RectTransform), typeof(Image), typeof(BackgroundScaler));
		RectTransform rect = background.GetComponent<RectTransform>();
		rect.sizeDelta = new Vector2(1440f, 1080f);
		background.GetComponent<BackgroundScaler>().rectTransform = rect;

		Type[] titles = { typeof(CS_clickTitle1number), typeof(CS_ClickTitle2number), typeof(CS_clickTitle3Number) };
		for (int n = 1; n <= 3; n++)
		{
			// Title n stands at x = -4 + 4n, that is 0, 4 and 8, at y 2. Its tap sound is at index
			// 0 and pop at index 1.
			GameObject title = Sounds(Obj("Title" + n, -4f + 4f * n, 2f, typeof(SpriteRenderer), titles[n - 1]), "tap" + n, "pop");
			// Title n gets fields alien1 to alienN and Alien1sp to AlienNsp, six separate prefabs
			// in all. Spawn points sit at local x = a - 2, so Title3's are at -1, 0 and 1.
			for (int a = 1; a <= n; a++)
			{
				GameObject alien = Prefab("Alien" + a, "Untagged", typeof(SpriteRenderer), typeof(AutoDelete));
				// Copies keep public fields, so each spawned alien keeps this 2-second limit.
				alien.GetComponent<AutoDelete>().lifetimeLimit = 2f;
				Set(title.GetComponent(titles[n - 1]), "alien" + a, alien);
				Set(title.GetComponent(titles[n - 1]), "Alien" + a + "sp", Child(title, "Alien" + a + "sp", a - 2f, -1.5f).transform);
			}
		}
		Sounds(Obj("Saucer", 0f, -2f, typeof(SpriteRenderer), typeof(Animator), typeof(CS_ClickSaucer)), "saucerShow", "saucerGo", "saucerHover");
		Sounds(Obj("Bubble", -6f, -3f, typeof(SpriteRenderer), typeof(CS_ClickandPop)), "bubblePop")
			.GetComponent<CS_ClickandPop>().effect = Prefab("PopEffect", "Untagged", typeof(ParticleSystem));
		GameObject floating = Sounds(Obj("FloatingAlien", 6f, -3f, typeof(SpriteRenderer), typeof(CS_clickFloatingAlien), typeof(SWS.PathIndicator)), "alienHello");
		Child(floating, "Trail", 0f, 0f, typeof(ParticleSystem));
		Sounds(Obj("Spaceship", -6f, 3f, typeof(SpriteRenderer), typeof(Animator), typeof(CS_SpaceShipAction)), "spaceshipShake");
		Sounds(Obj("LGA", 3f, -3f, typeof(SpriteRenderer), typeof(CS_ClickLGA)), "lgaHello");
		Obj("GNumber", -3f, -3f, typeof(SpriteRenderer), typeof(Animator), typeof(CS_GNumber));
	}

	static void Menu()
	{
		UiControllerCS ui = Globals();
		Button("BackButton", ui.BackToTitle);
		Sounds(Obj("MenuMusic", 0f, 0f, typeof(CS_MenuINI)), "menuMusic");
		string[] buttons = { "MatchGameBtn", "DottoDotBtn", "MemoryButton", "LetsLearnButton" };
		for (int i = 0; i < buttons.Length; i++)
		{
			// The four buttons stand at x -6, -2, 2 and 6. Each has hover at index 0 and its own
			// voice at index 1.
			GameObject button = Sounds(Obj(buttons[i], -6f + 4f * i, 0f, typeof(SpriteRenderer), typeof(CS_MenuButtonsReponder)), "hover", "say" + buttons[i]);
			CS_MenuButtonsReponder responder = button.GetComponent<CS_MenuButtonsReponder>();
			responder.effectSP = Child(button, "EffectSP", 0f, 1.5f).transform;
			responder.effect = Prefab(buttons[i] + "Effect", "Rubbish", typeof(ParticleSystem));
		}
	}

	/// <summary>
	/// Entry n - 1 names the class for number n. The case differs between entries and must match
	/// the class exactly, because Script throws otherwise.
	/// </summary>
	static readonly string[] SayScripts = { "CS_Say1", "CS_Say2", "CS_Say3", "CS_Say4", "cs_say5", "CS_say6", "CS_Say7", "CS_Say8", "CS_Say9", "CS_Say10" };

	// The counting item k of number n.
	static string ItemScript(int n, int k)
	{
		// Traced: n = 1 gives cs_s1_L1. n = 4 with k = 3 gives CS_S43L. n = 3 with k = 2 gives
		// CS_S3L2. n = 7 with k = 5 gives CS_s7L5.
		if (n == 1) return "cs_s1_L1";
		if (n == 4 && k == 3) return "CS_S43L";
		return (n <= 5 ? "CS_S" : "CS_s") + n + "L" + k;
	}

	static GameObject Buggy()
	{
		// MatchGame and DottoDot both use this help plate and buggy. The buggy starts at x -11,
		// and its two destinations lie at -8 and -4 on the same line.
		Sounds(Obj("HelpPlate", 0f, 0f, typeof(Animator), typeof(CS_helpPlate)), "helpVoice");
		GameObject buggy = Sounds(Obj("Buggy", -11f, -3.5f, typeof(SpriteRenderer), typeof(CS_moveBuggyToCenter)), "buggyEngine");
		CS_moveBuggyToCenter move = buggy.GetComponent<CS_moveBuggyToCenter>();
		move.destination = Obj("BuggyCenter", -8f, -3.5f).transform;
		move.destination2 = Obj("BuggyAway", -4f, -3.5f).transform;
		return buggy;
	}

	static void MatchGame()
	{
		UiControllerCS ui = Globals();
		Button("BackButton", ui.BackToMenu);
		Button("GA1Button", ui.ClickGA1);
		Button("GA2Button", ui.ClickGA2);
		Obj("MatchGlobals", 0f, 0f, typeof(CS_GlobalMatchGame));
		GameObject help = Sounds(Obj("HelpButton", 0f, 0f, typeof(RectTransform), typeof(Image), typeof(Button), typeof(CS_HelpResponder)), "matchHelp");
		help.GetComponent<Button>().onClick.AddListener(help.GetComponent<CS_HelpResponder>().MatchVoiceHelp);
		Buggy();
		// There is one slot per answer at x -6.16. Each slot serves as its answer's slot and as
		// its returnPoint, and the question master gets the same three.
		GameObject[] slots = { Obj("Slot1", -6.16f, 2.21f), Obj("Slot2", -6.16f, 0f), Obj("Slot3", -6.16f, -2.21f) };
		// The saucer holds this scene's only Rigidbody2D, and Host raises trigger messages only
		// for pairs where one side has a Rigidbody2D, so every overlap involves the saucer. At the
		// default size of 1 it does not touch its home at the start: |6 - 8| = 2 is at least (1 +
		// 1) / 2.
		GameObject saucer = Sounds(Obj("Saucer", 6f, 0f, typeof(SpriteRenderer), typeof(Collider2D), typeof(Rigidbody2D), typeof(cs_saucer)), "saucerFly", "saucerHome", "saucerHum");
		cs_saucer fly = saucer.GetComponent<cs_saucer>();
		fly.saucerDestination = Obj("SaucerDestination", 2f, 0f, typeof(Collider2D)).transform;
		fly.saucerHome = Obj("SaucerHome", 8f, 0f, typeof(Collider2D)).transform;
		for (int a = 1; a <= 3; a++)
		{
			Type answer = Script("cs_A" + a);
			// Answer a starts at x -15.79 and y 0.96 + a, that is 1.96, 2.96 and 3.96, with cs_Aa
			// and CS_SelectBubble on the same object.
			GameObject go = Sounds(Obj("A" + a, -15.79f, 0.96f + a, typeof(SpriteRenderer), typeof(Collider2D), answer, typeof(CS_SelectBubble)), "bubbleMove", "bubbleLatch");
			// Each answer gets its own array of eleven sprites, number0 to number10.
			Set(go.GetComponent(answer), "spriteImage", Art("number", 11));
			Set(go.GetComponent(answer), "slot", slots[a - 1].transform);
			CS_SelectBubble select = go.GetComponent<CS_SelectBubble>();
			select.returnPoint = slots[a - 1].transform;
			select.saucer = saucer.transform;
		}
		// Made after the answers, so that they see their state 0 at a round's end before the next
		// round sets 1.
		Obj("QuestionMaster", 0f, 0f, typeof(CS_MatchGameQM)).GetComponent<CS_MatchGameQM>().Slots = slots;
		Transform howMany = Obj("HowmanyLocation", 0f, -1.5f).transform;
		for (int n = 1; n <= 10; n++)
		{
			Type say = Script(SayScripts[n - 1]);
			Set(Sounds(Obj("Say" + n, 26.34f, -1.48f, typeof(SpriteRenderer), say), "howMany" + n, "click").GetComponent(say), "HowmanyLocation", howMany);
			// Number n gets n items at x -4.5 + k, starting at -3.5, so the ten numbers make 55
			// item objects, each with its count clip.
			for (int k = 1; k <= n; k++)
				Sounds(Obj("Item" + n + "_" + k, -4.5f + k, -3.5f, typeof(SpriteRenderer), Script(ItemScript(n, k))), "count" + k);
		}
		// Made after the Say objects, so that they see plate state 1 before the plate moves it on.
		Sounds(Obj("HowManyPlate", 0f, 3.5f, typeof(SpriteRenderer), typeof(Animator), typeof(CS_howManyPlate)), "plateShow", "plateRetract")
			.GetComponent<CS_howManyPlate>().spriteImage = Art("plate", 11);
		Obj("Debugger", 0f, 0f, typeof(CS_removeDebugger));
	}

	static void DottoDot()
	{
		UiControllerCS ui = Globals();
		Button("NextButton", ui.NextSecretObject);
		Button("BackButton", ui.BackToMenu);
		Obj("DotGlobals", 0f, 0f, typeof(CS_GlobalDorGame));
		Buggy();
		Transform placement = Obj("DotPlacement", 0f, 0f).transform;
		Transform floatsp = Obj("FloatSP", 0f, -4f).transform;
		for (int g = 1; g <= 5; g++)
		{
			Type script = Script("CS_dotGroup" + g);
			GameObject group = Sounds(Obj("DotGroup" + g, 20f, 0f, script), "heartbeat", "pictureStart");
			Component dots = Set(group.GetComponent(script), "dotPlacement", placement);
			Set(dots, "floatsp", floatsp);
			// Each group gets three separate floater prefabs, fifteen in all.
			for (int f = 1; f <= 3; f++) Set(dots, "floater" + f, Prefab("Floater" + g + "_" + f, "Rubbish", typeof(SpriteRenderer)));
			// Dot d sits on a circle of radius 3 around its group at an angle of 0.6d radians. Dot
			// 1 is at about (2.48, 1.69), and dot 10 is at 6 radians, just short of a full turn.
			// CS_clickDot compares dotNumber with the global count plus one, so the dots must be
			// clicked 1 to 10 in order.
			for (int d = 1; d <= 10; d++)
				Sounds(Child(group, "Dot" + d, (float)Math.Cos(d * 0.6) * 3f, (float)Math.Sin(d * 0.6) * 3f, typeof(SpriteRenderer), typeof(CS_clickDot)), "dot" + d)
					.GetComponent<CS_clickDot>().dotNumber = d;
		}
		Sounds(Obj("ItsPanel", 0f, 3f, typeof(Animator), typeof(CS_ItsPanel)), "win");
		Obj("Caption", 0f, 3f, typeof(RectTransform), typeof(Text), typeof(CS_ItsAWhat));
		Obj("MainPicture", 0f, 0f, typeof(SpriteRenderer), typeof(CS_ShowHideMainDotImage)).GetComponent<SpriteRenderer>().sprite = new Sprite("picture");
	}

	static void Learning()
	{
		UiControllerCS ui = Globals();
		Button("BackButton", ui.BackToMenu);
		Obj("LearnGlobals", 0f, 0f, typeof(CS_learnGlobal));
		Obj("Big", 5f, -2f, typeof(Animator), typeof(CS_ClickBig));
		Sounds(Obj("NextButton", 7f, -4f, typeof(Animator), typeof(CS_LnextBtn)), "next");
		Sounds(Obj("PreviousButton", -7f, -4f, typeof(Animator), typeof(CS_Lpreviousbtn)), "previous");
		for (int n = 1; n <= 10; n++)
		{
			// Lessons Learn1 to Learn10 all start at x 20. Each has comeIn at index 0 and its
			// number's voice at index 1.
			Type script = Script("CS_Learn" + n);
			GameObject lesson = Sounds(Obj("Learn" + n, 20f, 0f, script), "comeIn", "sayNumber" + n);
			Component learn = Set(lesson.GetComponent(script), "bigGsp", Child(lesson, "BigGsp", -4f, 0f).transform);
			Set(learn, "BigGreenNumber", Prefab("GN" + n, "Rubbish", typeof(SpriteRenderer), typeof(Animator), typeof(CS_clickGN1), typeof(CS_GNumber)));
			for (int k = 1; k <= n; k++)
			{
				// Integer division puts the points in rows of five: k 1 to 5 at y 1 and k 6 to 10
				// at y -0.5. Meanwhile x = k - 1.5 keeps rising from -0.5 to 8.5.
				Set(learn, "L" + k + "sp", Child(lesson, "L" + k + "sp", k - 1.5f, (k - 1) / 5 * -1.5f + 1f).transform);
				Set(learn, "Dl" + k, Prefab("Dl" + k, "Rubbish", typeof(SpriteRenderer)));
			}
			Obj("num" + n + "roll", -5.5f + n, 4f, typeof(SpriteRenderer), typeof(CS_numberBubbles1));
		}
	}

	static void MemoryGame()
	{
		UiControllerCS ui = Globals();
		Button("BackButton", ui.BackToMenu);
		GameObject help = Sounds(Obj("HelpButton", 0f, 0f, typeof(RectTransform), typeof(Image), typeof(Button), typeof(CS_HelpResponder)), "memoryHelp");
		help.GetComponent<Button>().onClick.AddListener(help.GetComponent<CS_HelpResponder>().MemoryVoiceHelp);
		Obj("MemoryGlobals", 0f, 0f, typeof(CS_MemoryGlobals));
		Sounds(Obj("HelpPlate", 0f, 0f, typeof(Animator), typeof(CS_MemoryhelpPlate)), "helpVoice");
		GameObject canvas = Obj("Canvas", 0f, 0f, typeof(RectTransform), typeof(Canvas));
		AudioController audio = Obj("AudioController", 0f, 0f, typeof(AudioSource), typeof(AudioController)).GetComponent<AudioController>();
		audio.cardAllFound = new AudioClip("cardAllFound");
		audio.cardFlip = new AudioClip("cardFlip");
		audio.cardMatch = new AudioClip("cardMatch");
		audio.cardTap = new AudioClip("cardTap");
		GameObject cardPrefab = Prefab("Card", "Untagged", typeof(RectTransform), typeof(Image), typeof(Card));
		Card card = cardPrefab.GetComponent<Card>();
		card.width = 100f;
		card.height = 100f;
		// The prefab's Image and the card's backSprite hold the same cardBack Sprite object.
		card.backSprite = cardPrefab.GetComponent<Image>().sprite = new Sprite("cardBack");
		// The grid sits under the canvas and receives the card prefab, the canvas, and a Cards
		// object with eight face sprites, card0 to card7.
		Grid grid = Child(canvas, "Grid", 0f, 0f, typeof(RectTransform), typeof(Grid)).GetComponent<Grid>();
		grid.cardPrefab = card;
		grid.canvas = canvas.GetComponent<Canvas>();
		grid.cards = Obj("Cards", 0f, 0f, typeof(Cards)).GetComponent<Cards>();
		grid.cards.cardSprites = Art("card", 8);
		Game game = Obj("Game", 0f, 0f, typeof(Game)).GetComponent<Game>();
		game.grid = grid;
		game.audio = audio;
		game.fireworkTransform = Prefab("Firework", "Untagged", typeof(ParticleSystem), typeof(CFX_AutoDestructShuriken), typeof(CFX_ShurikenThreadFix)).transform;
		// PlayButton's handler is bound to this Game, so the button is made after it.
		game.playButton = Button("PlayButton", game.startGame).transform;
		game.Congratulation = Obj("Congratulation", 0f, 2f, typeof(RectTransform), typeof(Text)).transform;
		game.Congratulation.GetComponent<Text>().text = "Congratulations!";
		Obj("TimeCounter", 0f, 0f, typeof(TimeCounterCS));
		Obj("YourTime", 0f, 4f, typeof(RectTransform), typeof(Text), typeof(UpdateYourTimeCS));
		Obj("BestTime", 0f, 4.5f, typeof(RectTransform), typeof(Text), typeof(UpdateBestTimeCS));
	}
}
