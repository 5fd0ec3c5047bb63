/*
 * Tests the resort_store level scene entered through Play.Enter: Level_manager_resort's per-level
 * numbers and customer lists, counter upgrades with their timers, notifications and gem finishing,
 * room purchases, item queuing for resort_player, and one-time notices. Level and Player look up
 * components in the loaded scene, so they work only after Enter. Timings rely on "wait" advancing
 * game time, while EngineHost.Wait between Shutdown and Restart lets time pass with the game
 * closed.
 */
using System.Linq;
using com.games.apps.main;
using UnityEngine;
using Xunit;

public class ResortTests
{
	static Level_manager_resort Level() { return EngineHost.Find("Level_manager").GetComponent<Level_manager_resort>(); }
	static resort_player Player() { return EngineHost.Find("Player").GetComponent<resort_player>(); }

	[Fact]
	public void The_picked_level_sets_its_numbers_and_lists()
	{
		using Play p = new Play();
		p.Enter(5);
		Level_manager_resort level = Level();
		// Level 5 has target 55, time 129, max money 110 and 5 customers.
		Assert.Equal((55, 129, 110, 5), (level.level_target, level.level_time, level.max_money, level.total_customer));
		// The lists are sorted before comparing because they are shuffled; the order sizes 1, 1,
		// 1, 1, 3 add up to the 7 items.
		Assert.Equal(new[] { 1, 1, 2, 3, 3 }, level.custType.OrderBy(x => x));
		Assert.Equal(new[] { 1, 1, 1, 1, 3 }, level.custOrderNO.OrderBy(x => x));
		Assert.Equal(new[] { "Food1", "Food1", "Food4", "Food4", "Food6", "Food6", "Food6" }, level.custItemNO.OrderBy(x => x));

		// Every level has one order size and one type per customer, and its order sizes add up to its items.
		for (int n = 1; n <= 50; n++)
		{
			// The lists are cleared before each call because level_details is given them as they
			// stand, and a leftover entry would throw off the counts.
			level.custType.Clear();
			level.custOrderNO.Clear();
			level.custItemNO.Clear();
			level.level_details(n);
			// n sits on both sides of the tuple so that a failing assertion names the level.
			Assert.Equal((n, level.total_customer, level.total_customer, level.custItemNO.Count), (n, level.custType.Count, level.custOrderNO.Count, level.custOrderNO.Sum()));
		}
	}

	[Fact]
	public void Level_lists_are_shuffled_and_unknown_levels_give_no_target()
	{
		using Play p = new Play();
		p.Enter(50);
		Level_manager_resort level = Level();
		// Level 50 has 7 + 7 + 6 = 20 customers ordering 37 items.
		Assert.Equal((7, 7, 6), (level.custType.Count(x => x == 1), level.custType.Count(x => x == 2), level.custType.Count(x => x == 3)));
		Assert.Equal(37, level.custItemNO.Count);
		bool shuffled = false;
		// Up to three tries are made, since a single shuffle can come out sorted by chance.
		for (int i = 0; i < 3 && !shuffled; i++)
		{
			level.custType.Clear();
			level.level_details(50);
			shuffled = !level.custType.SequenceEqual(level.custType.OrderBy(x => x));
		}
		Assert.True(shuffled);

		// custType still holds the 20 entries from the level 50 call, so level 51 adds no
		// customers; its target and time read 0 and max_money reads 1462.
		level.level_details(51);
		Assert.Equal((0, 0, 1462, 20), (level.level_target, level.level_time, level.max_money, level.custType.Count));
	}

	[Fact]
	public void Counter_upgrade_runs_its_timer_and_applies_at_zero()
	{
		using Play p = new Play();
		p.Enter(1);
		Assert.Equal("green_bar", p.Find("all_counters/counter1/upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite.name);
		// Counter 1 costs 200 for level 1/3 and takes 1 minute; counter 2 stays unclickable while
		// the panel is open.
		p.Run("click all_counters/counter1");
		Assert.True(p.Shown("upgrade_panel"));
		Assert.Equal(("200", "1/3", "1"), (p.Label("upgrade_panel/Panel/price"), p.Label("upgrade_panel/Panel/level"), p.Label("upgrade_panel/Panel/minutes")));
		Assert.True(p.Shown("upgrade_panel/Panel/food_text"));
		Assert.False(p.Collider("all_counters/counter2"));

		// Upgrading posts notification 101 for 60 s and takes 1300 − 200 = 1100 coins.
		Assert.Contains("notification 101 in 60 s", p.Run("tap upgrade_panel/Panel/upgrade_btn"));
		Assert.Equal("1100", p.Label("base_ui/money_bg/money_label"));
		Assert.False(p.Shown("upgrade_panel"));
		Assert.True(p.Collider("all_counters/counter2"));
		p.Run("wait 2");
		// After 2 s the timer reads 0:58; by 60.1 s the upgrade is applied, the notification
		// callback reads "0", and the next level costs 600 and takes 2 minutes.
		Assert.Equal("0:58", p.Text("all_counters/counter1/timer_on/timer_value"));
		p.Run("wait 58.1");
		Assert.Equal(2, PlayerPrefs.GetInt("Food1_upgrade"));
		Assert.True(p.Shown("all_counters/counter1/upgrade2"));
		Assert.False(p.Shown("all_counters/counter1/upgrade1"));
		Assert.False(p.Shown("all_counters/counter1/timer_on"));
		Assert.Equal("0", MainPanelActivity.ctx.getCallBackOfNotification(101));
		p.Run("click all_counters/counter1");
		Assert.Equal(("600", "2/3", "2"), (p.Label("upgrade_panel/Panel/price"), p.Label("upgrade_panel/Panel/level"), p.Label("upgrade_panel/Panel/minutes")));
	}

	[Fact]
	public void Upgrade_timer_due_while_closed_is_applied_at_the_next_start()
	{
		using Play p = new Play();
		p.Enter(1);
		p.Run("click all_counters/counter13");
		// Counter 13's upgrade takes 180 s; 181 s pass while the game is shut down, so the restart
		// applies it and clears slot 12, counter 13's place in the zero-based timer array.
		Assert.Contains("notification 113 in 180 s", p.Run("tap upgrade_panel/Panel/upgrade_btn"));
		EngineHost.Shutdown();
		EngineHost.Wait(181);
		p.Restart();
		Assert.Equal(2, PlayerPrefs.GetInt("carpet_upgrade"));
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on_resort")[12]);
	}

	[Fact]
	public void Finish_now_costs_the_minutes_left_plus_one_in_gems()
	{
		using Play p = new Play();
		p.Enter(1);
		// After 1.1 s of a 1-minute upgrade, 0 whole minutes are left, so finishing costs 0 + 1 =
		// 1 gem; two taps charge 10 → 9 only once.
		p.Run("click all_counters/counter2", "tap upgrade_panel/Panel/upgrade_btn", "wait 1.1", "click all_counters/counter2");
		Assert.True(p.Shown("Finish_now"));
		Assert.Equal("1", p.Label("Finish_now/Panel/gems_amount"));
		p.Run("tap Finish_now/Panel/finish_btn", "tap Finish_now/Panel/finish_btn", "wait 1.1");
		Assert.Equal(9, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal(2, PlayerPrefs.GetInt("Food2_upgrade"));
		Assert.False(p.Shown("Finish_now"));
		Assert.True(p.Collider("all_counters/counter2"));

		// With no gems, finishing opens no_enough_gems, and its buy button replaces Finish_now
		// with the gem shop.
		PlayerPrefs.SetInt("Total_gem", 0);
		p.Run("click all_counters/counter3", "tap upgrade_panel/Panel/upgrade_btn", "wait 1.1", "click all_counters/counter3", "tap Finish_now/Panel/finish_btn");
		Assert.True(p.Shown("no_enough_gems"));
		p.Run("tap no_enough_gems/Panel/buy_btn");
		Assert.True(p.Shown("In_appPrompt/Panel/GemsInApp"));
		Assert.False(p.Shown("Finish_now"));
	}

	[Fact]
	public void Too_few_coins_show_yellow_bars_and_lead_to_the_shop()
	{
		using Play p = new Play();
		// With 100 coins, below the 200 price, the bars turn yellow and upgrading only opens
		// no_enough_coins without spending anything.
		PlayerPrefs.SetInt("Total_money", 100);
		p.Enter(1);
		Assert.Equal("yellow_bar", p.Find("all_counters/counter1/upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite.name);
		p.Run("click all_counters/counter1", "tap upgrade_panel/Panel/upgrade_btn", "tap no_enough_coins/Panel/cross");
		Assert.True(p.Shown("upgrade_panel"));
		Assert.False(p.Collider("all_counters/counter2"));
		p.Run("tap upgrade_panel/Panel/upgrade_btn");
		Assert.True(p.Shown("no_enough_coins"));
		Assert.Equal(100, PlayerPrefs.GetInt("Total_money"));
		p.Run("tap no_enough_coins/Panel/buy_btn");
		Assert.Equal("You don't have enough coins", p.Label("In_appPrompt/Panel/text"));
		Assert.False(p.Shown("upgrade_panel"));
	}

	[Fact]
	public void A_maxed_counter_shows_the_already_maxed_effect()
	{
		using Play p = new Play();
		// Level 3 of 3 is the maximum, so a click shows the already-maxed effect for under 3.1 s
		// instead of the panel.
		PlayerPrefs.SetInt("Food1_upgrade", 3);
		p.Enter(1);
		Assert.True(p.Shown("all_counters/counter1/tick"));
		p.Run("click all_counters/counter1");
		Assert.False(p.Shown("upgrade_panel"));
		Assert.True(p.Shown("all_counters/counter1/already_anim/anim1"));
		p.Run("wait 3.1");
		Assert.False(p.Shown("all_counters/counter1/already_anim/anim1"));
	}

	[Fact]
	public void A_ready_room_is_bought_and_stays_bought()
	{
		using Play p = new Play();
		// Room 14 costs 500, so 1300 coins leave 800; counter 9 appears, and the purchase survives
		// a restart.
		PlayerPrefsX.SetBool("room14_ready_tobuy", true);
		p.Enter(1);
		Assert.Equal("500", p.Text("room14/amount_btn/buy_amount"));
		Assert.False(p.Shown("all_counters/counter9"));
		Assert.False(p.Shown("room16/amount_btn"));
		p.Run("click room14/buy_btn");
		Assert.Equal(800, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal("800", p.Label("base_ui/money_bg/money_label"));
		Assert.True(p.Shown("all_counters/counter9"));
		Assert.False(p.Shown("room14"));

		p.Restart();
		p.Enter(1);
		Assert.True(p.Shown("all_counters/counter9"));
		Assert.False(p.Shown("room14"));
	}

	[Fact]
	public void A_room_without_the_coins_opens_the_coin_shop()
	{
		using Play p = new Play();
		PlayerPrefsX.SetBool("room16_ready_tobuy", true);
		// With 499 coins room 16 is not bought, and its buy button opens the coin shop instead.
		PlayerPrefs.SetInt("Total_money", 499);
		p.Enter(1);
		p.Run("click room16/buy_btn");
		Assert.True(p.Shown("In_appPrompt/Panel/CoinInApp"));
		Assert.False(PlayerPrefsX.GetBool("room16_buy"));
	}

	[Fact]
	public void Luggage_and_cart_items_queue_for_the_player()
	{
		using Play p = new Play();
		p.Enter(1);
		// Two clicks on the same luggage still show order number 1.
		p.Run("click luggage1", "click luggage1");
		Assert.Equal("1", p.Text("luggage1/orderNumber"));
		Assert.True(p.Shown("luggage1/order_img"));
		Assert.True(p.Shown("tutorial/tut_tapRoom1"));
		Assert.False(p.Shown("tutorial/tut_tapLug"));
		// The player's queue keeps click order, luggage 7 then Food3; after 10 s both are served
		// and the player stands at x = 3.
		p.Run("click player_cart_panel/cart_item3");
		Assert.Equal(new[] { "7", "3" }, Player().Food_counter_filling_list);
		Assert.Equal(new[] { "lugg7", "Food3" }, Player().Food_counter_name_list);
		p.Run("wait 10");
		Assert.Empty(Player().Food_counter_filling_list);
		Assert.Empty(Player().Food_counter_name_list);
		Assert.Equal(3, p.Find("Player").transform.position.x);
	}

	[Fact]
	public void Garbage_arrow_shows_after_five_seconds()
	{
		using Play p = new Play();
		p.Enter(1);
		// The garbage arrow appears between 4.8 s and 5.1 s of play.
		p.Run("wait 4.8");
		Assert.False(p.Shown("garbage/arrow"));
		p.Run("wait 0.3");
		Assert.True(p.Shown("garbage/arrow"));
	}

	[Fact]
	public void A_store_notice_shows_once_on_its_level()
	{
		using Play p = new Play();
		// Level 13 shows its notice and blocks the counters until it is closed; neither a second
		// entry to level 13 nor level 6 shows it.
		p.Enter(13);
		Assert.True(p.Shown("notify_panel"));
		Assert.Equal("notify_img2", p.Sprite("notify_panel/Panel/img"));
		Assert.False(p.Collider("all_counters/counter1"));
		p.Run("tap UI Root/notify_panel/Panel/cross");
		Assert.True(p.Collider("all_counters/counter1"));

		p.Restart();
		p.Enter(13);
		Assert.False(p.Shown("notify_panel"));
		p.Restart();
		p.Enter(6);
		Assert.False(p.Shown("notify_panel"));
	}
}
