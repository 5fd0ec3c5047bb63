/*
 * Runs the home screen. On start it seeds default save values in PlayerPrefs, loads unlock and
 * star progress for the 50 levels of mode 3, checks whether a daily bonus is due, applies the
 * saved language to its labels, and reveals the top buttons one at a time. Handlers for UI events
 * open and close prompts, page through the level-select screens, toggle sound and music, change
 * language and start a scene load by setting static fields on other classes. Coins, gems, the
 * bonus day and the bonus date live in PlayerPrefs, while the level arrays and mode numbers are
 * static so they stay shared across scenes. Several actions do nothing while the privacy-policy
 * prompt is open.
 */
using System.Collections;
using UnityEngine;

public class home_script : MonoBehaviour
{
	
	
	
	/// <summary>
	/// Scene objects for the mode 3 entry, its level-select prompt and panel, and the daily bonus
	/// panel; paths under these are looked up by child name, so renaming children in the scene
	/// breaks the lookups below.
	/// </summary>
	public GameObject mode3_go, Level_prompt_mode3, mode3_panel, daily_bonus_panel;
	/// <summary>
	/// Sprites swapped in at runtime: unlocked and locked level slots, filled and empty stars,
	/// enabled and disabled paging arrows, and the coin and gem reward icons.
	/// </summary>
	public Sprite Enable_pocket, Disable_pocket, yellow_star, brown_star, grey_star, left_enable_btn, right_enable_btn, left_disable_btn,coin_img,gem_img;
	public UILabel coin_label, gem_label;
	
	/// <summary>
	/// installationDate holds the date read from or written to "dailybonus_date", which
	/// show_daily_bonus overwrites with the current time each time the bonus is shown; currentDate
	/// is today's date used by CheckBonus.
	/// </summary>
	private System.DateTime installationDate, currentDate;
	
	/// <summary>
	/// Static so the chosen level and mode are still readable after the scene changes to the level
	/// scene.
	/// </summary>
	public static int mode3_level_no = 1;
	public static int mode_no = 1;
	public GameObject exit_prompt, settings_prompt, In_appPrompt,sound_on_obj,sound_off_img, music_on_img, music_off_img,money_bg,diamond_bg,help_btn,setting_btn_go,leader_btn,Tutorial,language_prompt,language_btn,ad_colony_btn;
	
	/// <summary>
	/// One entry per mode 3 level (index 0 is level 1). Start replaces these arrays with the saved
	/// ones, and set_level_for_mode3 reads indexes 0 to 49.
	/// </summary>
	public static bool[] mode3_level_unlock=new bool[50];
	/// <summary>
	/// Stars earned per level, read as 0 to 3 by set_level_for_mode3; any other value leaves that
	/// level's star sprites as they are.
	/// </summary>
	public static int[] mode3_level_star_value=new int[50];
	
	/// <summary>
	/// parent_name holds the screen path prefix ("screenN/") computed per level in
	/// set_level_for_mode3.
	/// </summary>
	string p_name,parent_name=string.Empty;
	int l_no;
	/// <summary>
	/// p_name_3 is the name of the level-select screen currently shown ("screen1" to "screen5");
	/// mode3_next, mode3_back and mode3_close all depend on it being set by select_mode3 first.
	/// </summary>
	string p_name_3;
	int l_no_3;
	
	/// <summary>
	/// bonus_claim_amount and gem_coin are filled by show_daily_bonus and consumed by
	/// claim_daily_bonus; gem_coin 1 means the reward is gems, any other value means coins.
	/// </summary>
	int bonus_claim_amount,gem_coin;
	/// <summary>
	/// gettouch limits paging to one page per touch; is_login caches the last sign-in check from
	/// score_btn.
	/// </summary>
	bool gettouch,is_login;
	bool show_lang_tut;
	
	public GameObject unlockMode_Prompt;
	
	public GameObject privacy_policy_prompt;
	
	// Use this for initialization
	void Start () {	
		
		// Top buttons start hidden so btn_anin_start can reveal them one after another.
		show_lang_tut=false;
		
		money_bg.SetActive(false);
		diamond_bg.SetActive(false);
		setting_btn_go.SetActive(false);
		leader_btn.SetActive(false);
		language_btn.SetActive(false);
		Tutorial.SetActive(false);
		
		// Each of these blocks reaches the host Android activity through its static "ctx" field
		// and calls one of its methods; the using blocks dispose the JNI wrappers after each call.
		using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
				activity.Call ("hideSplashView");
			}
		}
		
		using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
				activity.Call ("hideplusOneButton",false);
			}
		}
		
		using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
				activity.Call ("hideAds",false);
			}
		}
		
		
		
		// On the first run the current time becomes the bonus reference date and the streak starts
		// at day 1, with no bonus shown; on later runs the stored binary date is restored and
		// CheckBonus decides whether a bonus is due.
		if (!PlayerPrefs.HasKey ("dailybonus_date")) {			
			Debug.Log("dailybonus_date");
			installationDate = System.DateTime.Now;
			PlayerPrefs.SetString ("dailybonus_date", installationDate.ToBinary ().ToString ());	
			PlayerPrefs.SetInt ("daily_bonus_day", 1);
		} else {
			// The date is stored as the string form of DateTime.ToBinary, so it is parsed back to
			// a long and rebuilt with FromBinary.
			long temp = System.Convert.ToInt64 (PlayerPrefs.GetString ("dailybonus_date"));
			installationDate = System.DateTime.FromBinary (temp);
			CheckBonus ();
		}

		
		
		
		
		// Each missing key gets its default once, so later runs keep saved values; new players
		// start with 1300 coins, 10 gems, English and mode 3 level 1.
		if (!PlayerPrefs.HasKey ("selected_mode")) {
			PlayerPrefs.SetInt ("selected_mode",1);
		}
		
		if (!PlayerPrefs.HasKey ("Total_money")) {
			PlayerPrefs.SetInt ("Total_money",1300);
		}
		
		if (!PlayerPrefs.HasKey ("language_select")) {
			PlayerPrefs.SetString ("language_select","english");
		}
		
		if (!PlayerPrefs.HasKey ("Total_gem")) {
			PlayerPrefs.SetInt ("Total_gem",10);
		}
		
		if (!PlayerPrefs.HasKey ("current_level_mode3")) {
			PlayerPrefs.SetInt ("current_level_mode3",1);
		}
		
		// The first run saves the all-zero star array; later runs replace the static array with
		// the saved one, so a restart keeps earned stars.
		if (!PlayerPrefs.HasKey ("mode3_level_star_key")) {
			PlayerPrefsX.SetIntArray("mode3_level_star_key",mode3_level_star_value);
		} else {
			mode3_level_star_value=PlayerPrefsX.GetIntArray("mode3_level_star_key");
		}
		
		if (!PlayerPrefs.HasKey ("mode3_unlock")) {
			PlayerPrefs.SetInt ("mode3_unlock",0);
		}
		
		// On the first run only level 1 (index 0) is unlocked before the array is saved.
		if (!PlayerPrefs.HasKey ("mode3_level_unlock_key")) {
			mode3_level_unlock[0]=true;
			PlayerPrefsX.SetBoolArray("mode3_level_unlock_key",mode3_level_unlock);
		} else {
			mode3_level_unlock=PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");
		}
		
		// Labels are set after the defaults above so the first run shows the seeded totals rather
		// than zero.
		coin_label.text = PlayerPrefs.GetInt ("Total_money").ToString();
		gem_label.text = PlayerPrefs.GetInt ("Total_gem").ToString();
		
		// Needs the unlock and star arrays loaded above, since it styles every level slot from
		// them.
		set_level_for_mode3 ();
		
		exit_prompt.SetActive (false);
		settings_prompt.SetActive (false);
		
		// Started by name, so it could also be stopped by name.
		StartCoroutine("btn_anin_start");
		
		GameObject.Find("Loading_root").transform.FindChild("LoadingPanel").gameObject.SetActive(false);
		
		SoundHandler.SoundChange=false;
		set_language();
		
		unlockMode_Prompt.SetActive(false);
		
		// The tutorial begins at its welcome step only when the tutorial flag is set;
		// tut_welcome_false, select_mode3 and level_tut move it through later steps.
		if(PlayerPrefsX.GetBool("isResortTutorial")){
			Tutorial.SetActive(true);
			
			if(Tutorial.transform.FindChild("tut_welcome")!=null){
				Tutorial.transform.FindChild("tut_welcome").gameObject.SetActive(true);
			}
			
		}

		privacy_policy_prompt.SetActive(false);
	}
	
	/// <summary>
	/// Reveals the five top buttons 0.1 seconds apart, raising SoundHandler.isButton_popup each
	/// time so a popup sound is requested for each one.
	/// </summary>
	IEnumerator btn_anin_start()
	{
		
		yield return new WaitForSeconds(0.1f);
		money_bg.SetActive(true);
		SoundHandler.isButton_popup=true;
		
		yield return new WaitForSeconds(0.1f);
		diamond_bg.SetActive(true);
		SoundHandler.isButton_popup=true;
		
		yield return new WaitForSeconds(0.1f);
		setting_btn_go.SetActive(true);
		SoundHandler.isButton_popup=true;
		
		yield return new WaitForSeconds(0.1f);
		leader_btn.SetActive(true);
		SoundHandler.isButton_popup=true;
		
		yield return new WaitForSeconds(0.1f);
		language_btn.SetActive(true);
		SoundHandler.isButton_popup=true;
		
		
		
	}
	
	/// <summary>
	/// Styles all 50 level slots. Slots are grouped ten per screen, so level index i lives at
	/// "screenN/(i+1)" with N = i / 10 + 1; for example i = 23 gives "screen3/24". Unlocked slots
	/// get the brown label colour, lose their lock, use the enabled sprite, take clicks and show 0
	/// to 3 yellow stars; locked slots get a grey label, the locked sprite, no collider and no
	/// stars.
	/// </summary>
	void set_level_for_mode3()
	{
		for(int i=0;i<50;i++)
		{
			
			if(i<10)
			{
				parent_name="screen1/";
			}
			else if(i<20)
			{
				parent_name="screen2/";
			}
			else if(i<30)
			{
				parent_name="screen3/";
			}
			else if(i<40)
			{
				parent_name="screen4/";
			}
			else if(i<50)
			{
				parent_name="screen5/";
			}
			if(mode3_level_unlock[i])
			{
				
				
				
				mode3_panel.transform.FindChild(parent_name+(i+1)+"/level_text").GetComponent<UILabel>().color=new Color(0.564f,0.247f,0.03f);
				mode3_panel.transform.FindChild(parent_name+(i+1)+"/lock").gameObject.SetActive(false);
				mode3_panel.transform.FindChild(parent_name+(i+1)).GetComponent<UI2DSprite>().sprite2D=Enable_pocket;
				
				mode3_panel.transform.FindChild(parent_name+(i+1)).GetComponent<BoxCollider>().enabled=true;
				
				// Star count fills stars from the left: 2 gives star1 and star2 yellow and star3
				// brown.
				switch(mode3_level_star_value[i])
				{
				case 0:
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 1:
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 2:
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 3:
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					break;
				}
				
				
			}
			else
			{
				mode3_panel.transform.FindChild(parent_name+(i+1)+"/level_text").GetComponent<UILabel>().color=new Color(0.309f,0.345f,0.352f);
				mode3_panel.transform.FindChild(parent_name+(i+1)).GetComponent<UI2DSprite>().sprite2D=Disable_pocket;
				
				// With the collider off, a locked slot cannot be clicked, so level_press_mode3
				// only ever sees unlocked levels.
				mode3_panel.transform.FindChild(parent_name+(i+1)).GetComponent<BoxCollider>().enabled=false;
				
				mode3_panel.transform.FindChild(parent_name+(i+1)+"/star1").gameObject.SetActive(false);
				mode3_panel.transform.FindChild(parent_name+(i+1)+"/star2").gameObject.SetActive(false);
				mode3_panel.transform.FindChild(parent_name+(i+1)+"/star3").gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Opens level select on the screen holding the last played level. Levels 1–10 map to screen1,
	/// 11–20 to screen2 and so on; for example level 24 opens screen3 with the back arrow enabled,
	/// since only screen1 has nothing before it.
	/// </summary>
	public void select_mode3()
	{
		if(!privacy_policy_prompt.activeSelf){
			
			// Hides the tutorial's "enter" step once the player has entered mode 3.
			if(PlayerPrefsX.GetBool("isResortTutorial") && Tutorial.transform.FindChild("tut_enter")!=null){
				Tutorial.transform.FindChild("tut_enter").gameObject.SetActive(false);
			}
			
			PlayerPrefs.SetInt ("selected_mode",3);
			mode_no=3;
			l_no_3=PlayerPrefs.GetInt("current_level_mode3");
			
			if(l_no_3<11)
			{
				p_name_3="screen1";
			}
			else if(l_no_3<21)
			{
				p_name_3="screen2";
			}
			else if(l_no_3<31)
			{
				p_name_3="screen3";
			}
			else if(l_no_3<41)
			{
				p_name_3="screen4";
			}
			else if(l_no_3<51)
			{
				p_name_3="screen5";
			}
			
			if(l_no_3>10){
				mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D=left_enable_btn;
			}else{
				mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D=left_disable_btn;
			}
			
			// Highlights the current level by enabling its label animator and resetting its scale
			// to 1.
			mode3_panel.transform.FindChild(p_name_3+"/"+l_no_3.ToString()+"/level_text").GetComponent<Animator>().enabled=true;
			mode3_panel.transform.FindChild(p_name_3+"/"+l_no_3.ToString()).transform.localScale=new Vector3(1,1,1);
			
			mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(true);
			Level_prompt_mode3.SetActive(true);
			
			SoundHandler.isopen_prompt=true;
			
			// The next tutorial step is delayed by level_tut so it appears after the prompt opens.
			if(PlayerPrefsX.GetBool("isResortTutorial")){
				StartCoroutine("level_tut");
			}	
		}
		
		
	}
	
	/// <summary>
	/// Waits 0.6 seconds, then shows the "select level" tutorial step if the tutorial is still
	/// active and that step exists.
	/// </summary>
	IEnumerator level_tut(){
		
		yield return new WaitForSeconds(0.6f);
		
		if(PlayerPrefsX.GetBool("isResortTutorial") && Tutorial.transform.FindChild("tut_selectLevel")!=null){
			Tutorial.transform.FindChild("tut_selectLevel").gameObject.SetActive(true);
		}
		
		StopCoroutine ("level_tut");
	}
	
	/// <summary>
	/// Hides the current screen, then plays the panel's exit animation; close_prompt_anim_2 then
	/// deactivates the panel's parent after 0.5 seconds.
	/// </summary>
	void mode3_close()
	{
		mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(false);
		StartCoroutine(close_prompt_anim_2(mode3_panel));
		SoundHandler.isclose_prompt=true;
	}
	/// <summary>
	/// Moves one screen forward. Substring(6) skips the six letters of "screen" to get the page
	/// digit, so "screen3" gives 3 and the target is 4; beyond screen5 (index 6) nothing happens.
	/// Any forward move leaves a previous page, so the back arrow is always set to enabled.
	/// </summary>
	void mode3_next()
	{
		
		int index_no=int.Parse( p_name_3.Substring(6))+1;
		if(index_no<6)
		{
			mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(false);
			
			p_name_3="screen"+index_no.ToString();
			
			mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(true);
			
			
			mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D=left_enable_btn;
			
			SoundHandler.isButtonClick=true;
		}
		
	}
	/// <summary>
	/// Moves one screen back; from screen1 the index would be 0, so nothing happens. Landing on
	/// screen1 greys out the back arrow.
	/// </summary>
	void mode3_back()
	{
		int index_no=int.Parse(p_name_3.Substring(6))-1;
		if(index_no>0)
		{
			mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(false);
			p_name_3="screen"+index_no.ToString();
			mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(true);
			
			if(p_name_3=="screen1")
				mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D=left_disable_btn;
			else
				mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D=left_enable_btn;
			
			SoundHandler.isButtonClick=true;
		}
	}
	/// <summary>
	/// The pressed slot's object name is its level number, so it is parsed to pick the level. The
	/// level is saved as current, the home UI is hidden, and the static loadingScript and
	/// gamelogic_engine fields are set to start loading the "resort_store" scene.
	/// </summary>
	void level_press_mode3(GameObject g)
	{
		SoundHandler.isButtonClick=true;
		mode_no=3;
		int sel_lno_3=int.Parse(g.name);
		mode3_level_no=sel_lno_3;
		
		PlayerPrefs.SetInt("current_level_mode3",sel_lno_3);
		
		SoundHandler.stop_sound=true;
		Level_prompt_mode3.SetActive(false);
		
		money_bg.SetActive(false);
		diamond_bg.SetActive(false);
		setting_btn_go.SetActive(false);
		leader_btn.SetActive(false);
		language_btn.SetActive(false);
		
		mode3_go.SetActive(false);
		
		loadingScript.loading_bar_anim=true;
		gamelogic_engine.scene_load_name="resort_store";
	}
	
	void daily_reward_close()
	{
		StartCoroutine(close_prompt_anim(daily_bonus_panel));
	}
	
	/// <summary>
	/// Fills and shows the daily bonus panel for the stored streak day. It first stamps
	/// "dailybonus_date" with the current time, so the next check counts days from this showing.
	/// </summary>
	void show_daily_bonus()
	{
		show_lang_tut=false;
		
		installationDate = System.DateTime.Now;
		PlayerPrefs.SetString ("dailybonus_date", installationDate.ToBinary ().ToString ());
		
		string day_strr=string.Empty;
		
		// Language keys must match those written by lang_set; an unknown key leaves the day prefix
		// empty.
		switch(PlayerPrefs.GetString("language_select"))
		{
		case "english":
			day_strr="Day ";
			break;
			
		case "france":
			day_strr="journée ";
			break;
			
		case "russian":
			day_strr="день ";
			break;
			
		case "korean":
			day_strr="일 ";
			break;
			
		case "japenese":
			day_strr="日 ";
			break;
		case "spanish":
			day_strr="día ";
			break;
		case "portuguese":
			day_strr="dia ";
			break;
		case "german":
			day_strr="Tag ";
			break;
		case "italian":
			day_strr="giorno ";
			break;
		}
		
		daily_bonus_panel.transform.FindChild("Panel/day_no").GetComponent<UILabel>().text=day_strr+PlayerPrefs.GetInt("daily_bonus_day").ToString();
		// Rewards by day: days 1, 2, 3, 5 and 6 give 50, 100, 200, 50 and 100 coins, while day 4
		// gives 5 gems and day 7 gives 11 gems. A day outside 1 to 7 keeps whatever these fields
		// already held.
		switch(PlayerPrefs.GetInt("daily_bonus_day"))
		{
		case 1:
			bonus_claim_amount=50;
			gem_coin=2;
			break;
		case 2:
			bonus_claim_amount=100;
			gem_coin=2;
			break;
		case 3:
			bonus_claim_amount=200;
			gem_coin=2;
			break;
		case 4:
			bonus_claim_amount=5;
			gem_coin=1;
			break;
		case 5:
			bonus_claim_amount=50;
			gem_coin=2;
			break;
		case 6:
			bonus_claim_amount=100;
			gem_coin=2;
			break;
		case 7:
			bonus_claim_amount=11;
			gem_coin=1;
			break;
		}
		
		daily_bonus_panel.transform.FindChild("Panel/day_amount").GetComponent<UILabel>().text=bonus_claim_amount.ToString();
		
		if(gem_coin==1){
			daily_bonus_panel.transform.FindChild("Panel/reward_img").GetComponent<UI2DSprite>().sprite2D=gem_img;
		}else{
			daily_bonus_panel.transform.FindChild("Panel/reward_img").GetComponent<UI2DSprite>().sprite2D=coin_img;
		}
		
		// Ticks mark the days already passed: on day 3, tick1 and tick2 are shown.
		for(int j=1;j<PlayerPrefs.GetInt("daily_bonus_day");j++){
			daily_bonus_panel.transform.FindChild("Panel/tick"+j).gameObject.SetActive(true);
		}
		
		// Fills the six small slots with the other six days of the week, skipping the current day,
		// which the main reward area shows. img_cnt steps once per slot and once more when the
		// slot index equals the current day. For day 3 the slots read 1, 2, 4, 5, 6, 7; for day 7
		// the index never matches, so they read 1 to 6.
		int img_cnt=0;
		
		for(int i=1;i<7;i++)
		{
			img_cnt++;
			if(i==PlayerPrefs.GetInt("daily_bonus_day")){
				img_cnt++;
			}
			
			// Days 4 and 7 show the gem icon, matching the gem rewards chosen above.
			switch(img_cnt)
			{
			case 4:
				daily_bonus_panel.transform.FindChild("Panel/day_img"+i).GetComponent<UI2DSprite>().sprite2D=gem_img;
				break;
			case 7:
				daily_bonus_panel.transform.FindChild("Panel/day_img"+i).GetComponent<UI2DSprite>().sprite2D=gem_img;
				break;
				
			default:
				daily_bonus_panel.transform.FindChild("Panel/day_img"+i).GetComponent<UI2DSprite>().sprite2D=coin_img;
				break;
			}
			
			daily_bonus_panel.transform.FindChild("Panel/day_text"+i).GetComponent<UILabel>().text=day_strr+img_cnt.ToString();
		}
		
		daily_bonus_panel.SetActive(true);
		
		SoundHandler.isopen_prompt=true;
	}
	
	/// <summary>
	/// Adds the pending reward to the stored gem total when gem_coin is 1, otherwise to the coin
	/// total, updates the label and zeroes the pending amount, so pressing claim again before the
	/// panel closes adds nothing.
	/// </summary>
	void claim_daily_bonus(){
		if(gem_coin==1){
			bonus_claim_amount=bonus_claim_amount+PlayerPrefs.GetInt("Total_gem");
			PlayerPrefs.SetInt("Total_gem",bonus_claim_amount);
			gem_label.text = bonus_claim_amount.ToString();
			bonus_claim_amount=0;
		}else{
			bonus_claim_amount=bonus_claim_amount+PlayerPrefs.GetInt("Total_money");
			PlayerPrefs.SetInt("Total_money",bonus_claim_amount);
			coin_label.text = bonus_claim_amount.ToString();
			bonus_claim_amount=0;
		}
		StartCoroutine(close_prompt_anim(daily_bonus_panel));
	}
	
	/// <summary>
	/// Compares calendar dates only, so the time of day does not matter. A gap of exactly one day
	/// advances the streak, wrapping from 7 back to 1; a gap of two or more restarts at day 1; the
	/// same day or a negative gap shows nothing. For example, a stored day 7 with a one-day gap
	/// gives temp 8, which resets to 1.
	/// </summary>
	void CheckBonus(){
		
		currentDate = System.DateTime.Now.Date;
		System.TimeSpan difference = currentDate.Subtract(installationDate.Date);
		int days = difference.Days;
		
		if (days == 1) {
			int temp=PlayerPrefs.GetInt ("daily_bonus_day");
			temp++;
			
			if(temp<8){
				PlayerPrefs.SetInt ("daily_bonus_day", temp);
			}else{
				PlayerPrefs.SetInt ("daily_bonus_day",1);
			}
			
			show_daily_bonus();
		} else if (days > 1) {
			PlayerPrefs.SetInt ("daily_bonus_day", 1);
			
			show_daily_bonus();
		}
		
		
	}
	
	void Update () {
		
		// KeyCode.Escape is also raised by the Android back button. Each press closes only the
		// first open prompt in this order: daily bonus, in-app, exit, settings, privacy policy.
		// With none open it shows the exit prompt.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(daily_bonus_panel.activeSelf)
			{
				daily_bonus_panel.SetActive(false);
			}
			else if (In_appPrompt.activeSelf) {
				In_appPrompt.SetActive(false);
			} 
			else if (exit_prompt.activeSelf) {
				exit_prompt.SetActive(false);
			} else if (settings_prompt.activeSelf) {
				settings_prompt.SetActive(false);
			}else if(privacy_policy_prompt.activeSelf){
				privacy_policy_close();
			}
			else{
				exit_prompt.SetActive(true);
			}
		}
		// Swipe paging is only polled while level select is open.
		if(Level_prompt_mode3.activeSelf)
		{
			new_swipe_page ();
		}
		
	}
	
	/// <summary>
	/// Asks the host Android activity to close the app.
	/// </summary>
	void exit_yes(){
		
		using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
				activity.Call ("exit_Activity");
			}
		}
		
	}
	
	void exit_no(){
		StartCoroutine(close_prompt_anim(exit_prompt));
	}
	
	/// <summary>
	/// Opens a fixed store page URL through Application.OpenURL.
	/// </summary>
	void rate_us()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=crazygames.games.crm");
	}
	
	/// <summary>
	/// Shows settings with the sound and music toggles matching the saved "Sound" and "music"
	/// flags.
	/// </summary>
	void setting_btn()
	{
		if(!privacy_policy_prompt.activeSelf){
			SoundHandler.isopen_prompt=true;
			
			settings_prompt.SetActive(true);
			
			if(PlayerPrefsX.GetBool("Sound"))
			{
				sound_on_obj.SetActive(true);
				sound_off_img.SetActive(false);
			}
			else{
				sound_on_obj.SetActive(false);
				sound_off_img.SetActive(true);
			}
			
			if(PlayerPrefsX.GetBool("music"))
			{
				music_on_img.SetActive(true);
				music_off_img.SetActive(false);
			}
			else
			{
				music_on_img.SetActive(false);
				music_off_img.SetActive(true);
			}
		}
	}
	
	
	/// <summary>
	/// Flips the saved "Sound" flag and swaps the on and off images to match;
	/// SoundHandler.SoundChange is reset as in Start.
	/// </summary>
	void sound_btn()
	{
		if(PlayerPrefsX.GetBool("Sound")==true)
		{
			
			PlayerPrefsX.SetBool("Sound",false);
			
			sound_on_obj.SetActive(false);
			sound_off_img.SetActive(true);
			
			
		}
		else if(PlayerPrefsX.GetBool("Sound")==false)
		{
			
			PlayerPrefsX.SetBool("Sound",true);
			
			sound_on_obj.SetActive(true);
			sound_off_img.SetActive(false);
			
		}
		SoundHandler.SoundChange=false;
		
		
	}
	/// <summary>
	/// Flips the saved "music" flag and swaps its images in the same way as sound_btn.
	/// </summary>
	void music_btn()
	{
		if(PlayerPrefsX.GetBool("music")==true)
		{
			PlayerPrefsX.SetBool("music",false);
			
			music_off_img.SetActive(true);
			music_on_img.SetActive(false);
			
			
		}
		else if(PlayerPrefsX.GetBool("music")==false)
		{
			
			PlayerPrefsX.SetBool("music",true);
			
			music_off_img.SetActive(false);
			music_on_img.SetActive(true);
		}
		SoundHandler.SoundChange=false;
		
	}
	
	
	void setting_crossBtn()
	{
		StartCoroutine(close_prompt_anim(settings_prompt));
		
	}
	
	
	/// <summary>
	/// Turns a horizontal swipe into one page change. The y value is flipped so it counts from the
	/// top of the screen, and only swipes that start in the right 56% of the width and between 44%
	/// and 90% of the height from the top count. A frame delta below −5 pixels pages forward, and
	/// above +5 pages back.
	/// </summary>
	private void new_swipe_page()
	{
		if(!In_appPrompt.activeSelf)
		{
			float pos_x = Input.mousePosition.x;
			float pos_y = Screen.height - Input.mousePosition.y;
			
			if(Input.touchCount>0)
			{
				// A new touch re-arms paging.
				if(Input.GetTouch(0).phase==TouchPhase.Began)
				{
					gettouch=false;
				}
				
			}
			if(Input.touchCount>0)
			{
				if(Input.GetTouch(0).phase==TouchPhase.Moved&&!gettouch)
				{
					Vector2 deltaMove=Input.GetTouch(0).deltaPosition;
					
					if(pos_x>Screen.width*0.44f&&pos_x<Screen.width&&pos_y>Screen.height*0.44f&&pos_y<Screen.height*0.9&&deltaMove.x<-5.0f&&!gettouch)
					{
						// Disarming right away keeps the rest of the same drag from turning more
						// pages.
						gettouch=true;
						
						if(Level_prompt_mode3.activeSelf)
						{
							mode3_next();
						}
						
						
						
					}
					if(pos_x>Screen.width*0.44f&&pos_x<Screen.width&&pos_y>Screen.height*0.44f&&pos_y<Screen.height*0.9&&deltaMove.x>5.0f&&!gettouch)
					{
						gettouch=true;
						
						if(Level_prompt_mode3.activeSelf)
						{
							mode3_back();
						}
					}
					
					
				}
				
			}
			
			if(Input.touchCount>0)
			{
				// Lifting the finger disarms paging until the next touch begins.
				if(Input.GetTouch(0).phase==TouchPhase.Ended)
				{
					
					gettouch=true;
				}
				
			}
			
		} 
		
	}
	
	/// <summary>
	/// Plays the "exit" animation on the prompt's "Panel" child, requests the close sound, then
	/// deactivates the prompt after 0.5 seconds so the animation can finish first.
	/// </summary>
	IEnumerator close_prompt_anim(GameObject go)
	{
		go.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit",true);
		
		SoundHandler.isclose_prompt=true;
		
		yield return new WaitForSeconds(0.5f);
		go.SetActive(false);
	}
	
	/// <summary>
	/// Variant for objects whose own Animator plays the exit; after 0.5 seconds it deactivates the
	/// parent rather than the object itself.
	/// </summary>
	IEnumerator close_prompt_anim_2(GameObject go)
	{
		go.GetComponent<Animator>().SetBool("exit",true);
		
		SoundHandler.isclose_prompt=true;
		
		yield return new WaitForSeconds(0.5f);
		go.transform.parent.gameObject.SetActive(false);
		
		
	}
	/// <summary>
	/// Starts loading the "story" scene through the same static fields used by level_press_mode3.
	/// </summary>
	void story_start()
	{
		SoundHandler.stop_sound=true;
		loadingScript.loading_bar_anim=true;
		gamelogic_engine.scene_load_name="story";
	}
	
	/// <summary>
	/// Asks the Android activity whether the player is signed in; if not, it starts sign-in,
	/// otherwise it opens the leaderboards.
	/// </summary>
	void score_btn()
	{
		if(!privacy_policy_prompt.activeSelf){
			using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
				using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
					is_login = activity.Call<bool> ("isLogin");
				}
			}
			
			if(!is_login)
			{
				
				using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
					using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
						activity.Call("onSignInButtonClicked");
					}
				}
			}
			
			else
			{
				using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
					using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
						activity.Call("onShowLeaderboardsRequested");
					}
				}
			}
		}
		
	}
	
	
	/// <summary>
	/// Ticks the saved language in the language prompt and rewrites the labels on the level panel,
	/// daily bonus, exit, settings and language prompts. Each case key must equal the name of the
	/// matching child under the language prompt's Panel, because lang_set stores that child's name.
	/// An unknown key only sets the tick.
	/// </summary>
	void set_language()
	{
		if(!privacy_policy_prompt.activeSelf){
			language_prompt.transform.FindChild("Panel/"+PlayerPrefs.GetString("language_select")+"/tick_l").gameObject.SetActive(true);
			
			switch(PlayerPrefs.GetString("language_select"))
			{
			case "english":
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="Select  Level";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="Daily Rewards";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Claim";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="Come back tomorrow for more rewards";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="Exit";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="More Customers to come";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Do you want to exit?";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="Rate Us";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="Settings";
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="Languages";
				
				break;
				
			case "france":
				
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="Choisir le niveau";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="Récompenses quotidiennes";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Prétendre";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="Revenez demain pour plus de récompenses";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="Sortie";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Plus de clients à venir";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Voulez-vous sortir??";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="taux  nous";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="Paramètres";
				
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="Langues";
				
				break;
				
			case "russian":
				
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="Выберите уровень";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="Ежедневные награды";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Запрос";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="Приходите завтра, чтобы получить больше наград";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="Выход";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Больше клиентов";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Вы хотите выйти?";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="ставка нас";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="Настройки";
				
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="Языки";
				
				break;
				
			case "korean":
				
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="레벨 선택";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="일일 보상";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="청구";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="내일 보상으로 더 돌아와.";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="출구";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="앞으로 더 많은 고객";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="종료 하시겠습니까?";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="율 우리";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="설정";
				
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="언어";
				
				break;
				
			case "japenese":
				
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="レベルの選択";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="毎日の報酬";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="請求";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="明日はもっと報いのために戻って来なさい";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="出口";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="より多くの顧客が来る";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="退室しますか？";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="レート 米国";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="設定";
				
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="言語";
				
				break;
				
			case "spanish":
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="Selecciona el nivel";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="Recompensas diarias";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Reclamación";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="Vuelve mañana para más recompensas";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="Salida";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Más clientes a venir";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="¿Quieres salir?";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="tarifa nos";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="Ajustes";
				
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="Idiomas";
				
				break;
				
			case "portuguese":
				
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="Selecione o nível";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="Recompensas diárias";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="afirmação";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="Volte amanhã para mais recompensas";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="Saída";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Mais clientes virão";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Deseja sair?";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="taxa nos";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="Configurações";
				
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="línguas";
				
				break;
				
			case "german":
				
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="Stufe auswählen";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="Tägliche Belohnungen";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Anspruch";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="Kommen Sie morgen wieder für mehr Belohnungen";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="Ausgang";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Mehr Kunden kommen zu kommen";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Möchtest du aussteigen?";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="Preis uns";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="Einstellungen";
				
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="Sprachen";
				
				break;
				
			case "italian":
				
				mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text="Selezionare Livello";
				daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text="Premi giornalieri";
				daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Richiesta";
				daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text="Torna domani per più premi";
				exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text="Uscita";
				
				exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Più clienti a venire";
				exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Vuoi uscire?";
				exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="Vota noi";
				settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text="impostazioni";
				
				language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text="Le lingue";
				
				break;
			}
		}
	}
	
	
	/// <summary>
	/// gmm is the clicked object inside a language entry; its parent's name becomes the new
	/// language key. GameObject.Find only returns active objects, so it finds the currently shown
	/// tick and hides it. The previous entry's sprite is disabled, the new entry's tick is shown,
	/// and set_language applies the texts.
	/// </summary>
	void lang_set(GameObject gmm)
	{
		gmm=gmm.transform.parent.gameObject;
		GameObject.Find("tick_l").SetActive(false);
		language_prompt.transform.FindChild("Panel/"+PlayerPrefs.GetString("language_select")).GetComponent<UI2DSprite>().enabled=false;
		PlayerPrefs.SetString("language_select",gmm.name);
		gmm.transform.FindChild("tick_l").gameObject.SetActive(true);
		
		set_language();
	}
	
	/// <summary>
	/// Records in "home_language_select" that the language prompt was opened from home, then shows
	/// it.
	/// </summary>
	void select_lang()
	{
		if(!privacy_policy_prompt.activeSelf){
			PlayerPrefsX.SetBool("home_language_select",true);
			language_prompt.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Closes the language prompt and turns the colliders back on for the settings, leaderboard,
	/// buy coin, buy gem and ad buttons so they respond again.
	/// </summary>
	void close_lang()
	{
		StartCoroutine(close_prompt_anim(language_prompt));
		
		setting_btn_go.GetComponent<BoxCollider>().enabled=true;
		
		leader_btn.GetComponent<BoxCollider>().enabled=true;
		
		money_bg.transform.FindChild("buy_coin").GetComponent<BoxCollider>().enabled=true;
		
		diamond_bg.transform.FindChild("buy_gems").GetComponent<BoxCollider>().enabled=true;
		
		ad_colony_btn.GetComponent<BoxCollider>().enabled=true;
	}
	
	
	void disable_unlockmode()
	{
		unlockMode_Prompt.SetActive(false);
	}
	/// <summary>
	/// Turning the "coming soon" object off and on again runs its enable step anew even when it is
	/// already shown; false_coming hides it 0.6 seconds later.
	/// </summary>
	void building_extra_click(GameObject gg)
	{
		gg.transform.FindChild("coming_soon").gameObject.SetActive(false);
		gg.transform.FindChild("coming_soon").gameObject.SetActive(true);
		
		StartCoroutine(false_coming(gg.transform.FindChild("coming_soon").gameObject));
	}
	IEnumerator false_coming(GameObject gg)
	{
		yield return new WaitForSeconds(0.6f);
		gg.SetActive(false);
		StopCoroutine("false_coming");
	}
	
	
	
	/// <summary>
	/// Moves the tutorial from the welcome step to the enter step; each step is skipped when its
	/// child is absent.
	/// </summary>
	void tut_welcome_false(){
		
		if(Tutorial.transform.FindChild("tut_welcome")!=null){
			Tutorial.transform.FindChild("tut_welcome").gameObject.SetActive(false);
		}
		
		if(Tutorial.transform.FindChild("tut_enter")!=null){
			Tutorial.transform.FindChild("tut_enter").gameObject.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// While this prompt is active, mode 3, settings, leaderboards and language selection do
	/// nothing. Opening it also asks the Android activity to hide ads.
	/// </summary>
	void privacy_policy_open(){
		privacy_policy_prompt.SetActive(true);
		
		using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
				activity.Call ("hideAds",true);
			}
		}
		
	}
	
	/// <summary>
	/// Hides the prompt and asks the Android activity to show ads again; also reached through the
	/// Escape key in Update.
	/// </summary>
	void privacy_policy_close(){
		privacy_policy_prompt.SetActive(false);
		
		using (AndroidJavaClass activityClass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject> ("ctx")) {
				activity.Call ("hideAds",false);
			}
		}
		
	}
	
}
