/*
 * Drives the home scene through a Play session and checks its visible state and PlayerPrefs:
 * first-launch defaults, the daily bonus calendar, level picker paging, settings, languages, the
 * back key, sign-in before leaderboards, the privacy prompt and timed effects. Tests that seed
 * PlayerPrefs call Restart afterwards so that the home scene reads those values at boot. Lines
 * such as "wait 0.6" advance game time, so assertions placed between waits check when things
 * appear.
 */
using System;
using com.games.apps.main;
using UnityEngine;
using Xunit;

public class HomeTests
{
	[Fact]
	public void First_launch_writes_defaults_and_shows_home()
	{
		using Play p = new Play();
		Assert.Equal("home", Application.loadedLevelName);
		// A fresh install starts with 1300 coins, 10 gems and English, with only level 1 unlocked;
		// level 2 shows disabled, with its collider off and no stars.
		Assert.Equal(1300, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("english", PlayerPrefs.GetString("language_select"));
		Assert.Equal(new[] { true, false }, PlayerPrefsX.GetBoolArray("mode3_level_unlock_key")[..2]);
		Assert.Equal("1300", p.Label("coin_label"));
		Assert.Equal("10", p.Label("gem_label"));
		Assert.Equal("Enable_pocket", p.Sprite("mode3_panel/screen1/1"));
		Assert.Equal("brown_star", p.Sprite("mode3_panel/screen1/1/star3"));
		Assert.Equal("Disable_pocket", p.Sprite("mode3_panel/screen1/2"));
		Assert.False(p.Find("mode3_panel/screen1/2").GetComponent<BoxCollider>().enabled);
		Assert.False(p.Find("mode3_panel/screen1/2/star1").activeSelf);
		Assert.True(p.Shown("Tutorial/tut_welcome"));

		// The top bar fills in over time: diamond_bg is up by 0.25 s while leader_btn is not, and
		// language_btn is up by 0.55 s.
		p.Run("wait 0.25");
		Assert.True(p.Shown("diamond_bg"));
		Assert.False(p.Shown("leader_btn"));
		p.Run("wait 0.3");
		Assert.True(p.Shown("language_btn"));
	}

	[Fact]
	public void Next_day_shows_the_next_reward_claimed_once()
	{
		using Play p = new Play();
		// The last bonus date is stored as DateTime.ToBinary text; one day ago with day 3 claimed
		// gives the Day 4 panel, worth 5 gems.
		PlayerPrefs.SetString("dailybonus_date", DateTime.Now.AddDays(-1).ToBinary().ToString());
		PlayerPrefs.SetInt("daily_bonus_day", 3);
		p.Restart();

		Assert.True(p.Shown("daily_bonus_panel"));
		Assert.Equal("Day 4", p.Label("daily_bonus_panel/Panel/day_no"));
		Assert.Equal("5", p.Label("daily_bonus_panel/Panel/day_amount"));
		Assert.Equal("gem_img", p.Sprite("daily_bonus_panel/Panel/reward_img"));
		Assert.True(p.Shown("daily_bonus_panel/Panel/tick3"));
		Assert.False(p.Shown("daily_bonus_panel/Panel/tick4"));
		Assert.Equal("Day 5", p.Label("daily_bonus_panel/Panel/day_text4"));
		// Claim is tapped twice but pays once: gems go from 10 to 15.
		p.Run("tap daily_bonus_panel/Panel/claim_btn", "tap daily_bonus_panel/Panel/claim_btn");
		Assert.Equal(15, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("15", p.Label("gem_label"));
		p.Run("wait 0.6");
		Assert.False(p.Shown("daily_bonus_panel"));
	}

	/// <summary>
	/// The cases trace as follows: the same day shows nothing and keeps day 3; a two-day gap resets
	/// to day 1 worth 50; the day after day 7 wraps to day 1 worth 50; and the day after day 6
	/// gives day 7 worth 11. The stored day is advanced at launch.
	/// </summary>
	[Theory]
	[InlineData(0, 3, false, 3, 0)]
	[InlineData(2, 3, true, 1, 50)]
	[InlineData(1, 7, true, 1, 50)]
	[InlineData(1, 6, true, 7, 11)]
	public void Daily_bonus_follows_the_calendar_gap(int daysAgo, int day, bool shown, int nextDay, int amount)
	{
		using Play p = new Play();
		PlayerPrefs.SetString("dailybonus_date", DateTime.Now.AddDays(-daysAgo).ToBinary().ToString());
		PlayerPrefs.SetInt("daily_bonus_day", day);
		p.Restart();
		Assert.Equal(shown, p.Shown("daily_bonus_panel"));
		Assert.Equal(nextDay, PlayerPrefs.GetInt("daily_bonus_day"));
		if (shown)
			Assert.Equal(amount.ToString(), p.Label("daily_bonus_panel/Panel/day_amount"));
	}

	[Fact]
	public void Level_picker_pages_and_loads_the_picked_level()
	{
		using Play p = new Play();
		// Current level 15 makes the picker open on screen 2, since (15 − 1) / 10 + 1 = 2, with
		// the back arrow enabled.
		PlayerPrefs.SetInt("current_level_mode3", 15);
		p.Run("wait 0.6", "tap mode3_go");
		Assert.True(p.Shown("mode3_panel/screen2"));
		Assert.Equal("left_enable_btn", p.Sprite("back_mode3"));
		p.Run("tap next_mode3");
		Assert.True(p.Shown("mode3_panel/screen3"));
		Assert.False(p.Shown("mode3_panel/screen2"));
		p.Run("swipe right");
		Assert.True(p.Shown("mode3_panel/screen2"));
		p.Run("tap close_mode3", "wait 0.6");
		Assert.False(p.Shown("Level_prompt_mode3"));

		// After a close the picker reopens on screen 2, and one swipe right reaches screen 1,
		// whose back arrow is disabled.
		p.Run("tap mode3_go", "swipe right");
		Assert.True(p.Shown("mode3_panel/screen1"));
		Assert.Equal("left_disable_btn", p.Sprite("back_mode3"));
		// Picking level 1 loads resort_store behind the loading panel and stores 1 as the current
		// level.
		p.Run("tap mode3_panel/screen1/1");
		Assert.Equal("resort_store", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("current_level_mode3"));
		Assert.True(p.Shown("Loading_root/LoadingPanel"));
	}

	[Fact]
	public void Settings_toggle_sound_and_music()
	{
		using Play p = new Play();
		p.Run("wait 0.6", "tap setting_btn");
		Assert.True(p.Shown("settings_prompt/Panel/sound_on"));
		Assert.True(p.Find("SoundHandler/music").GetComponent<AudioSource>().isPlaying);
		// Each toggle both saves its PlayerPrefs flag and swaps the on button for the off one;
		// music stops playing at once.
		p.Run("tap settings_prompt/Panel/sound_on", "tap settings_prompt/Panel/music_on");
		Assert.False(PlayerPrefsX.GetBool("Sound"));
		Assert.False(PlayerPrefsX.GetBool("music"));
		Assert.True(p.Shown("settings_prompt/Panel/sound_off"));
		Assert.True(p.Shown("settings_prompt/Panel/music_off"));
		Assert.False(p.Find("SoundHandler/music").GetComponent<AudioSource>().isPlaying);
		// With sound off, closing the prompt must not play the close click, so the play count
		// stays the same.
		int clicks = p.Find("SoundHandler/close_prompt").GetComponent<AudioSource>().plays;
		p.Run("tap settings_prompt/Panel/cross", "wait 0.6");
		Assert.False(p.Shown("settings_prompt"));
		Assert.Equal(clicks, p.Find("SoundHandler/close_prompt").GetComponent<AudioSource>().plays);
	}

	[Fact]
	public void A_language_changes_home_and_shop_texts()
	{
		using Play p = new Play();
		// Picking Italian relabels the home screen, the exit prompt and, after the language prompt
		// closes, the shop prompts.
		p.Run("wait 0.6", "tap language_btn", "tap language_prompt/Panel/italian/btn");
		Assert.Equal("italian", PlayerPrefs.GetString("language_select"));
		Assert.Equal("Selezionare Livello", p.Label("select_level"));
		Assert.Equal("Uscita", p.Label("exit_prompt/Panel/exit_text"));
		Assert.True(p.Shown("language_prompt/Panel/italian/tick_l"));
		Assert.False(p.Shown("language_prompt/Panel/english/tick_l"));
		p.Run("tap language_prompt/Panel/cross", "wait 0.6", "tap buy_coin");
		Assert.False(p.Shown("language_prompt"));
		Assert.Equal("negozio", p.Label("In_appPrompt/Panel/text"));
		Assert.Equal("Vuoi comprare?", p.Label("In_appConfirmationPrompt/Panel/Label"));
	}

	[Fact]
	public void Back_key_closes_the_top_prompt_else_asks_to_exit()
	{
		using Play p = new Play();
		// Escape closes the top prompt first; only a further escape with nothing open brings up
		// the exit prompt.
		p.Run("wait 0.6", "tap setting_btn", "key escape");
		Assert.False(p.Shown("settings_prompt"));
		Assert.False(p.Shown("exit_prompt"));
		p.Run("key escape");
		Assert.True(p.Shown("exit_prompt"));
		Assert.Contains("open url: https://play.google.com/store/apps/details?id=", p.Run("tap exit_prompt/Panel/exit_data/rate_btn"));
		p.Run("tap exit_prompt/Panel/exit_data/no_btn", "wait 0.6");
		Assert.False(p.Shown("exit_prompt"));
		p.Run("key escape", "tap exit_prompt/Panel/exit_data/yes_btn");
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void Leaderboard_signs_in_first()
	{
		using Play p = new Play();
		p.Run("wait 0.6");
		// Signed out, the first tap only signs in without showing leaderboards; the second tap
		// shows them.
		MainPanelActivity.ctx.signedIn = false;
		Assert.DoesNotContain("leaderboards", p.Run("tap leader_btn"));
		Assert.True(MainPanelActivity.ctx.signedIn);
		Assert.Contains("leaderboards shown", p.Run("tap leader_btn"));
	}

	[Fact]
	public void Privacy_policy_hides_ads_and_blocks_the_top_bar()
	{
		using Play p = new Play();
		// While the privacy prompt is open, ads are hidden and the settings button does nothing;
		// closing it by its button or by escape shows ads again.
		p.Run("wait 0.6", "tap privacy_btn", "tap setting_btn");
		Assert.True(MainPanelActivity.ctx.adsHidden);
		Assert.False(p.Shown("settings_prompt"));
		p.Run("tap privacy_policy_prompt/close");
		Assert.False(MainPanelActivity.ctx.adsHidden);
		Assert.False(p.Shown("privacy_policy_prompt"));
		p.Run("tap privacy_btn", "key escape");
		Assert.False(p.Shown("privacy_policy_prompt"));
		Assert.False(MainPanelActivity.ctx.adsHidden);
	}

	[Fact]
	public void Coming_soon_shine_and_story()
	{
		using Play p = new Play();
		// The coming-soon label is gone within 0.7 s; the shine is up at 5.1 s of play and gone by
		// 5.6 s, and the story button loads the story scene.
		p.Run("tap building_extra2");
		Assert.True(p.Shown("building_extra2/coming_soon"));
		p.Run("wait 0.7");
		Assert.False(p.Shown("building_extra2/coming_soon"));
		p.Run("wait 4.4");
		Assert.True(p.Shown("shine"));
		p.Run("wait 0.5");
		Assert.False(p.Shown("shine"));
		p.Run("tap story_btn");
		Assert.Equal("story", Application.loadedLevelName);
	}
}
