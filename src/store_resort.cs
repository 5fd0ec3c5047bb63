/*
 * Tracks 21 resort upgrade timers that count down in seconds and raise an item's upgrade level
 * when its timer reaches zero. Start loads saved levels and running flags from PlayerPrefs.
 * CallBackTimer then asks the Android activity how many seconds each running timer has left,
 * settles any that have already finished, and starts the time_sub coroutine. time_sub ticks once
 * per second, updates the on-screen counters when the upgrade scene objects exist, and restarts
 * itself while any timer runs. NotificationCalling schedules an Android notification with id
 * index+101 and stop_notification cancels it, and all of these share the seconds array, the
 * running flags and the levels.
 */
using UnityEngine;
using System.Collections;
using System;   
public class store_resort : MonoBehaviour
{

	
	/// <summary>
	/// Set in Start, either to the current time or from a ToBinary value stored as a string.
	/// </summary>
	private DateTime LastTime;
	private DateTime currentDate;
	/// <summary>
	/// Number of timers found running during the latest tick; zero ends the coroutine chain.
	/// </summary>
	private int count_on;
	/// <summary>
	/// Seconds remaining per item, indexed 0 to 20 in counter_name order; the code here uses only
	/// the first 21 slots.
	/// </summary>
	public int[] get_previous_time = new int[50];
	/// <summary>
	/// Current level per item, starting at 1, in the same order as counter_name.
	/// </summary>
	public int[] upgrade_value = new int[21];

	/// <summary>
	/// True while that item's timer is running; saved as a bool array.
	/// </summary>
	public bool[] counter_timer_check = new bool[21];
	/// <summary>
	/// Per-item PlayerPrefs keys; index i pairs with notification id i+101 and with the scene
	/// object counter(i+1).
	/// </summary>
	private string[] counter_name = new string[]{"Food1_upgrade","Food2_upgrade","Food3_upgrade","Food4_upgrade","Food5_upgrade","Food6_upgrade","room1_upgrade","room2_upgrade","room3_upgrade","room4_upgrade","room5_upgrade","room6_upgrade","carpet_upgrade","pool_upgrade","parrot_upgrade","entry_floor_upgrade","painting_upgrade","reception_upgrade","lamp_upgrade","sofa_upgrade","resort_player_upgrade"};
	/// <summary>
	/// Minutes and seconds split of the remaining time, used for display.
	/// </summary>
	int[] min_cal = new int[21];
	int[] sec_cal = new int[21];
	// Use this for initialization
	void Start ()
	{
		// Keeps this object across scene loads so the timers keep ticking while other scenes are
		// shown.
		DontDestroyOnLoad (this);

		// On the first run the current time is stored; on later runs the stored value is restored.
		if (!PlayerPrefs.HasKey ("last_time_resortplay")) {
			LastTime = System.DateTime.Now;
		
			PlayerPrefs.SetString("last_time_resortplay",LastTime.ToBinary().ToString());
		} else {
			
			long temp = Convert.ToInt64(PlayerPrefs.GetString("last_time_resortplay"));
			// Create a new DateTime initialzed to the value of  the  stored Int64
			LastTime = DateTime.FromBinary(temp);
		
		}


		// On the first run every level starts at 1 and is saved as one array. Otherwise each level
		// is read from its own key, which is created at 1 if absent, and then the whole array is
		// read back from the combined key, which sets the final values.
		if (!PlayerPrefs.HasKey ("resort_upgrade_value_key")) {
			for (int i = 0; i<21; i++) {
				upgrade_value [i] = 1;
			}
			PlayerPrefsX.SetIntArray ("resort_upgrade_value_key", upgrade_value);
		} else {
			for (int i = 0; i < 21; i++) {
				if (!PlayerPrefs.HasKey (counter_name[i])) {
					upgrade_value [i] = 1;
					PlayerPrefs.SetInt (counter_name [i],1);
				} else {
					upgrade_value [i] = PlayerPrefs.GetInt (counter_name [i]);
				}
			}
			upgrade_value = PlayerPrefsX.GetIntArray ("resort_upgrade_value_key");
		}

		// On the first run the running flags are saved as they are, all false.
		if (!PlayerPrefs.HasKey ("counter_timer_on_resort")) {
			
			PlayerPrefsX.SetBoolArray("counter_timer_on_resort",counter_timer_check);
		} else {
		
			counter_timer_check = PlayerPrefsX.GetBoolArray("counter_timer_on_resort");
		}
		// Must come after the flags are loaded, because CallBackTimer reads counter_timer_check.
		check_time ();
		
	}

	/// <summary>
	/// Syncs the timers with the Android side, then records the current time.
	/// </summary>
	void check_time ()
	{
	
	
		CallBackTimer();
		save_time ();
	}

	/// <summary>
	/// Runs on focus and re-reads the seconds left for running timers without settling finished
	/// ones here. For example, a returned "0" becomes -1 on the next tick of time_sub, which then
	/// finishes that upgrade.
	/// </summary>
	void only_get_time ()
	{

		StopCoroutine ("time_sub");
	
		// The native activity instance is read from its static field "ctx"; both Java handles are
		// disposed by the using blocks.
		using(AndroidJavaClass activityClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject>("ctx"))
			{
			
				string [] json_call_back = new string[21];
				for (int j = 0; j<21; j++) {
					if(counter_timer_check[j])
					{
						// The query id is index+101, the same id NotificationCalling schedules
						// with; for example, item 0 uses 101. The result is parsed as seconds
						// left.
						json_call_back[j]  = activity.Call<string> ("getCallBackOfNotification",j+1+100);
						get_previous_time [j] = int.Parse (json_call_back [j]);
					}
				}
			}
		}
		
		StartCoroutine ("time_sub");

	}

	/// <summary>
	/// Resyncs the running timers and settles any that finished while the app was away, then
	/// restarts the one-second loop.
	/// </summary>
	public void CallBackTimer ()
	{
		StopCoroutine ("time_sub");
		using(AndroidJavaClass activityClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject>("ctx"))
			{
				string [] json_call_back = new string[21];
				for (int j = 0; j<21; j++) {
					if(counter_timer_check[j])
					{
						json_call_back[j]  = activity.Call<string> ("getCallBackOfNotification",j+1+100);
						// A positive count resumes the countdown. Zero or less means the upgrade
						// completed, so the level rises by one, the levels and flags are saved,
						// and the notification is cancelled.
						if (int.Parse (json_call_back [j]) > 0) {
							get_previous_time [j] = int.Parse (json_call_back [j]);
						} else {
						
							 get_previous_time [j] = 0;
							counter_timer_check[j] = false;
							upgrade_value[j]++;
							PlayerPrefsX.SetIntArray ("resort_upgrade_value_key", upgrade_value);
							PlayerPrefs.SetInt(counter_name[j],upgrade_value[j]);
							PlayerPrefsX.SetBoolArray("counter_timer_on_resort",counter_timer_check);
							stop_notification (j+1+100);
							
						}
					}
				}
			}
		}
		// Restarts the loop; time_sub stops itself once no timer is running.
		StopCoroutine ("time_sub");
		StartCoroutine ("time_sub");
	
	}

	/// <summary>
	/// Each call waits one second, lowers every running timer by one, and finishes or redraws each
	/// one.
	/// </summary>
	IEnumerator time_sub ()
	{
		yield return new WaitForSeconds (1f);
		count_on = 0;
		for (int j = 0; j<21; j++) {
			if(counter_timer_check[j])
			{
				count_on++;
				get_previous_time [j]--;
				// The timer has run out: it is cleared, the level is raised and saved, and the
				// flag is turned off.
				if (get_previous_time [j] <= 0) {
				
					min_cal[j] = 0;
					sec_cal[j] = 0;
					get_previous_time [j] = 0;
					counter_timer_check[j] = false;
					upgrade_value[j]++;
					PlayerPrefsX.SetIntArray ("resort_upgrade_value_key", upgrade_value);
					PlayerPrefs.SetInt(counter_name[j],upgrade_value[j]);
					PlayerPrefsX.SetBoolArray("counter_timer_on_resort",counter_timer_check);
					// The UI updates and the stop_notification call here happen only when a
					// resort_upgrade object is present in the scene.
					if(GameObject.Find ("resort_upgrade")!= null)
					{
						GameObject.Find ("UI Root").GetComponent<upgrade_resort_ui>().finish_now_stop_prompt();
						GameObject.Find ("all_counters/counter"+(j+1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = "0:00";
						GameObject.Find ("all_counters/counter"+(j+1)).transform.FindChild("timer_on").gameObject.SetActive(false);
						if(GameObject.Find("all_counters/counter"+(j+1)).GetComponent<resort_upgrade_detail>() != null)
						{
							GameObject.Find ("all_counters/counter"+(j+1)).GetComponent<resort_upgrade_detail>().min_remaining = 0;
							GameObject.Find ("all_counters/counter"+(j+1)).GetComponent<resort_upgrade_detail>().timer_on = false;
							GameObject.Find ("all_counters/counter"+(j+1)).GetComponent<resort_upgrade_detail>().current_upgrade = upgrade_value[j];
							GameObject.Find ("all_counters/counter"+(j+1)).GetComponent<resort_upgrade_detail>().show_effect();
							GameObject.Find ("all_counters/counter"+(j+1)).GetComponent<resort_upgrade_detail>().set_updated_counter();
							GameObject.Find ("all_counters/counter"+(j+1)).GetComponent<resort_upgrade_detail>().upgrade_amount_set();
						}

							stop_notification (j+1+100);
					}
				} else {
				
							// For example, 125 seconds gives 2 minutes and 5 seconds, which the
							// branch below shows as "2:05".
							min_cal [j] = get_previous_time[j] / 60;
				 			sec_cal [j] = get_previous_time[j] % 60;
							if (GameObject.Find ("resort_upgrade") != null) {
										if (GameObject.Find("all_counters/counter"+(j+1)).GetComponent<resort_upgrade_detail>() != null) {
												GameObject.Find ("all_counters/counter" + (j + 1)).GetComponent<resort_upgrade_detail> ().timer_on = true;
												GameObject.Find ("all_counters/counter" + (j + 1)).GetComponent<resort_upgrade_detail> ().min_remaining = min_cal [j];
							}
													GameObject.Find ("all_counters/counter"+(j+1)).transform.FindChild("timer_on").gameObject.SetActive(true);//---timer on box open
											if (GameObject.Find ("all_counters/counter" + (j + 1)).transform.FindChild ("upgrade_anim") != null) {
													GameObject.Find ("all_counters/counter" + (j + 1)).transform.FindChild ("upgrade_anim").gameObject.SetActive (false);
											}

											// Pads seconds below 10 with a leading zero, so that 2
											// and 5 show as "2:05" rather than "2:5".
											if(sec_cal [j]<10)
											{
									  			GameObject.Find ("all_counters/counter"+(j+1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = min_cal[j].ToString()+":0"+sec_cal[j].ToString();
											}
											else
											{
												GameObject.Find ("all_counters/counter"+(j+1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = min_cal[j].ToString()+":"+sec_cal[j].ToString();		
													
											}
							}
				
				}
					

			}
		}
		// Starting a new instance on each tick chains the coroutine, and a tick with no running
		// timer ends the chain.
		if (count_on == 0) {
			StopCoroutine ("time_sub");
					
		} 
		else {
		
			StartCoroutine ("time_sub");
		}
		
	}
	

	/// <summary>
	/// Sets the countdown for id notification_no, where 101 to 121 map to index 0 to 20.
	/// local_gems_amount is taken as minutes and zero becomes 3, so 5 gives 300 seconds. Any
	/// notification with that id is cancelled and a new one is scheduled for that many seconds.
	/// time_sub is stopped on entry.
	/// </summary>
	public void  NotificationCalling(int notification_no,string counter_name,int local_gems_amount)
	{

		StopCoroutine ("time_sub");

		if (local_gems_amount == 0) {
		
			local_gems_amount = 3;
		}
		

		// Id 105 maps to index 4, since 105 - 1 - 100 = 4.
		get_previous_time [notification_no - 1 - 100] = (local_gems_amount * 60);
	
		using (AndroidJavaClass activityClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject>("ctx")) {

				activity.Call("cancleNotification",
				              "Resort Island Tycoon",//  --> Title
				              "Some items in your store are updated now",//  --> Detail
				              (long)get_previous_time[notification_no - 1 - 100],				//       timeInSeconds
				              notification_no,                                           //       notificationIdentifier
				              false,                                                  //               repeat
				              false,                                                //               rtc
				              false,                                             //               repeatDaily
				              false,                                                //                  tomorrow
				              false,                                              // time Occurrs next day,
				              ".wav");                                           //  sound
			}
			
		}
		using (AndroidJavaClass activityClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject>("ctx")) {
				activity.Call("setupNotification",
				              
				              "Resort Island Tycoon",//  --> Title
				              "Some items in your store are updated now",//  --> Detail
				              (long)get_previous_time[notification_no - 1 - 100],				//       timeInSeconds
				              notification_no,                                           //       notificationIdentifier
				              false,                                                  //               repeat
				              false,                                                //               rtc
				              false,                                             //               repeatDaily
				              false,                                                //                  tomorrow
				              false,                                              // time Occurrs next day,
				              ".wav");                                           //  sound
			}
			
		}

		}

	/// <summary>
	/// Zeroes that item's remaining seconds first, so the cancel call below passes 0 as its time,
	/// then cancels the Android notification with this id.
	/// </summary>
	public void stop_notification(int notification_no)
	{
		get_previous_time [notification_no - 1 - 100] = 0;
		using (AndroidJavaClass activityClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject>("ctx")) {
				
				activity.Call("cancleNotification",
				              "Resort Island Tycoon",//  --> Title
				              "Some items in your store are updated now",//  --> Detail
				              (long)get_previous_time[notification_no - 1 - 100],				//       timeInSeconds
				              notification_no,                                           //       notificationIdentifier
				              false,                                                  //               repeat
				              false,                                                //               rtc
				              false,                                             //               repeatDaily
				              false,                                                //                  tomorrow
				              false,                                              // time Occurrs next day,
				              ".wav");                                           //  sound
			}

		}
	}


	/// <summary>
	/// Stores the current time in the same ToBinary string format that Start reads back.
	/// </summary>
	public void save_time()
	{

		PlayerPrefs.SetString("last_time_resortplay",DateTime.Now.ToBinary().ToString());
	}

	/// <summary>
	/// Resyncs the remaining times through only_get_time each time this focus message arrives.
	/// </summary>
	void OnApplicationFocus ()
	{
		only_get_time ();
	
		 
	}
	


}
