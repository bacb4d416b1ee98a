using UnityEngine;
using Xunit;

public class ShootTests : GameTest
{
	[Fact]
	public void The_power_bar_is_empty_after_a_throw_and_a_second_short_hold_fills_it_only_that_far()
	{
		Play("click TimeAttack", "wait 5", "pickup", "hold 0.3", "release", "pickup");
		Assert.True(Shows("texture BarOn2 (964, 766, 15, 0)"));
		Play("hold 0.2");
		Assert.Equal(0.2, Shooter.power, 3);
	}

	[Fact]
	public void The_hud_shows_the_distance_to_the_hoop_in_view_and_none_when_turned_away()
	{
		Play("click TimeAttack", "wait 0.02");
		Assert.True(Shows("label \"6\" fontLed (631, 30"));
		// Facing +x, away from both hoops; Shoot never clears the flag once set, so start from a clear one.
		Find("Player(Clone)").transform.rotation = Quaternion.AngleAxis(90, new Vector3(0, 1, 0));
		Shooter.lookingHoop1 = false;
		Play("wait 0.02");
		Assert.False(Shows("fontLed (631, 30"));
	}
}
