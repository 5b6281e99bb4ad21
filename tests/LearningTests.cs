/*
 * Walks the Learning scene's ten lessons. NextButton and PreviousButton wrap between 1 and 10, and
 * clicking a lesson's big-number clone brings its "Dl" items in over time.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class LearningTests : Play
{
	static int Items() { return Host.Live().Count(go => go.name.StartsWith("Dl")); }

	static void Press(string button)
	{
		// Two frames after the click let the lesson change settle before any check.
		Host.Click(Find(button));
		Host.Step(2);
	}

	static void AssertShown(int lesson)
	{
		// The shown lesson sits at the origin with one GN<lesson>(Clone); its num roll is opaque
		// and the other nine are at half alpha.
		Assert.Equal(lesson, CS_learnGlobal.gLearnId);
		Assert.Equal(Vector3.zero, Find("Learn" + lesson).transform.position);
		Assert.Equal(1, Count("GN" + lesson + "(Clone)"));
		for (int n = 1; n <= 10; n++)
			Assert.Equal(n == lesson ? 1f : 0.5f, Find("num" + n + "roll").GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void LessonBringsItsItemsOneASecondAfterTheBigNumberIsClicked()
	{
		Load("Learning");
		Host.Step();
		AssertShown(1);
		Assert.Contains("play Learn1: sayNumber1", seen);
		Assert.Contains("trigger Big: trigger_show", seen);
		Press("NextButton");
		Press("NextButton");
		Press("NextButton");
		AssertShown(4);
		Assert.Contains("play Learn4: sayNumber4", seen);

		Host.Hover(Find("GN4(Clone)"));
		Assert.Contains("trigger GN4(Clone): trigger_enter", seen);
		Host.Click(Find("GN4(Clone)"));
		Host.Step();
		// Lesson 4 gives one item at once, a second about a second later and four by 3.1 s, after
		// which the count stays at four.
		Assert.Equal(1, Items());
		Host.Wait(1.1f);
		Assert.Equal(2, Items());
		Host.Wait(2f);
		Assert.Equal(4, Items());
		Host.Wait(2f);
		Assert.Equal(4, Items());
	}

	[Fact]
	public void NextAndPreviousWrapAtBothEndsAndClearTheItems()
	{
		Load("Learning");
		Host.Step();
		Host.Click(Find("GN1(Clone)"));
		Host.Step();
		Assert.Equal(1, Items());

		Press("PreviousButton");
		AssertShown(10);
		Assert.Equal(0, Items());
		// The lesson left behind is parked at x = 20, and its clone and items are gone.
		Assert.Equal(20f, Find("Learn1").transform.position.x);
		Assert.Equal(0, Count("GN1(Clone)"));

		Press("NextButton");
		AssertShown(1);
		Assert.Equal(20f, Find("Learn10").transform.position.x);
		Press("PreviousButton");
		Press("PreviousButton");
		AssertShown(9);
	}
}
