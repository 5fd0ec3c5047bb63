using UnityEngine;

/// <summary>
/// On the resort scene's "UI Root": the counters' upgrade prompt ("upgrade_panel"), the finish-now
/// prompt ("Finish_now") and the "no_enough_coins" and "no_enough_gems" prompts. While a prompt is
/// open the counters take no taps. Each prompt's cross sits at "prompt/Panel/cross".
/// </summary>
public class upgrade_resort_ui : MonoBehaviour
{
	int upgrade_amount, upgrade_counter_no, upgrade_gems;
	int finish_counter_no, finish_gems;
	static readonly string[] prompt_names={"upgrade_panel", "Finish_now", "no_enough_coins", "no_enough_gems"};

	void Start()
	{
		foreach(string prompt_name in prompt_names)
		{
			prompt(prompt_name).SetActive(false);
		}
		show_totals();
	}

	GameObject prompt(string prompt_name)
	{
		return transform.FindChild(prompt_name).gameObject;
	}

	store_resort store()
	{
		return GameObject.Find("store_resort").GetComponent<store_resort>();
	}

	resort_upgrade_detail counter(int counter_no)
	{
		return GameObject.Find("all_counters").transform.FindChild("counter"+counter_no).GetComponent<resort_upgrade_detail>();
	}

	void show_totals()
	{
		transform.FindChild("base_ui/money_bg/money_label").GetComponent<UILabel>().text=PlayerPrefs.GetInt("Total_money").ToString();
		transform.FindChild("base_ui/gem_bg/gem_label").GetComponent<UILabel>().text=PlayerPrefs.GetInt("Total_gem").ToString();
	}

	/// <summary>
	/// Shows the price, the level out of the maximum and the minutes (the gems value) of the next
	/// upgrade; food counters show the food caption, the others the item caption.
	/// </summary>
	public void set_details_in_prompt(int amount, int counter_no, int max_upgrade, int current_upgrade, int gems, bool is_food)
	{
		upgrade_amount=amount;
		upgrade_counter_no=counter_no;
		upgrade_gems=gems;

		Transform panel=transform.FindChild("upgrade_panel/Panel");
		panel.FindChild("price").GetComponent<UILabel>().text=amount.ToString();
		panel.FindChild("level").GetComponent<UILabel>().text=current_upgrade+"/"+max_upgrade;
		panel.FindChild("minutes").GetComponent<UILabel>().text=gems.ToString();
		panel.FindChild("food_text").gameObject.SetActive(is_food);
		panel.FindChild("item_text").gameObject.SetActive(!is_food);

		open(prompt("upgrade_panel"));
	}

	/// <summary>
	/// Pays the upgrade and starts its timer; the level goes up when store_resort's countdown ends.
	/// </summary>
	void upgrade_btn()
	{
		if(PlayerPrefs.GetInt("Total_money")>=upgrade_amount)
		{
			PlayerPrefs.SetInt("Total_money", PlayerPrefs.GetInt("Total_money")-upgrade_amount);
			show_totals();
			SoundHandler.isamount_transfer=true;

			store_resort resort=store();
			resort.counter_timer_check[upgrade_counter_no-1]=true;
			PlayerPrefsX.SetBoolArray("counter_timer_on_resort", resort.counter_timer_check);
			resort.NotificationCalling(upgrade_counter_no+100, counter(upgrade_counter_no).counter_name, upgrade_gems);
			resort.CallBackTimer();

			close(prompt("upgrade_panel"));
		}
		else
		{
			open(prompt("no_enough_coins"));
		}
	}

	/// <summary>
	/// Offers to end a running timer for one gem more than its whole minutes left.
	/// </summary>
	public void finish_now_fn(int current_upgrade, int counter_no)
	{
		finish_counter_no=counter_no;
		finish_gems=counter(counter_no).min_remaining+1;
		transform.FindChild("Finish_now/Panel/gems_amount").GetComponent<UILabel>().text=finish_gems.ToString();

		open(prompt("Finish_now"));
	}

	/// <summary>
	/// Pays in gems and leaves the timer no time, so the countdown's next tick completes the upgrade
	/// and closes this prompt. A timer already left with no time is paid, so a second tap pays nothing.
	/// </summary>
	void finish_now_btn()
	{
		if(store().get_previous_time[finish_counter_no-1]<=0)
		{
			return;
		}
		if(PlayerPrefs.GetInt("Total_gem")>=finish_gems)
		{
			PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem")-finish_gems);
			show_totals();
			store().get_previous_time[finish_counter_no-1]=0;
		}
		else
		{
			open(prompt("no_enough_gems"));
		}
	}

	public void finish_now_stop_prompt()
	{
		if(prompt("Finish_now").activeSelf)
		{
			close(prompt("Finish_now"));
		}
	}

	void cross_btn(GameObject g)
	{
		close(g.transform.parent.parent.gameObject);
	}

	void open(GameObject go)
	{
		go.SetActive(true);
		set_counter_collider_false();
		SoundHandler.isopen_prompt=true;
	}

	/// <summary>
	/// Hides the prompt; the counters take taps again only once none of the four prompts is open.
	/// </summary>
	void close(GameObject go)
	{
		go.SetActive(false);
		SoundHandler.isclose_prompt=true;
		foreach(string prompt_name in prompt_names)
		{
			if(prompt(prompt_name).activeSelf)
			{
				return;
			}
		}
		set_counter_collider_true();
	}

	public void set_counter_collider_false()
	{
		set_counter_collider(false);
	}

	public void set_counter_collider_true()
	{
		set_counter_collider(true);
	}

	void set_counter_collider(bool on)
	{
		Transform counters=GameObject.Find("all_counters").transform;
		for(int i=0;i<counters.childCount;i++)
		{
			counters.GetChild(i).GetComponent<BoxCollider2D>().enabled=on;
		}
	}

	/// <summary>
	/// Redraws the affordability bars of the shown counters that have no timer running, after the
	/// coins may have changed.
	/// </summary>
	public void set_counter_anim_up_true()
	{
		Transform counters=GameObject.Find("all_counters").transform;
		for(int i=0;i<counters.childCount;i++)
		{
			resort_upgrade_detail detail=counters.GetChild(i).GetComponent<resort_upgrade_detail>();
			if(counters.GetChild(i).gameObject.activeSelf && !detail.timer_on)
			{
				detail.upgrade_amount_set();
			}
		}
	}
}
