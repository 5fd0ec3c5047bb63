// The engine's part of the start: the game's three scenes, built from plain objects with the
// names, components and inspector values that the game's scripts look up. Sprites are placeholders
// named after their field.
using System;
using UnityEngine;

/// <summary>
/// Builds the three scenes that EngineHost loads by name. Each builder makes objects through Obj,
/// which reuses children that already exist, so later calls can add to objects made earlier. Shop
/// builds the same in-app prompts in both home and the resort, wired to that scene's labels.
/// </summary>
public static class Scenes
{
	/// <summary>The billing's catalogue: gem packs 1-6, then coin packs 1-6.</summary>
	static readonly string[] products = {
		"crazygames.games.crm.pack1=$0.99", "crazygames.games.crm.pack2=$1.99", "crazygames.games.crm.pack3=$4.99",
		"crazygames.games.crm.pack4=$9.99", "crazygames.games.crm.pack5=$19.99", "crazygames.games.crm.pack6=$49.99",
		"crazygames.games.crm.1500coins=$0.99", "crazygames.games.crm.4000coins=$1.99", "crazygames.games.crm.12000coins=$4.99",
		"crazygames.games.crm.28000coins=$9.99", "crazygames.games.crm.50000coins=$19.99", "crazygames.games.crm.120000coins=$49.99" };
	/// <summary>
	/// Pack sizes used only as the starting label text of Gems1-6 and Coin1-6, indexed by pack
	/// number minus one; for example, Coin3 shows "12000" and Gems3 shows "70".
	/// </summary>
	static readonly int[] gem_packs = { 10, 25, 70, 150, 350, 1000 };
	static readonly int[] coin_packs = { 1500, 4000, 12000, 28000, 50000, 120000 };
	/// <summary>
	/// Each name becomes a "Panel/&lt;name&gt;" child of the language prompt, with a hidden tick
	/// and a button under it, so these strings are object names as they stand.
	/// </summary>
	static readonly string[] languages = { "english", "france", "russian", "korean", "japenese", "spanish", "portuguese", "german", "italian" };
	/// <summary>
	/// Counter i, from 1 to 21, takes entry i-1 as its counter_name. upgrade_resort_ui passes that
	/// name to store_resort.NotificationCalling, so this list must keep 21 entries in counter
	/// order.
	/// </summary>
	static readonly string[] counters = { "Food1", "Food2", "Food3", "Food4", "Food5", "Food6", "room1", "room2", "room3", "room4", "room5", "room6",
		"carpet", "pool", "parrot", "entry_floor", "painting", "reception", "lamp", "sofa", "resort_player" };

	/// <summary>
	/// Program.Main sets this before Game.Start. Home copies it into rateUs_feedBack while it
	/// builds, so a change made after the scene is built does not reach that scene's object.
	/// </summary>
	public static int smtp_port = 2525;

	public static void Register()
	{
		// Clearing first means a second Register leaves no stale prices. Each entry is cut at '='
		// into the key and the price, so every entry must hold an '='. StoreManagerScript.Start
		// reads prices from this catalogue, which is why Game.Start registers before it boots.
		Prime31.GoogleIAB.catalogue.Clear();
		foreach (string p in products)
			Prime31.GoogleIAB.catalogue[p.Split('=')[0]] = p.Split('=')[1];
		// These are the names that scenes are loaded by: Program boots "engine", and
		// gamelogic_engine.Start names "home".
		EngineHost.Register("engine", Engine);
		EngineHost.Register("home", Home);
		EngineHost.Register("resort_store", Resort);
	}

	/// <summary>
	/// Walks the '/'-separated path one part at a time, reusing an existing child of that name and
	/// creating one only when it is missing. With a null parent the first part is always a new root
	/// object, even if one of that name exists. For example, Obj(prompt, "Panel/text") reuses the
	/// Panel that Prompt made and adds text under it.
	/// </summary>
	static GameObject Obj(GameObject parent, string path, bool active = true)
	{
		Transform t = parent == null ? null : parent.transform;
		foreach (string part in path.Split('/'))
		{
			Transform next = t == null ? null : t.FindChild(part);
			if (next == null)
			{
				next = new GameObject(part).transform;
				if (t != null)
					next.parent = t;
			}
			t = next;
		}
		// Only the last object on the path is hidden; parts created on the way stay active.
		// Passing true never re-activates an object that is already hidden.
		if (!active)
			t.gameObject.SetActive(false);
		return t.gameObject;
	}

	static UILabel Label(GameObject parent, string path, string text = "")
	{
		UILabel label = Obj(parent, path).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// The BoxCollider is what Game.Touchable checks before it delivers a tap. UIButtonMessage
	/// carries the target and function name that the tap is routed to. A button created inactive
	/// gets the same parts, but cannot be touched until it is shown.
	/// </summary>
	static GameObject Button(GameObject parent, string path, GameObject target, string function, bool active = true)
	{
		GameObject go = Obj(parent, path, active);
		go.AddComponent<BoxCollider>();
		UIButtonMessage message = go.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = function;
		return go;
	}

	/// <summary>
	/// Later "Panel/..." paths under the prompt land on this Panel, because Obj reuses it.
	/// </summary>
	static GameObject Prompt(GameObject parent, string path)
	{
		GameObject go = Obj(parent, path);
		Obj(go, "Panel").AddComponent<Animator>();
		return go;
	}

	static Sprite Art(string name) { return new Sprite(name); }

	/// <summary>Fills each Sprite field of the script with a placeholder named after the field.</summary>
	static void Placeholders(MonoBehaviour script)
	{
		// GetFields() with no flags returns public fields only, and only fields of exactly type
		// Sprite are filled. A Sprite[] field such as store_notifyChk_resort.all_img is skipped,
		// which is why Resort fills that array by hand.
		foreach (var f in script.GetType().GetFields())
			if (f.FieldType == typeof(Sprite))
				f.SetValue(script, Art(f.Name));
	}

	/// <summary>
	/// StoreManagerScript, SoundHandler, gamelogic_engine and loadingScript call DontDestroyOnLoad
	/// in Awake, so those objects live on into home. gamelogic_engine.Start names "home" and raises
	/// loading_bar_anim, and loadingScript's next Update then shows LoadingPanel and loads that
	/// scene.
	/// </summary>
	static void Engine()
	{
		GameObject logic = new GameObject("gamelogic_engine");
		logic.AddComponent<gamelogic_engine>();
		logic.AddComponent<saveDATA>();
		// Resort builds no object of this name; upgrade_resort_ui finds "store_resort" with
		// GameObject.Find.
		new GameObject("store_resort").AddComponent<store_resort>();

		GameObject sound = new GameObject("SoundHandler");
		SoundHandler sh = sound.AddComponent<SoundHandler>();
		// Gives each cue its own child AudioSource. SoundHandler.Update calls Play on the field of
		// any raised cue, so every field below must be set.
		Func<string, AudioSource> source = name => Obj(sound, name).AddComponent<AudioSource>();
		sh.music = source("music");
		sh.button_popup = source("button_popup");
		sh.open_prompt = source("open_prompt");
		sh.close_prompt = source("close_prompt");
		sh.button_click = source("button_click");
		sh.shopping_cart = source("shopping_cart");
		sh.upgrade_item = source("upgrade_item");
		sh.amount_transfer = source("amount_transfer");

		new GameObject("StoreManagerScript").AddComponent<StoreManagerScript>();
		GameObject loading = new GameObject("Loading_root");
		loading.AddComponent<loadingScript>();
		// Starts hidden; loadingScript finds it by this exact name and shows it when a load
		// begins.
		Obj(loading, "LoadingPanel", false);
	}

	/// <summary>The shop (INAppHandler with inAppScript) and its four prompts, in home and in the resort.</summary>
	static inAppScript Shop(GameObject ui, UILabel money_label, UILabel gem_label)
	{
		// StoreManagerScript.purchase_succeeded finds the shop's confirmation prompt through
		// GameObject.Find("INAppHandler"), so this name must stay as it is.
		GameObject handler = new GameObject("INAppHandler");
		inAppScript shop = handler.AddComponent<inAppScript>();
		shop.money_label = money_label;
		shop.gem_label = gem_label;
		shop.watch_earncoin = Art("watch_earncoin");
		shop.watch_eargems = Art("watch_eargems");
		// A null parent makes these root objects, created hidden.
		shop.coin_anim_p = Obj(null, "coin_anim_p", false);
		shop.gem_anim_p = Obj(null, "gem_anim_p", false);

		GameObject prompt = shop.In_appPrompt = Prompt(ui, "In_appPrompt");
		Label(prompt, "Panel/text");
		Button(prompt, "Panel/nextBtn", handler, "moneyBuy_fun");
		Button(prompt, "Panel/backBtn", handler, "gemsBuy_fun");
		Button(prompt, "Panel/coins_tab", handler, "moneyBuy_fun");
		Button(prompt, "Panel/gems_tab", handler, "gemsBuy_fun");
		Button(prompt, "Panel/cross", handler, "cross_btn");
		// Home copies this object into home_script.ad_colony_btn after Shop returns.
		shop.ad_colony_btn = Obj(prompt, "Panel/ad_colony_btn");
		shop.ad_colony_btn.AddComponent<UI2DSprite>();
		shop.ad_colony_btn.AddComponent<BoxCollider>();
		// Builds Coin1-6 and Gems1-6 side by side. Each buy_btn gets an empty "amount" label as
		// its child, next to a pack-size label and an icon named after the pack number.
		for (int i = 1; i <= 6; i++)
		{
			GameObject coin = Obj(prompt, "Panel/CoinInApp/Coin" + i);
			Label(Button(coin, "buy_btn", handler, "open_confirmationPromptCoins"), "amount");
			Label(coin, "coin_amount", coin_packs[i - 1].ToString());
			Obj(coin, "icon").AddComponent<UI2DSprite>().sprite2D = Art("coin_icon" + i);
			GameObject gems = Obj(prompt, "Panel/GemsInApp/Gems" + i);
			Label(Button(gems, "buy_btn", handler, "open_confirmationPromptGems"), "amount");
			Label(gems, "gems_amount", gem_packs[i - 1].ToString());
			Obj(gems, "icon").AddComponent<UI2DSprite>().sprite2D = Art("gem_icon" + i);
		}
		// Coins paid with gems.
		GameObject offer = Obj(prompt, "Panel/CoinInApp/CoinForGems");
		Label(Button(offer, "buy_btn", handler, "coin_Pack"), "amount", "20");
		Label(offer, "coin_amount", "2000");

		// purchase_succeeded parses Panel/Coin/coin_amount with int.Parse, so that label must hold
		// a whole number when the billing answers. It starts empty here.
		GameObject confirm = shop.In_appConfirmationPrompt = Prompt(ui, "In_appConfirmationPrompt");
		Label(confirm, "Panel/Label");
		Label(confirm, "Panel/shop");
		// Uses Obj directly because Label takes no active flag, and this label has to start
		// hidden.
		Obj(confirm, "Panel/notGemsLbl", false).AddComponent<UILabel>().text = "Not enough gems";
		Label(Button(confirm, "Panel/Coin/buy_btn", handler, ""), "amount");
		Label(Button(confirm, "Panel/Coin/buy_btn_coin", handler, ""), "amount");
		Label(confirm, "Panel/Coin/coin_amount");
		Obj(confirm, "Panel/Coin/icon").AddComponent<UI2DSprite>();
		Button(confirm, "Panel/cross", handler, "cross_btnCon");

		GameObject owned = shop.item_ownedPrompt = Prompt(ui, "item_ownedPrompt");
		Label(owned, "Panel/Label");
		Label(owned, "Panel/Label2");
		Button(owned, "Panel/cross", handler, "cross_btnCon");

		GameObject congrats = shop.In_congrate_prompt = Prompt(ui, "In_congrate_prompt");
		Obj(congrats, "Panel/Coin/icon").AddComponent<UI2DSprite>();
		Label(congrats, "Panel/Coin/coin_amount");
		Button(congrats, "Panel/ok", handler, "close_inAppcongrates");
		return shop;
	}

	/// <summary>
	/// Placeholders runs first, so every Sprite field of home_script has a named placeholder before
	/// the wiring below. The scene's buttons target the "home" object, where home_script receives
	/// the function names.
	/// </summary>
	static void Home()
	{
		GameObject home = new GameObject("home");
		home_script hs = home.AddComponent<home_script>();
		Placeholders(hs);
		GameObject ui = new GameObject("UI Root");

		hs.money_bg = Obj(ui, "money_bg");
		hs.coin_label = Label(hs.money_bg, "coin_label");
		hs.diamond_bg = Obj(ui, "diamond_bg");
		hs.gem_label = Label(hs.diamond_bg, "gem_label");
		hs.setting_btn_go = Button(ui, "setting_btn", home, "setting_btn");
		hs.leader_btn = Button(ui, "leader_btn", home, "score_btn");
		hs.language_btn = Button(ui, "language_btn", home, "select_lang");
		hs.help_btn = Obj(ui, "help_btn");
		hs.mode3_go = Button(ui, "mode3_go", home, "select_mode3");
		Button(ui, "privacy_btn", home, "privacy_policy_open");
		Button(ui, "story_btn", home, "story_start");
		for (int i = 1; i <= 2; i++)
			Obj(Button(ui, "building_extra" + i, home, "building_extra_click"), "coming_soon", false);
		GameObject shine = new GameObject("shine_home");
		shine_home sh = shine.AddComponent<shine_home>();
		sh.initial_img = Art("initial_img");
		sh.shine = Obj(ui, "shine", false);
		sh.shine.AddComponent<UI2DSprite>();

		GameObject tutorial = hs.Tutorial = Obj(ui, "Tutorial");
		Button(tutorial, "tut_welcome", home, "tut_welcome_false", false);
		Obj(tutorial, "tut_enter", false);
		Obj(tutorial, "tut_selectLevel", false);

		// The prompt starts hidden, so its panel and levels report "in a hidden parent" in
		// Game.Show until it is opened.
		hs.Level_prompt_mode3 = Obj(ui, "Level_prompt_mode3", false);
		GameObject panel = hs.mode3_panel = Obj(hs.Level_prompt_mode3, "mode3_panel");
		panel.AddComponent<Animator>();
		Label(panel, "select_level");
		Button(panel, "back_mode3", home, "mode3_back").AddComponent<UI2DSprite>().sprite2D = Art("left_disable_btn");
		Button(panel, "next_mode3", home, "mode3_next").AddComponent<UI2DSprite>().sprite2D = Art("right_enable_btn");
		Button(panel, "close_mode3", home, "mode3_close");
		// Fifty levels are split into five hidden screens of ten, using (i-1)/10+1. Level 10 gives
		// 9/10+1 = 1, and level 11 gives 10/10+1 = 2. Each level has a disabled Animator on its
		// text, a lock and three stars.
		for (int i = 1; i <= 50; i++)
		{
			// This runs for every level, so each screen is hidden ten times. The Button on the
			// next line only adds a child and never re-activates the screen.
			Obj(panel, "screen" + ((i - 1) / 10 + 1), false);
			GameObject level = Button(panel, "screen" + ((i - 1) / 10 + 1) + "/" + i, home, "level_press_mode3");
			level.AddComponent<UI2DSprite>();
			Label(level, "level_text", i.ToString()).gameObject.AddComponent<Animator>().enabled = false;
			Obj(level, "lock");
			for (int s = 1; s <= 3; s++)
				Obj(level, "star" + s).AddComponent<UI2DSprite>();
		}

		GameObject bonus = hs.daily_bonus_panel = Prompt(ui, "daily_bonus_panel");
		// Hidden after Prompt because Prompt has no active flag; the language prompt below is
		// handled the same way.
		bonus.SetActive(false);
		foreach (string name in new[] { "daily_rew_text", "come_back_text", "day_no", "day_amount" })
			Label(bonus, "Panel/" + name);
		Label(Button(bonus, "Panel/claim_btn", home, "claim_daily_bonus"), "claim_text");
		Button(bonus, "Panel/close", home, "daily_reward_close");
		Obj(bonus, "Panel/reward_img").AddComponent<UI2DSprite>();
		for (int i = 1; i <= 6; i++)
		{
			Obj(bonus, "Panel/tick" + i, false);
			Obj(bonus, "Panel/day_img" + i).AddComponent<UI2DSprite>();
			Label(bonus, "Panel/day_text" + i);
		}

		GameObject exit = hs.exit_prompt = Prompt(ui, "exit_prompt");
		foreach (string name in new[] { "exit_text", "exit_data/more_cust_text", "exit_data/want_exit_text" })
			Label(exit, "Panel/" + name);
		Label(Button(exit, "Panel/exit_data/rate_btn", home, "rate_us"), "rate_us_text");
		Button(exit, "Panel/exit_data/yes_btn", home, "exit_yes");
		Button(exit, "Panel/exit_data/no_btn", home, "exit_no");

		GameObject settings = hs.settings_prompt = Prompt(ui, "settings_prompt");
		Label(settings, "Panel/set_text");
		// The on and off objects for sound and music are both built shown, and each pair sends the
		// same function.
		hs.sound_on_obj = Button(settings, "Panel/sound_on", home, "sound_btn");
		hs.sound_off_img = Button(settings, "Panel/sound_off", home, "sound_btn");
		hs.music_on_img = Button(settings, "Panel/music_on", home, "music_btn");
		hs.music_off_img = Button(settings, "Panel/music_off", home, "music_btn");
		Button(settings, "Panel/cross", home, "setting_crossBtn");

		GameObject language = hs.language_prompt = Prompt(ui, "language_prompt");
		language.SetActive(false);
		Label(language, "Panel/language_text");
		foreach (string name in languages)
		{
			Obj(language, "Panel/" + name).AddComponent<UI2DSprite>();
			Obj(language, "Panel/" + name + "/tick_l", false);
			Button(language, "Panel/" + name + "/btn", home, "lang_set");
		}
		Button(language, "Panel/cross", home, "close_lang");

		hs.unlockMode_Prompt = Obj(ui, "unlockMode_Prompt");
		hs.privacy_policy_prompt = Obj(ui, "privacy_policy_prompt", false);
		Button(hs.privacy_policy_prompt, "close", home, "privacy_policy_close");

		GameObject feedback = Obj(ui, "feedback_prompt");
		rateUs_feedBack rate = feedback.AddComponent<rateUs_feedBack>();
		rate.smtp_host = "127.0.0.1";
		rate.smtp_port = smtp_port;
		rate.rate_us_prompt_new = Obj(ui, "rate_us_prompt_new");
		Label(feedback, "Panel/mail_box/Label", "Press here to Write");
		GameObject submit = Button(feedback, "Panel/submit_btn", feedback, "SendEmail");
		rate.submitting_text = Obj(submit, "submitText", false).AddComponent<UILabel>();
		Obj(submit, "feedBackText", false);
		Button(feedback, "Panel/mail_btn", feedback, "SendEmail_old");

		// Shop is given home's own coin and gem labels, so the shop writes to the same labels the
		// home screen shows.
		inAppScript shop = Shop(ui, hs.coin_label, hs.gem_label);
		hs.In_appPrompt = shop.In_appPrompt;
		hs.ad_colony_btn = shop.ad_colony_btn;
		Button(hs.money_bg, "buy_coin", shop.gameObject, "moneyBuy_fun");
		Button(hs.diamond_bg, "buy_gems", shop.gameObject, "gemsBuy_fun");
	}

	/// <summary>
	/// upgrade_resort_ui finds its prompts and the base_ui money and gem labels by path under this
	/// UI Root, so the paths below must match its FindChild strings.
	/// </summary>
	static void Resort()
	{
		new GameObject("Level_manager").AddComponent<Level_manager_resort>();
		new GameObject("resort_upgrade");
		GameObject ui = new GameObject("UI Root");
		ui.AddComponent<upgrade_resort_ui>();
		UILabel money_label = Label(ui, "base_ui/money_bg/money_label");
		UILabel gem_label = Label(ui, "base_ui/gem_bg/gem_label");
		GameObject shop = Shop(ui, money_label, gem_label).gameObject;

		GameObject upgrade = Obj(ui, "upgrade_panel");
		foreach (string name in new[] { "price", "level", "minutes" })
			Label(upgrade, "Panel/" + name);
		Label(upgrade, "Panel/food_text", "Upgrade food");
		Label(upgrade, "Panel/item_text", "Upgrade item");
		Button(upgrade, "Panel/upgrade_btn", ui, "upgrade_btn");
		GameObject finish = Obj(ui, "Finish_now");
		Label(finish, "Panel/gems_amount");
		Button(finish, "Panel/finish_btn", ui, "finish_now_btn");
		// These buttons target the shop's moneyBuy_fn_call and gemsBuy_fun_call, which are not the
		// function names home's buy buttons use.
		Button(Obj(ui, "no_enough_coins"), "Panel/buy_btn", shop, "moneyBuy_fn_call");
		Button(Obj(ui, "no_enough_gems"), "Panel/buy_btn", shop, "gemsBuy_fun_call");
		store_notifyChk_resort notify = ui.AddComponent<store_notifyChk_resort>();
		notify.notify_panel = Obj(ui, "notify_panel");
		Obj(notify.notify_panel, "Panel/img").AddComponent<UI2DSprite>();
		notify.all_img = new Sprite[10];
		for (int i = 0; i < 10; i++)
			notify.all_img[i] = Art("notify_img" + i);
		// upgrade_resort_ui.cross_btn closes the grandparent of the GameObject it is passed; for a
		// cross at name/Panel/cross, that is the prompt itself. notify_panel is not among its four
		// prompts, so close's check ignores it.
		foreach (string name in new[] { "upgrade_panel", "Finish_now", "no_enough_coins", "no_enough_gems", "notify_panel" })
			Button(ui, name + "/Panel/cross", ui, "cross_btn");

		GameObject all = new GameObject("all_counters");
		for (int i = 1; i <= 21; i++)
		{
			// Counters 9 to 12 start hidden because i < 9 || i > 12 is false for them; these are
			// the counter numbers 9+r that the room buy buttons below carry. Every child of
			// all_counters needs a BoxCollider2D, because set_counter_collider fetches one from
			// each child.
			GameObject counter = Obj(all, "counter" + i, i < 9 || i > 12);
			counter.AddComponent<BoxCollider2D>();
			resort_upgrade_detail detail = counter.AddComponent<resort_upgrade_detail>();
			Placeholders(detail);
			detail.counter_name = counters[i - 1];
			detail.max_upgrade = 3;
			// Counters 1-6, named Food1-Food6, get the food cost and gem arrays, and all later
			// counters get the item arrays. For example, counter 7, "room1", gets 400 and 1200.
			bool food = i <= 6;
			detail.upgrade_amount_arr = food ? new[] { 200, 600, 0, 0 } : new[] { 400, 1200, 0, 0 };
			detail.gems_arr = food ? new[] { 1, 2, 0, 0 } : new[] { 0, 4, 0, 0 };
			for (int u = 1; u <= 3; u++)
				Obj(counter, "upgrade" + u);
			for (int s = 1; s <= 4; s++)
				Obj(counter, "upgrade_anim/New Sprite" + s).AddComponent<SpriteRenderer>();
			Obj(counter, "tick", false);
			Obj(counter, "already_anim/anim1", false);
			Obj(counter, "already_anim/anim2", false);
			// timer_value is made while timer_on is still active, and the next line reuses
			// timer_on to hide it along with that child.
			Obj(counter, "timer_on/timer_value").AddComponent<TextMesh>();
			Obj(counter, "timer_on", false);
			Obj(counter, "upgrade_effect_particle", false);
		}

		int[] rooms = { 14, 16, 18, 19 };
		for (int r = 0; r < 4; r++)
		{
			GameObject room = new GameObject("room" + rooms[r]);
			GameObject buy = Obj(room, "buy_btn");
			buy.AddComponent<BoxCollider2D>();
			buy_rooms_script script = buy.AddComponent<buy_rooms_script>();
			script.counter_no = 9 + r;
			script.amount = 500;
			Obj(room, "amount_btn/buy_amount").AddComponent<TextMesh>();
		}

		new GameObject("Player").AddComponent<resort_player>();
		GameObject waypoints = new GameObject("WaypointsHolder");
		waypoints.AddComponent<resort_wayPointHolder>();
		// Waypoints are named "1" to "21" and placed at (i, 2, 0). resort_wayPointHolder looks
		// them up by the counter-number string at the head of the queue. Pressing cart item 3
		// queues "3", so the player walks from its start at the origin toward (3, 2, 0) at speed 4
		// per second.
		for (int i = 1; i <= 21; i++)
			Obj(waypoints, i.ToString()).transform.position = new Vector3(i, 2, 0);

		for (int i = 1; i <= 2; i++)
		{
			GameObject luggage = new GameObject("luggage" + i);
			luggage.AddComponent<BoxCollider2D>();
			resort_trolly_pickup pickup = luggage.AddComponent<resort_trolly_pickup>();
			// The two luggage pickups get counter numbers 7 and 8, with room and trolley numbers 1
			// and 2.
			pickup.counter_number = 6 + i;
			pickup.room_no = i;
			pickup.trolly_no = i;
			Obj(luggage, "orderNumber").AddComponent<TextMesh>();
			Obj(luggage, "order_img");
		}

		GameObject cart = new GameObject("player_cart_panel");
		cart.AddComponent<resort_cart_slider>();
		// Five cart items, each with a collider and cart_item_press; resort_cart_slider's
		// itemN_pressed queues food N.
		for (int i = 1; i <= 5; i++)
		{
			GameObject item = Obj(cart, "cart_item" + i);
			item.AddComponent<BoxCollider2D>();
			item.AddComponent<cart_item_press>();
		}

		GameObject garbage = new GameObject("garbage");
		garbage.AddComponent<garbage_handling>();
		Obj(garbage, "arrow");

		GameObject tutorial = new GameObject("tutorial");
		Obj(tutorial, "tut_tapLug");
		// Only tut_tapLug starts shown; the other tutorial steps are created hidden.
		foreach (string name in new[] { "tut_tapRoom1", "tut_upgrade_burger1", "tut_upgrade_burger2" })
			Obj(tutorial, name, false);
	}
}
