/*
 * Tests the cloud save round trip: a save is made through the savingBtn message, other progress is
 * then written locally, and a relaunch with isLoadFromServer set loads the cloud copy and merges
 * it with the local data. Progress writes the PlayerPrefs keys the merge compares, and the
 * assertions pin down which side wins for each field.
 */
using System.IO;
using com.games.apps.main;
using UnityEngine;
using Xunit;

public class CloudSaveTests
{
	static string Cloud(Play p) { return Path.Combine(p.Dir, "android", "cloud_ResortTycoon.txt"); }

	/// <summary>
	/// Marks the first unlocked of 50 levels as unlocked and copies stars in from level 1 onward,
	/// leaving the rest false or 0; for example, unlocked 3 with stars {3, 2} gives true, true,
	/// true, false… and 3, 2, 0…. More than 50 of either would throw.
	/// </summary>
	static void Progress(int money, int gems, int unlocked, int[] stars, bool tutorial, bool room14, bool room16)
	{
		bool[] unlocks = new bool[50];
		for (int i = 0; i < unlocked; i++)
			unlocks[i] = true;
		int[] all = new int[50];
		stars.CopyTo(all, 0);
		PlayerPrefs.SetInt("Total_money", money);
		PlayerPrefs.SetInt("Total_gem", gems);
		PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", unlocks);
		PlayerPrefsX.SetIntArray("mode3_level_star_key", all);
		PlayerPrefsX.SetBool("isResortTutorial", tutorial);
		PlayerPrefsX.SetBool("room14_buy", room14);
		PlayerPrefsX.SetBool("room16_buy", room16);
	}

	/// <summary>Saves to the cloud, puts other local progress in place, then relaunches so that the cloud save is loaded and merged.</summary>
	static string Merge(Play p, System.Action cloud, System.Action local)
	{
		cloud();
		p.Run("send gamelogic_engine savingBtn");
		local();
		// Set after the local progress so that the relaunch treats this start as a load from the
		// server.
		PlayerPrefsX.SetBool("isLoadFromServer", true);
		p.Restart();
		return p.Run("wait 1");
	}

	[Fact]
	public void First_signed_in_launch_merges_the_cloud_save_and_reloads_home()
	{
		using Play p = new Play();
		Assert.True(MainPanelActivity.ctx.signedIn);
		p.Run("wait 1");
		// After the first signed-in launch the load flag is already cleared and no cloud file has
		// been written yet.
		Assert.False(PlayerPrefsX.GetBool("isLoadFromServer"));
		Assert.False(File.Exists(Cloud(p)));

		// Cloud money 5000 against local 100 merges to 5000, shown on the home coin label after
		// the reload.
		string said = Merge(p, () => PlayerPrefs.SetInt("Total_money", 5000), () => PlayerPrefs.SetInt("Total_money", 100));
		Assert.Contains("[scene home]", said);
		Assert.Equal(5000, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal("5000", p.Label("coin_label"));
		Assert.Contains("#Resort_ItemValues#", File.ReadAllText(Path.Combine(p.Dir, "GameData.txt")));
	}

	[Fact]
	public void Upload_flag_waits_for_the_first_load()
	{
		using Play p = new Play();
		saveDATA.isSaveDataOnServer = true;
		// Within 0.1 s of boot the upload request leaves no file; it must be set again after the
		// first load before a save appears.
		p.Run("wait 0.1");
		Assert.False(File.Exists(Cloud(p)));
		p.Run("wait 1");
		saveDATA.isSaveDataOnServer = true;
		p.Run("wait 0.1");
		Assert.Contains("#TotalLevelUnlock_mode1#", File.ReadAllText(Cloud(p)));
	}

	[Fact]
	public void Merge_keeps_the_further_progress_of_each_field()
	{
		using Play p = new Play();
		// Each field keeps its further value: money 5000 from the cloud, gems 50 from local, three
		// unlocks and stars 3, 2 from the cloud, the finished tutorial, and each room bought on
		// either side.
		Merge(p, () => Progress(5000, 10, 3, new[] { 3, 2 }, false, true, false),
			() => Progress(100, 50, 1, new int[0], true, false, true));
		Assert.Equal(5000, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(50, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal(new[] { true, true, true, false }, PlayerPrefsX.GetBoolArray("mode3_level_unlock_key")[..4]);
		Assert.Equal(new[] { 3, 2, 0 }, PlayerPrefsX.GetIntArray("mode3_level_star_key")[..3]);
		Assert.Equal("Enable_pocket", p.Sprite("mode3_panel/screen1/3"));
		Assert.False(PlayerPrefsX.GetBool("isResortTutorial"));
		Assert.True(PlayerPrefsX.GetBool("room14_buy"));
		Assert.True(PlayerPrefsX.GetBool("room16_buy"));

		// A save with fewer unlocks leaves unlocks and stars alone; a finished tutorial stays finished.
		Merge(p, () => Progress(0, 0, 1, new[] { 1 }, true, false, false),
			() => Progress(5000, 50, 3, new[] { 3, 2 }, false, true, true));
		Assert.Equal(new[] { true, true, true, false }, PlayerPrefsX.GetBoolArray("mode3_level_unlock_key")[..4]);
		Assert.Equal(new[] { 3, 2, 0 }, PlayerPrefsX.GetIntArray("mode3_level_star_key")[..3]);
		Assert.False(PlayerPrefsX.GetBool("isResortTutorial"));
		Assert.True(PlayerPrefsX.GetBool("room14_buy"));
		Assert.Equal(5000, PlayerPrefs.GetInt("Total_money"));
	}
}
