/*
 * Drives whole rounds: a mode is started from the menu, 5 s are waited, and then hoop, zone,
 * pickup, hold and release commands follow. The tests read scoring, combos, the round clock and
 * the results screen from Hud, Shooter and PlayerPrefs. They also check how Next, Try Again and
 * Escape leave a round.
 */
using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
	[Fact]
	public void Time_attack_ends_when_the_round_clock_runs_out_and_shows_the_results_4_s_later()
	{
		// 28.5 s after the hoop the round is still running, and 0.6 s later it is over.
		Play("click TimeAttack", "wait 5", "hoop 1", "wait 28.5");
		Assert.False(Hud.gameOver);
		Play("wait 0.6");
		Assert.True(Hud.gameOver);
		// The results appear between 3.8 and 4.1 s after game over.
		Play("wait 3.8");
		Assert.False(Shows("Try Again!"));
		Play("wait 0.3");
		// One hoop outside the zone shows no combos, a 3 and a 3-point total.
		foreach (var line in new[] { "\"0       (0)\" puntajeGUI (0, 270", "\"0       (0)\" puntajeGUI (0, 320",
			"\"0\" puntajeGUI (350, 362", "\"3\" puntajeGUI (0, 440", "\"3 Pts\" puntajeGUI (0, 500", "button \"Try Again!\"" })
			Assert.True(Shows(line), line);
	}

	[Fact]
	public void Pickup_holding_and_release_throw_the_selected_ball_from_the_camera()
	{
		Play("click Arcade", "wait 5");
		Assert.Contains("\"Shoot\" verde", Play("pickup"));
		var output = Play("hold 0.5", "release");
		// A half-second hold draws the power bar at height -91.5.
		Assert.True(Shows("texture BarOn2 (964, 766, 15, -91.5)"));
		Assert.Contains("made Ball2(Clone)", output);
		var ball = Find("Ball2(Clone)").transform.position;
		Assert.Equal(56.95, ball.x, 2);
		Assert.Equal(3.9, ball.y, 2);
		Assert.Equal(-7.44, ball.z, 2);
		Assert.False(Shooter.inHand);
		Assert.True(Shows("\"Shoot\" rojo"));
	}

	[Fact]
	public void A_ball_through_a_hoop_scores_3_outside_the_zone_and_2_inside_with_net_sound_and_feedback()
	{
		Play("click TimeAttack", "wait 5");
		Assert.Contains("sound net 1 on Aro1Net", Play("hoop 1"));
		Assert.Equal(3, Hud.scoreScript.score);
		// The 3 stays on the BigLed past 2.9 s and is gone by 3.1 s.
		Play("wait 2.9");
		Assert.True(Shows("\"3\" BigLed"));
		Play("wait 0.2");
		Assert.False(Shows("\"3\" BigLed"));
		// Inside the zone a hoop adds 2, making 3 + 2 = 5; back outside it adds 3, making 8.
		Play("zone in", "hoop 2");
		Assert.True(Shows("\"2\" BigLed"));
		Assert.Equal(5, Hud.scoreScript.score);
		Play("zone out", "hoop 1");
		Assert.Equal(8, Hud.scoreScript.score);
	}

	[Fact]
	public void Next_saves_a_tournament_round_over_the_target_and_starts_the_next_level()
	{
		Play("click Court1", "wait 5");
		// Seven hoops from outside the zone give 21 base points, which is the genelscore saved
		// below from a start of 0.
		Play(Repeat("hoop 1", 7));
		Play("wait 29", "wait 4.2");
		Assert.True(Shows("button \"Next!\""));
		Play("tap 100 460", "wait 0.02");
		Assert.Equal(21, PlayerPrefs.GetInt("genelscore"));
		Assert.Equal(2, Hud.level);
		Assert.True(Shows("\"Target: 50 Point\""));
		Assert.True(Shows("\"04\" fontLed"));
		// The next round's bonus clock starts again at 30, so its results add no negative bonus.
		Assert.Equal(30, Hud.timerParaBonificacion);
		Play("wait 4", "wait 30");
		Assert.True(Shows("\"0\" puntajeGUI (0, 382"));
		Assert.True(Shows("\"31 Pts\""));
	}

	[Fact]
	public void Try_again_asks_for_the_interstitial_saves_the_score_and_reloads_the_menu()
	{
		// Starting from 10, two hoops stay short of the target, so no Next button appears; the
		// same tap is Try Again and saves 10 + 6 = 16.
		Restart(10);
		Play("click Court1", "wait 5", "hoop 1", "hoop 1", "wait 29", "wait 4.2");
		Assert.False(Shows("button \"Next!\""));
		var output = Play("tap 100 460");
		Assert.Contains("interstitial requested", output);
		Assert.Contains("load scene 0", output);
		Assert.Equal(16, PlayerPrefs.GetInt("genelscore"));
		Assert.NotNull(Find("menuEntero"));
	}

	[Fact]
	public void Escape_reloads_the_menu_without_saving_and_the_next_game_keeps_nothing_of_the_last()
	{
		// A hoop and five throws are scored before Escape, yet genelscore stays 0.
		Play("click Arcade", "wait 5", "hoop 1");
		for (int i = 0; i < 5; i++) Play("pickup", "hold 0.1", "release");
		Assert.Contains("load scene 0", Play("key Escape"));
		Assert.NotNull(Find("menuEntero"));
		Assert.Equal(0, PlayerPrefs.GetInt("genelscore"));
		// A tournament after the arcade game starts at the start spot and ends on its own clock.
		Play("click Court1", "wait 5");
		Assert.Equal(58.1, Find("Player(Clone)").transform.position.x, 2);
		Play("wait 30");
		Assert.True(Hud.gameOver);
	}

	[Fact]
	public void An_arcade_round_moves_the_player_at_15_balls_left_and_ends_after_20_throws_with_no_negative_bonus()
	{
		Play("click Arcade", "wait 5", "hoop 1", "hoop 1");
		// Five throws take the ball count from 20 to 15, which moves the player to x 36, z 2.45.
		for (int i = 0; i < 5; i++) Play("pickup", "hold 0.1", "release");
		Play("wait 0.02");
		Assert.True(Shows("\"15\" fontLed (534, -20"));
		var spot = Find("Player(Clone)").transform.position;
		Assert.Equal(36.0, spot.x, 2);
		Assert.Equal(2.45, spot.z, 2);
		for (int i = 0; i < 14; i++) Play("pickup", "hold 0.1", "release");
		Assert.False(Hud.gameOver);
		// Fourteen more throws leave one ball and the round is still running; it ends on the 20th
		// throw.
		Play("wait 30", "pickup", "hold 0.1", "release", "wait 0.02");
		Assert.True(Hud.gameOver);
		// Over 30 s the bonus clock stops at 0: 6 points and one x2 combo give 8.
		Play("wait 4.2");
		Assert.True(Shows("\"0\" puntajeGUI (0, 382"));
		Assert.True(Shows("\"8 Pts\""));
	}

	[Fact]
	public void Two_then_three_balls_in_a_row_give_the_x2_then_x3_combo_and_the_results_count_them()
	{
		Play("click TimeAttack", "wait 5", "hoop 1", "hoop 1");
		// Two hoops in a row show x2, and a third hoop 2.1 s later shows x3.
		Assert.True(Shows("texture x2 "));
		Play("wait 2.1", "hoop 1");
		Assert.True(Shows("texture x3 "));
		// Three hoops give 9 points, plus 2 for the x2 and 3 for the x3, making 14; each combo row
		// counts one with its multiplier in brackets.
		Play("wait 30", "wait 4.2");
		foreach (var line in new[] { "\"1       (2)\" puntajeGUI (0, 270", "\"1       (3)\" puntajeGUI (0, 320", "\"14 Pts\"" })
			Assert.True(Shows(line), line);
	}
}
