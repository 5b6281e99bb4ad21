/*
 * Drives the title page and the menu with Host input calls and waits. The tests check the results
 * through counts of live objects, the current scene name, PlayerPrefs, globalCS fields and the
 * play, stop and trigger lines gathered in seen. Each test starts with Load, so the scene's first
 * frame has run before any input.
 */
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TitleAndMenuTests : Play
{
	/// <summary>
	/// Only spawned clones count, so the Title objects themselves are left out.
	/// </summary>
	static int Aliens() { return Host.Live().Count(go => go.name.StartsWith("Alien") && go.name.EndsWith("(Clone)")); }

	[Fact]
	public void TitleNumbersSpawnTheirAliensApartAndTheyGoWhenTheirLifetimeEnds()
	{
		Load("TitlePage");
		Host.Click(Find("Title1"));
		Host.Step();
		Assert.Equal(1, Aliens());
		Host.Click(Find("Title2"));
		Host.Step();
		Assert.Equal(2, Aliens());
		Host.Click(Find("Title3"));
		// The count does not jump at once: it goes to 5 after 0.31 s and to 6 after another 0.3 s,
		// so the aliens appear spaced in time.
		Host.Wait(0.31f);
		Assert.Equal(5, Aliens());
		Host.Wait(0.3f);
		Assert.Equal(6, Aliens());
		Assert.Contains("play Title3: tap3", seen);
		// After 2.1 s more, every clone has gone, so each alien's lifetime ends within that span.
		Host.Wait(2.1f);
		Assert.Equal(0, Aliens());
	}

	[Fact]
	public void TitleToysAnswerTheirClicks()
	{
		Load("TitlePage");
		Host.Click(Find("Bubble"));
		Host.Step();
		Assert.Contains("play Bubble: bubblePop", seen);
		Assert.Equal(1, Count("PopEffect(Clone)"));
		// The bubble itself is gone by 0.25 s, but its pop effect lasts until some point before
		// 1.05 s.
		Host.Wait(0.25f);
		Assert.Equal(0, Count("Bubble"));
		Host.Wait(0.8f);
		Assert.Equal(0, Count("PopEffect(Clone)"));

		Host.Press(Find("Spaceship"));
		Host.Release(Find("Spaceship"));
		// Press and Release each play the shake sound. Press sets trigger_shake and Release sets
		// trigger_idle. Filtering to Spaceship lines keeps that order checkable.
		Assert.Equal(new[] { "play Spaceship: spaceshipShake", "trigger Spaceship: trigger_shake", "play Spaceship: spaceshipShake", "trigger Spaceship: trigger_idle" }, seen.Where(l => l.Contains("Spaceship")));
		Host.Click(Find("FloatingAlien"));
		Host.Click(Find("LGA"));
		Host.Hover(Find("GNumber"));
		Host.Leave(Find("GNumber"));
		Assert.Equal(new[] { "play FloatingAlien: alienHello", "play LGA: lgaHello", "trigger GNumber: trigger_enter", "trigger GNumber: trigger_idle" }, seen.Skip(seen.Count - 4));
		Assert.Equal(1920f, Find("Background").GetComponent<RectTransform>().sizeDelta.x);
	}

	[Fact]
	public void SaucerShowsAfterFiveSecondsHumsWhenHoveredAndLeadsToTheMenu()
	{
		Load("TitlePage");
		GameObject saucer = Find("Saucer");
		Host.Hover(saucer);
		// Hovering before five seconds does nothing. The waits of 4.9 s and then 0.2 s bracket the
		// moment the saucer shows.
		Host.Wait(4.9f);
		Assert.DoesNotContain("play Saucer: saucerHover", seen);
		Assert.DoesNotContain("trigger Saucer: trigger_show", seen);

		Host.Wait(0.2f);
		Assert.Contains("trigger Saucer: trigger_show", seen);
		// The saucer is hovered again because the first hover came before it was shown.
		Host.Hover(saucer);
		Assert.Contains("play Saucer: saucerHover", seen);
		Host.Leave(saucer);
		Assert.Contains("stop Saucer: saucerHover", seen);

		Host.Click(saucer);
		Assert.Contains("trigger Saucer: trigger_go", seen);
		// The Menu loads between 3.9 s and 4.1 s after the click.
		Host.Wait(3.9f);
		Assert.Equal("TitlePage", Host.SceneName);
		Host.Wait(0.2f);
		Assert.Equal("Menu", Host.SceneName);
	}

	/// <summary>
	/// Each row pairs a button with the scene it opens. The effect clone's name is the button name
	/// plus "Effect(Clone)".
	/// </summary>
	[Theory]
	[InlineData("MatchGameBtn", "MatchGame")]
	[InlineData("DottoDotBtn", "DottoDot")]
	[InlineData("MemoryButton", "MemoryGame")]
	[InlineData("LetsLearnButton", "Learning")]
	public void MenuButtonsStopTheMusicShowTheirEffectAndOpenTheirGame(string button, string scene)
	{
		Load("Menu");
		Assert.Contains("play MenuMusic: menuMusic", seen);
		GameObject go = Find(button);

		Host.Hover(go);
		Host.Step();
		Assert.Contains("stop MenuMusic: menuMusic", seen);
		Assert.Equal(1, Count(button + "Effect(Clone)"));
		Host.Leave(go);
		Host.Step();
		Assert.Equal(0, Count(button + "Effect(Clone)"));

		Host.Click(go);
		Host.Wait(1.1f);
		Assert.Equal(scene, Host.SceneName);
	}

	[Fact]
	public void SettingsBarMusicButtonAndQuitPanel()
	{
		Load("TitlePage");
		Host.Click(Find("SettingsButton"));
		Host.Step();
		// A second click hides the bar, so the button toggles it.
		Host.Click(Find("SettingsButton"));
		Host.Step();
		Assert.Equal(new[] { "trigger SettingsBar: trigger_show", "trigger SettingsBar: trigger_hide" }, seen.Where(l => l.StartsWith("trigger SettingsBar")));

		Image music = Find("MusicButton").GetComponent<Image>();
		Assert.Equal(new[] { "play BGM: titleMusic" }, seen.Where(l => l.Contains("BGM")));
		Host.Click(Find("MusicButton"));
		Host.Wait(1f);
		Assert.Equal(0, globalCS.gMusicState);
		Assert.Equal("musicOff", music.sprite.name);
		// The music state is saved as 0 or 1 under MusicStateICC2.
		Assert.Equal(0, PlayerPrefs.GetInt("MusicStateICC2"));
		Assert.Equal(new[] { "play BGM: titleMusic", "stop BGM: titleMusic" }, seen.Where(l => l.Contains("BGM")));
		Host.Click(Find("MusicButton"));
		Host.Wait(1f);
		Assert.Equal(1, globalCS.gMusicState);
		Assert.Equal("musicOn", music.sprite.name);
		Assert.Equal(1, PlayerPrefs.GetInt("MusicStateICC2"));
		Assert.Equal(new[] { "play BGM: titleMusic", "stop BGM: titleMusic", "play BGM: titleMusic" }, seen.Where(l => l.Contains("BGM")));

		Host.Click(Find("QuitButton"));
		Host.Step();
		Host.Click(Find("NoButton"));
		Host.Step();
		Assert.Equal(new[] { "trigger QuitPanel: trigger_show", "trigger QuitPanel: trigger_hide" }, seen.Where(l => l.StartsWith("trigger QuitPanel")));
		// No only hides the panel. Yes sets Quitting without a frame step.
		Assert.False(Host.Quitting);
		Host.Click(Find("YesButton"));
		Assert.True(Host.Quitting);
	}

	[Fact]
	public void FirstRunSavesTheDefaultsOnceAndTheNextRunReadsThemBack()
	{
		Load("TitlePage");
		Assert.Equal(500, globalCS.gMemoryBestTime);
		Assert.Equal(1, PlayerPrefs.GetInt("ICC2_FirstTimePlay"));
		Assert.Equal(500, PlayerPrefs.GetInt("MemoryBestTimeICC2"));
		// This sets the saved music state to 0, which the next run must read back.
		Host.Click(Find("MusicButton"));

		// The next run reads the file anew.
		string next = Host.PrefsPath + ".next";
		File.Copy(Host.PrefsPath, next);
		Host.PrefsPath = next;
		Host.Reset();
		// Reset and the -1 values make sure that 500 and 0 come from the copied file and not from
		// leftover statics.
		globalCS.gMemoryBestTime = globalCS.gMusicState = -1;
		Load("TitlePage");
		Assert.Equal(500, globalCS.gMemoryBestTime);
		Assert.Equal(0, globalCS.gMusicState);
	}

	[Fact]
	public void BackgroundMusicStaysOneObjectAcrossScenes()
	{
		Load("TitlePage");
		GameObject bgm = Find("BGM");
		Load("Menu");
		Assert.Same(bgm, Find("BGM"));
		Load("TitlePage");
		// Returning to TitlePage leaves one BGM, the original one, and the title music has played
		// only once.
		Assert.Equal(1, Count("BGM"));
		Assert.Same(bgm, Find("BGM"));
		Assert.Single(seen, "play BGM: titleMusic");
	}
}
