/*
 * Plays the memory game with 16 cards in eight pairs, found by grouping the live Card components
 * by id. Tap clicks a card and waits 0.6 s. Matched pairs end hidden, while unlike cards turn back
 * after a further second. A finished game stores its time under MemoryBestTimeICC2 in PlayerPrefs,
 * and the test reads that value back after a reset.
 */
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MemoryGameTests : Play
{
	static Card[] Cards() { return Host.Live().Select(go => go.GetComponent<Card>()).Where(c => c != null).ToArray(); }

	static void Tap(Card card)
	{
		Host.Click(card.gameObject);
		Host.Wait(0.6f);
	}

	void StartGame()
	{
		Load("MemoryGame");
		Assert.Contains("trigger HelpPlate: trigger_show", seen);
		Host.Click(Find("HelpButton"));
		Assert.Equal("play HelpButton: memoryHelp", seen.Last());
		Host.Click(Find("PlayButton"));
		Host.Step();
		Assert.Contains("trigger HelpPlate: trigger_hide", seen);
		Assert.False(Find("PlayButton").activeSelf);
		Assert.Equal(16, Cards().Length);
		Assert.All(Cards().GroupBy(c => c.id), pair => Assert.Equal(2, pair.Count()));
	}

	[Fact]
	public void WholeGameEndsWithTheCongratulationAndANewBestTime()
	{
		StartGame();
		foreach (var pair in Cards().GroupBy(c => c.id))
		{
			Tap(pair.First());
			Tap(pair.Last());
			Assert.True(pair.All(c => c.hidden));
		}
		Assert.Equal(16, seen.Count(l => l == "made Firework(Clone)"));
		Assert.Contains("play AudioController: cardAllFound", seen);
		// Eight pairs of two 0.6 s taps take about 9.6 s, so a time from 5 to 20 seconds is
		// expected.
		int time = TimeCounterCS.OutputSec;
		Assert.InRange(time, 5, 20);

		Host.Wait(1.1f);
		Assert.Empty(Cards());
		Assert.True(Find("Congratulation").activeSelf);
		Assert.True(Find("PlayButton").activeSelf);
		Assert.Equal(time, PlayerPrefs.GetInt("MemoryBestTimeICC2"));
		Assert.Equal("Best Time : " + time + " secs", Find("BestTime").GetComponent<Text>().text);
		Host.Wait(1f);
		Assert.Equal(0, Count("Firework(Clone)"));

		// The prefs file is copied and PrefsPath is pointed at the copy, so PlayerPrefs reloads
		// from the new path, and the best time must still show after Host.Reset and a fresh load.
		string next = Host.PrefsPath + ".next";
		File.Copy(Host.PrefsPath, next);
		Host.PrefsPath = next;
		Host.Reset();
		Load("MemoryGame");
		Assert.Equal("Best Time : " + time + " secs", Find("BestTime").GetComponent<Text>().text);
	}

	[Fact]
	public void UnlikeCardsTurnBackAndAFaceUpCardIgnoresATap()
	{
		StartGame();
		Card first = Cards()[0], other = Cards().First(c => c.id != first.id);
		Tap(first);
		Assert.True(first.frontSide);
		Assert.Equal("card" + first.id, first.GetComponent<Image>().sprite.name);
		Tap(first);
		Assert.Equal(1, seen.Count(l => l == "play AudioController: cardTap"));

		Tap(other);
		Assert.True(first.frontSide && other.frontSide);
		Host.Wait(1f);
		Assert.Contains("play AudioController: cardFlip", seen);
		Assert.False(first.frontSide || other.frontSide);
		Assert.Equal("cardBack", first.GetComponent<Image>().sprite.name);
		Assert.Equal("cardBack", other.GetComponent<Image>().sprite.name);
		Assert.False(first.hidden || other.hidden);
	}
}
