/*
 * Exercises the main menu through the shared GameTest helpers: scripted commands go to Play, whose
 * output is searched for sound, animation, creation and destruction lines, and Find, Engine, HUD,
 * Score and PlayerPrefs are then read directly. Hovering and clicking are covered, along with how
 * two sound channels limit menu sounds. Theories call Restart with a saved total first, then check
 * which courts it unlocks and what each way of starting a game sets up.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void Hover_turns_a_button_green_once_with_the_click_sound_and_leave_restores_it_by_code()
	{
		Assert.Contains("sound click 0.5 on MenuCamera", Play("hover Arcade"));
		Assert.Equal(Color.green, Find("Arcade").GetComponent<Renderer>().material.color);
		// Hovering the same button again, even a second later, yields no sound line, so the click
		// plays only once.
		Assert.DoesNotContain("sound", Play("wait 1", "hover Arcade"));
		// Leaving restores each button's own colour: gray for Arcade and white for Quit, not one
		// shared colour.
		Play("leave Arcade", "hover Quit", "leave Quit");
		Assert.Equal(Color.gray, Find("Arcade").GetComponent<Renderer>().material.color);
		Assert.Equal(Color.white, Find("Quit").GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void Menu_codes_play_their_animations_and_21_quits()
	{
		Assert.Contains("animation AnimacionAEscudos on menuEntero", Play("click QuickMatch"));
		Assert.Contains("animation DeEscudoAMenu on menuEntero", Play("click Back"));
		Assert.Contains("animation MenuAIns on menuEntero", Play("click Instructions"));
		Assert.Contains("animation DeInsAMenu on menuEntero", Play("click InstructionsBack"));
		Assert.Contains("animation 3_den_4 on menuEntero", Play("click Tournament"));
		// The flag is checked before the Quit click so that click alone is shown to set it.
		Assert.False(Engine.QuitRequested);
		Assert.Contains("quit", Play("click Quit"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void The_menu_drops_a_sound_when_both_channels_are_busy()
	{
		// Two hovers occupy both channels, so the Instructions click right after is silent; half a
		// second later QuickMatch gets its sound again.
		Play("hover Arcade", "hover Quit");
		Assert.DoesNotContain("sound", Play("click Instructions"));
		Assert.Contains("sound volver 0.5 on MenuCamera", Play("wait 0.5", "click QuickMatch"));
	}

	[Theory]
	[InlineData(150, false, false)]
	[InlineData(600, true, false)]
	[InlineData(601, true, true)]
	public void The_saved_total_opens_court_2_over_150_and_court_3_over_600(int genelscore, bool court2, bool court3)
	{
		// The thresholds are strict: 150 opens nothing, 600 opens only court 2, and 601 opens
		// both; each locked object exists exactly when its open one does not.
		Restart(genelscore);
		Assert.Equal(court2, Find("acsaha1") != null);
		Assert.Equal(!court2, Find("kilitlisaha1") != null);
		Assert.Equal(court3, Find("acsaha2") != null);
		Assert.Equal(!court3, Find("kilitlisaha2") != null);
	}

	[Theory]
	[InlineData("Arcade", 0)]
	[InlineData("TimeAttack", 0)]
	[InlineData("Court1", 1)]
	[InlineData("acsaha1", 2)]
	[InlineData("acsaha2", 3)]
	public void Each_way_to_start_a_game_counts_down_then_frees_the_player(string button, int court)
	{
		// A saved total of 700 unlocks both courts, so acsaha1 and acsaha2 are present to be
		// clicked.
		Restart(700);
		var output = Play("click " + button);
		foreach (var line in new[] { "destroyed menuEntero", "destroyed contentMenu", "destroyed MenuCamera",
			"made Player(Clone)", "sound countdown 1 on PlayerCamera", "\"Target: 25 Point\"", "\"05\" fontLed" })
			Assert.Contains(line, output);
		Assert.Null(Find("menuEntero"));
		Assert.Equal("PlayerCamera", Camera.main.gameObject.name);
		Assert.Equal(button == "Arcade", HUD.arcade);
		Assert.Equal(button == "TimeAttack", HUD.timeattack && Score.timeattack);
		Assert.Equal(court > 0, HUD.turnuva && Score.turnuva);
		// Arcade and TimeAttack store court 0.
		Assert.Equal(court, PlayerPrefs.GetInt("sahasecimi"));
		// Exactly one court object remains: court 0 or 1 keeps saha1, and court 3 keeps only
		// saha3.
		Assert.Equal(new[] { "saha" + Math.Max(court, 1) }, new[] { "saha1", "saha2", "saha3" }.Where(name => Find(name) != null));
		var player = Find("Player(Clone)");
		Assert.False(player.GetComponent<CharacterMotor>().enabled);
		// Each one-second wait shows the next countdown digit, 04 down to 01.
		foreach (var digit in "4321")
			Assert.Contains("\"0" + digit + "\" fontLed", Play("wait 1"));
		// The extra 1.1 s passes the end of the countdown, which hides the target label and
		// enables movement and looking.
		Play("wait 1.1");
		Assert.False(Shows("Target"));
		Assert.True(player.GetComponent<CharacterMotor>().enabled);
		Assert.True(player.GetComponent<MouseLook>().enabled);
	}
}
