/*
 * Times a Fader scene change: still Menu at 0.9 s, TitlePage by 1.1 s with the overlay near-opaque
 * at both, clear by 1.7 s, and the same Fader kept.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FaderTests : Play
{
	[Fact]
	public void ChangesTheSceneAfterTheFadeInAndClearsTheOverlayAfterTheFadeOut()
	{
		Load("Menu");
		Host.Click(Find("BackButton"));
		Image overlay = Fader.Instance.GetComponent<Image>();

		Host.Wait(0.9f);
		Assert.Equal("Menu", Host.SceneName);
		Assert.InRange(overlay.color.a, 0.8f, 1f);

		Host.Wait(0.2f);
		Assert.Equal("TitlePage", Host.SceneName);
		Assert.InRange(overlay.color.a, 0.8f, 1f);

		Host.Wait(0.6f);
		Assert.Equal(0f, overlay.color.a);
		Assert.Same(Fader.Instance, Find("Fader").GetComponent<Fader>());
	}
}
