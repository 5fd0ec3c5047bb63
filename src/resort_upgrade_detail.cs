/*
 * Holds one counter's upgrade level, which is saved in PlayerPrefs under counter_name+"_upgrade"
 * and starts at 1. Start loads the level, shows the matching "upgradeN" child and prices the next
 * level. It then colours the bar green if Total_money covers the price and yellow if not, or shows
 * the tick once the level reaches max_upgrade. A tap opens the purchase prompt on
 * upgrade_resort_ui, or its finish-now view while timer_on is set. Code that changes
 * current_upgrade calls set_updated_counter to save the level and refresh the children, and
 * show_effect to flash the particle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class resort_upgrade_detail : MonoBehaviour 
{
	public string counter_name;
	public int max_upgrade;
	public int current_upgrade;
	GameObject ui_root;
	public bool timer_on;  
	public int min_remaining = 0;

	public int[] upgrade_amount_arr = new int[4];
	public int[] gems_arr = new int[4];

	int upgrade_amount;
	int gems_amount;
	int counter_no = 1;

	public Sprite yellow_bar,yellow_bar2 ,yellow_bar3, yellow_bar4, green_bar, green_bar2 ,green_bar3 , green_bar4;

	void Start () 
	{
		if (!PlayerPrefs.HasKey (counter_name+"_upgrade"))
			PlayerPrefs.SetInt (counter_name+"_upgrade",1);
		
		current_upgrade=PlayerPrefs.GetInt (counter_name+"_upgrade");
		// The counter number is parsed from the object name past its first seven characters, so
		// "counter3" gives 3. A name whose tail is not an integer makes int.Parse throw.
		counter_no = int.Parse (name.Substring (7));
		update_img_set ();
		ui_root = GameObject.Find ("UI Root");
		upgrade_amount_set ();
	}

	public void upgrade_amount_set()
	{
		// The price depends on the next level: level 1 uses the first array entries and level 2
		// the second. For any other level, both amounts keep their previous values, which start at
		// zero.
		switch (current_upgrade+1) 
		{
		case 2:
			upgrade_amount = upgrade_amount_arr [0];
			gems_amount = gems_arr [0];
			break;
		case 3:
			upgrade_amount = upgrade_amount_arr [1];
			gems_amount = gems_arr [1];
			break;
		}

		if (current_upgrade < max_upgrade) 
		{
			// A price equal to the saved total counts as affordable.
			if (upgrade_amount <= PlayerPrefs.GetInt("Total_money"))
			{
				transform.FindChild ("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer> ().sprite = green_bar;
				transform.FindChild ("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer> ().sprite = green_bar2;
				transform.FindChild ("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer> ().sprite = green_bar3;
				transform.FindChild ("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer> ().sprite = green_bar4;
				transform.FindChild ("upgrade_anim").gameObject.SetActive (true);
			}
			else
			{
				transform.FindChild ("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer> ().sprite = yellow_bar;
				transform.FindChild ("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer> ().sprite = yellow_bar2;
				transform.FindChild ("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer> ().sprite = yellow_bar3;
				transform.FindChild ("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer> ().sprite = yellow_bar4;
				transform.FindChild ("upgrade_anim").gameObject.SetActive (true);
			}
		}
		else 
		{
			transform.FindChild ("tick").gameObject.SetActive(true);
		}
	}

	public void update_img_set()
	{
		// Every child from upgrade1 to upgradeN must exist here, because unlike
		// set_updated_counter this loop does not check for null.
		for (int i = 1; i <= max_upgrade; i++)
		{
			transform.FindChild ("upgrade" + i).gameObject.SetActive (false);
		}
		transform.FindChild ("upgrade" + current_upgrade).gameObject.SetActive (true);
	}

	IEnumerator upgrade_tut()
	{
		yield return new WaitForSeconds (0.4f);
		if (home_script.mode3_level_no == 2 && PlayerPrefsX.GetBool ("isUpgradeTutorial"))
		{
			if (GameObject.Find ("tutorial").transform.FindChild ("tut_upgrade_burger2") != null)
				GameObject.Find ("tutorial").transform.FindChild ("tut_upgrade_burger2").gameObject.SetActive (true);
		}
		StopCoroutine ("upgrade_tut");
	}

	void OnMouseDown () 
	{
		// During the level-2 upgrade tutorial, the first hint is hidden and upgrade_tut shows the
		// second hint 0.4 seconds later.
		if (home_script.mode3_level_no == 2 && PlayerPrefsX.GetBool ("isUpgradeTutorial"))
		{
			if (GameObject.Find ("tutorial").transform.FindChild ("tut_upgrade_burger1") != null)
				GameObject.Find ("tutorial").transform.FindChild ("tut_upgrade_burger1").gameObject.SetActive (false);
			StartCoroutine ("upgrade_tut");
		}
	
		if (current_upgrade < max_upgrade) 
		{
			// While an upgrade timer runs, the tap offers to finish it instead of starting a new
			// purchase.
			if (timer_on==false)
			{
				if (counter_name.Contains ("Food")) 
				{
					// The last argument is true only for counters whose name contains "Food".
					ui_root.GetComponent<upgrade_resort_ui> ().set_details_in_prompt (upgrade_amount, counter_no, max_upgrade, current_upgrade, gems_amount,true);
				} 
				else 
				{
					ui_root.GetComponent<upgrade_resort_ui> ().set_details_in_prompt (upgrade_amount, counter_no, max_upgrade, current_upgrade, gems_amount,false);
				}
			}
			else
			{
				ui_root.GetComponent<upgrade_resort_ui>().finish_now_fn(current_upgrade,counter_no);
			}
		}
		else
		{
			transform.FindChild ("already_anim/anim1").gameObject.SetActive (true);
			transform.FindChild ("already_anim/anim2").gameObject.SetActive (true);
			// This coroutine hides the "already upgraded" animation again after 3 seconds.
			StartCoroutine ("false_already_anim");
		}
	}

	IEnumerator false_already_anim () 
	{
		yield return new WaitForSeconds (3f);
		transform.FindChild ("already_anim/anim1").gameObject.SetActive (false);
		transform.FindChild ("already_anim/anim2").gameObject.SetActive (false);
	}

	public void set_updated_counter ()
	{
		// The level is saved before the visuals are refreshed, so it survives a reload even if a
		// child is missing.
		PlayerPrefs.SetInt (counter_name + "_upgrade",current_upgrade);
		for (int i = 1; i <= max_upgrade; i++)
			if(transform.FindChild ("upgrade" + i)!=null)
				transform.FindChild ("upgrade" + i).gameObject.SetActive (false);
		
		if(transform.FindChild ("upgrade" + current_upgrade)!=null)
			transform.FindChild ("upgrade" + current_upgrade).gameObject.SetActive (true);
		if (current_upgrade >= max_upgrade)
		{
			transform.FindChild ("tick").gameObject.SetActive(true);
		}
	}

	public void show_effect ()
	{
		// A static flag on SoundHandler is set, and the particle plays for 0.5 seconds only if
		// that child exists.
		SoundHandler.isupgrade_item = true;
		if (transform.FindChild ("upgrade_effect_particle") != null)
			StartCoroutine ("upgrade_effect_particle_anim");
	}

	IEnumerator upgrade_effect_particle_anim ()
	{
		transform.FindChild ("upgrade_effect_particle").gameObject.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		transform.FindChild ("upgrade_effect_particle").gameObject.SetActive (false);
	}
}
