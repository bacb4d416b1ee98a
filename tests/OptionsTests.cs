/*
 * Covers the in-game keys during a Time Attack game started after a 5 s wait. O freezes time, the
 * clock and audio, and then screen taps step sensitivity, toggle sound and resume. T scales how
 * fast the HUD clock runs.
 */
using UnityEngine;
using Xunit;

public class OptionsTests : GameTest
{
	[Fact]
	public void O_pauses_time_and_sound_and_the_menu_sets_sensitivity_within_1_to_10_and_sound()
	{
		Play("click TimeAttack", "wait 5", "key O");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		var clock = Hud.timerGame;
		Play("wait 1");
		Assert.Equal(clock, Hud.timerGame);
		var lookX = Find("Player(Clone)").GetComponent<MouseLook>();
		var lookY = Find("PlayerCamera").GetComponent<MouseLook>();
		// One tap at 640,228 raises sensitivity by one, giving 6.
		Play("tap 640 228", "wait 0.02");
		Assert.Equal(6, lookX.sensitivityX);
		Assert.True(Shows("\"6\" skin"));
		// Six more taps would reach 12, but both axes stop at 10.
		Play(Repeat("tap 640 228", 6));
		Assert.Equal(10, lookX.sensitivityX);
		Assert.Equal(10, lookY.sensitivityY);
		// Twelve taps at 585,228 would take 10 down to -2, but both axes stop at 1.
		Play(Repeat("tap 585 228", 12));
		Assert.Equal(1, lookX.sensitivityX);
		Assert.Equal(1, lookY.sensitivityY);
		Play("tap 585 280", "wait 0.02");
		Assert.True(Shows("\"no\" skin"));
		Play("tap 640 280", "wait 0.02");
		Assert.True(Shows("\"si\" skin"));
		Play("tap 500 350", "wait 0.02");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(Shows("Back To Game"));
	}

	[Fact]
	public void T_toggles_slow_motion()
	{
		Play("click TimeAttack", "wait 5", "key T");
		var clock = Hud.timerGame;
		Play("wait 1");
		// Under slow motion the clock falls 0.3 per second of waiting, to 2 decimal places; a
		// second T restores the full second.
		Assert.Equal(clock - 0.3, Hud.timerGame, 2);
		Play("key T");
		clock = Hud.timerGame;
		Play("wait 1");
		Assert.Equal(clock - 1, Hud.timerGame, 2);
	}
}
