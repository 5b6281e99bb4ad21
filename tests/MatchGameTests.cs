/*
 * Plays rounds of the match game. The buggy click starts a round, a number from 1 to 10 lands in
 * CS_GlobalMatchGame.gNumber, and one of the answers A1 to A3 is dragged onto the Saucer.
 * Random.InitState fixes the draw in some tests, while others overwrite gNumber after StartRound
 * to choose the round. The checks read gGameState, gSaucerState, gCountNumber, positions and the
 * lines in seen.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class MatchGameTests : Play
{
	static string SpriteOf(string name) { return Find(name).GetComponent<SpriteRenderer>().sprite.name; }

	static void AssertAt(string name, string place)
	{
		Assert.True(Vector3.Distance(Find(name).transform.position, Find(place).transform.position) < 0.01f, name + " is not at " + place);
	}

	// Plays up to the question: the buggy leaves, a number is drawn and the answers reach their slots.
	void StartRound()
	{
		Load("MatchGame");
		Host.Click(Find("Buggy"));
		Host.Step();
		Assert.Contains("trigger HelpPlate: trigger_hide", seen);
		Host.Wait(1.4f);
		// gGameState is expected at 0 1.4 s after the click; the further second, 2.4 s in all,
		// lets the answers reach their slots.
		Assert.Equal(0, CS_GlobalMatchGame.gGameState);
		Host.Wait(1f);
	}

	[Fact]
	public void WholeRoundThroughToTheNextOne()
	{
		Random.InitState(7);
		StartRound();
		Assert.Single(seen, l => l.StartsWith("sprite A3:"));
		int n = CS_GlobalMatchGame.gNumber;
		Assert.InRange(n, 1, 10);
		Assert.Equal("plate" + n, SpriteOf("HowManyPlate"));
		Host.Click(Find("HelpButton"));
		Host.Click(Find("GA1Button"));
		Host.Click(Find("GA2Button"));
		Assert.Equal(new[] { "play HelpButton: matchHelp", "play Globals: answerA1", "play Globals: answerA2" }, seen.Skip(seen.Count - 3));
		AssertAt("Saucer", "SaucerDestination");
		for (int a = 1; a <= 3; a++) AssertAt("A" + a, "Slot" + a);
		// The test expects A1 to carry number<n> and the other two not to, which is why dragging
		// A1 counts as the right answer.
		Assert.Equal("number" + n, SpriteOf("A1"));
		Assert.NotEqual("number" + n, SpriteOf("A2"));
		Assert.NotEqual("number" + n, SpriteOf("A3"));

		Host.Drag(Find("A1"), Find("Saucer"));
		Assert.Contains("play A1: bubbleLatch", seen);
		Assert.Contains("play Say" + n + ": howMany" + n, seen);
		AssertAt("Say" + n, "HowmanyLocation");
		// The wait is one second for each item plus 1.5 s, for example 4.5 s for n = 3, after
		// which the game should be at state 2 with the saucer back at its destination.
		Host.Wait(n + 1.5f);
		Assert.Equal(Enumerable.Range(1, n).Select(k => "show Item" + n + "_" + k), seen.Where(l => l.StartsWith("show Item")));
		Assert.Contains("play Saucer: saucerHome", seen);
		Assert.Equal(2, seen.Count(l => l == "trigger HowManyPlate: trigger_show"));
		Assert.Equal(2, CS_GlobalMatchGame.gGameState);
		AssertAt("Saucer", "SaucerDestination");
		Assert.False(Find("Item" + n + "_1").GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(2, seen.Count(l => l == "play A1: bubbleMove"));
	}

	[Fact]
	public void AfterARoundOfTenTheNextRoundShowsNoneOfItsItems()
	{
		Random.InitState(7);
		StartRound();
		// Forcing gNumber to 10 after the answers are placed gives a round of ten; 14 s later the
		// next number must differ and none of the Item10 sprites may still be shown.
		CS_GlobalMatchGame.gNumber = 10;
		Host.Drag(Find("A1"), Find("Saucer"));
		Host.Wait(14f);
		Assert.NotEqual(10, CS_GlobalMatchGame.gNumber);
		Assert.All(Enumerable.Range(1, 10), k => Assert.False(Find("Item10_" + k).GetComponent<SpriteRenderer>().enabled, "Item10_" + k + " is shown"));
	}

	[Fact]
	public void WrongAnswerGoesBackAndTheRoundWaits()
	{
		Random.InitState(11);
		StartRound();
		Host.Drag(Find("A2"), Find("Saucer"));
		// The wrong answer's bubbleMove must be the last reported line, A2 must be back in Slot2,
		// gSaucerState must stay at 1, and no number may be spoken.
		Assert.Equal("play A2: bubbleMove", seen.Last());
		AssertAt("A2", "Slot2");
		Host.Wait(3f);
		Assert.Equal(1, CS_GlobalMatchGame.gSaucerState);
		Assert.DoesNotContain(seen, l => l.StartsWith("play Say"));
	}

	[Fact]
	public void EveryNumberCountsThroughAllItsItems()
	{
		for (int n = 1; n <= 10; n++)
		{
			StartRound();
			CS_GlobalMatchGame.gNumber = n;
			Host.Drag(Find("A1"), Find("Saucer"));
			seen.Clear();
			// Steps at most 60 * (n + 3) frames, which is 240 for n = 1 and 780 for n = 10, and
			// stops early once gCountNumber reaches 100; seen was cleared after the drag, so only
			// this round's lines are compared.
			for (int frame = 0; frame < 60 * (n + 3) && CS_GlobalMatchGame.gCountNumber != 100; frame++) Host.Step();
			Assert.Equal(100, CS_GlobalMatchGame.gCountNumber);
			Assert.Equal(10, CS_GlobalMatchGame.gSaucerState);
			Assert.Equal(Enumerable.Range(1, n).Select(k => "show Item" + n + "_" + k), seen.Where(l => l.StartsWith("show Item")));
		}
	}
}
