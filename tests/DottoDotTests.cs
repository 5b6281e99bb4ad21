/*
 * Plays the dot-to-dot scene through the Play base. A picture is started by clicking the buggy,
 * and its dots are clicked by their path under DotGroup<id>. The checks read the CS_GlobalDorGame
 * statics, object positions, UI text and the lines gathered in seen. Frames advance only through
 * Host.Step and Host.Wait, so each click here is followed by a step or a wait before its effects
 * are checked.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DottoDotTests : Play
{
	/// <summary>
	/// Counts live objects whose names start with "Floater"; a finished picture is expected to
	/// leave three, and NextButton to remove them all.
	/// </summary>
	static int Floaters() { return Host.Live().Count(go => go.name.StartsWith("Floater")); }

	// The buggy brings a picture in; the test then picks which one.
	void StartPicture(int id)
	{
		// Waits 1.6 s after the buggy click for an id from 1 to 5 to be drawn, then overwrites
		// gDotImageId with the wanted id and steps a frame, so the later checks on DotGroup<id>
		// see the chosen picture.
		Load("DottoDot");
		Host.Click(Find("Buggy"));
		Host.Wait(1.6f);
		Assert.InRange(CS_GlobalDorGame.gDotImageId, 1, 5);
		CS_GlobalDorGame.gDotImageId = id;
		Host.Step();
	}

	void ClickDots(int id, int from, int to)
	{
		// Both ends are inclusive, so ClickDots(1, 10, 10) clicks only Dot10; the step after each
		// click lets it be handled before the next one.
		for (int d = from; d <= to; d++)
		{
			Host.Click(Find("DotGroup" + id + "/Dot" + d));
			Host.Step();
		}
	}

	[Fact]
	public void PictureFinishedDotByDotShowsThePanelCaptionPictureAndFloaters()
	{
		StartPicture(1);
		Assert.Equal(Vector3.zero, Find("DotGroup1").transform.position);
		Assert.Contains("play DotGroup1: pictureStart", seen);

		ClickDots(1, 1, 9);
		Assert.Equal(9, CS_GlobalDorGame.gDotNumberCount);
		Assert.DoesNotContain("play ItsPanel: win", seen);
		ClickDots(1, 10, 10);
		// The extra step gives the finished picture a frame to bring in its panel before the
		// checks.
		Host.Step();

		// The count reads 9 after nine dots but 100 after the tenth, which marks the picture as
		// finished.
		Assert.Equal(100, CS_GlobalDorGame.gDotNumberCount);
		Assert.Equal(Enumerable.Range(1, 10).Select(d => "play Dot" + d + ": dot" + d), seen.Where(l => l.Contains(": dot")));
		Assert.Contains("trigger ItsPanel: trigger_show", seen);
		Assert.Contains("play ItsPanel: win", seen);
		Assert.Equal("Wow, it's a whale", Find("Caption").GetComponent<Text>().text);
		Assert.True(Find("MainPicture").GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(3, Floaters());
	}

	[Fact]
	public void DotOutOfOrderChangesNothing()
	{
		StartPicture(3);
		// Dot2 before Dot1 leaves the count at 0; then Dot1 twice and Dot3 leave it at 1, with one
		// dot sound only.
		ClickDots(3, 2, 2);
		Assert.Equal(0, CS_GlobalDorGame.gDotNumberCount);
		ClickDots(3, 1, 1);
		ClickDots(3, 1, 1);
		ClickDots(3, 3, 3);
		Host.Click(Find("Buggy"));
		Host.Wait(1.6f);
		Assert.Equal(3, CS_GlobalDorGame.gDotImageId);
		Assert.Equal(1, CS_GlobalDorGame.gDotNumberCount);
		Assert.Equal(new[] { "play Dot1: dot1" }, seen.Where(l => l.Contains(": dot")));
	}

	[Fact]
	public void NextAfterAFinishedPictureBringsTheNextOneAndWrapsAfterFive()
	{
		StartPicture(5);
		ClickDots(5, 1, 10);
		Host.Step();
		Assert.Equal("A friendly Dolphin", Find("Caption").GetComponent<Text>().text);
		Assert.Equal(3, Floaters());
		seen.Clear();

		// Picture 5 wraps to 1: the old group is parked at x = 20 and the new one is back at the
		// origin.
		Host.Click(Find("NextButton"));
		Host.Step();
		Assert.Equal(1, CS_GlobalDorGame.gDotImageId);
		Assert.Equal(0, CS_GlobalDorGame.gDotNumberCount);
		Assert.Equal(0, Floaters());
		Assert.Contains("trigger ItsPanel: trigger_hide", seen);
		Assert.False(Find("MainPicture").GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(20f, Find("DotGroup5").transform.position.x);
		Assert.Equal(Vector3.zero, Find("DotGroup1").transform.position);

		Host.Click(Find("NextButton"));
		Host.Step();
		Assert.Equal(2, CS_GlobalDorGame.gDotImageId);
	}
}
