/*
 * Drives the timer scene through globalCS.startTimer and checks TimeCounterCS.OutputSec and the
 * label that UpdateYourTimeCS writes. A value of 1 lets the count run, 10 holds it and 2 clears it
 * to zero.
 */
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TimerTests : Play
{
	[Fact]
	public void CountsWhileRunningHoldsAtTenAndResetsAtTwo()
	{
		Host.AddScene("Timer", () =>
		{
			new GameObject("Clock", typeof(TimeCounterCS));
			new GameObject("YourTime", typeof(Text), typeof(UpdateYourTimeCS));
		});
		SceneManager.LoadScene("Timer");
		Text text = Find("YourTime").GetComponent<Text>();

		globalCS.startTimer = 1;
		Host.Wait(2.5f);
		Assert.Equal(2, TimeCounterCS.OutputSec);
		Assert.Equal("Your Time : 2 secs", text.text);

		// After 2 more seconds at 10 the count and label still read 2, which shows that 10 holds
		// the count.
		globalCS.startTimer = 10;
		Host.Wait(2f);
		Assert.Equal(2, TimeCounterCS.OutputSec);
		Assert.Equal("Your Time : 2 secs", text.text);

		globalCS.startTimer = 2;
		Host.Step();
		Assert.Equal(0, TimeCounterCS.OutputSec);
	}
}
