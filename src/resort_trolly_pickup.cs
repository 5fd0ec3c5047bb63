/*
 * Lets the player tap a luggage item to queue one pickup per room on the shared player object. It
 * adds this counter's order to the player's lists, shows a numbered badge and tells the waypoint
 * holder, and during the level-1 resort tutorial it swaps the hint to the next step.
 */
using UnityEngine;

public class resort_trolly_pickup : MonoBehaviour
{
		public int counter_number;
		public int room_no;
	    public int trolly_no;
	    string counter_name;
		resort_player ps_obj;
	    resort_wayPointHolder wphold;

	    void Start () 
		{
			ps_obj =  GameObject.Find ("Player").GetComponent<resort_player>();
	        wphold =  GameObject.Find ("WaypointsHolder").GetComponent<resort_wayPointHolder>();
			transform.FindChild ("orderNumber").gameObject.SetActive (false);
	        transform.FindChild ("order_img").gameObject.SetActive (false);
		}

		void OnMouseDown () 
		{
			// The "lugg"+room_no key in trolly_carpet_select stops the same room's luggage from
			// being queued twice, so repeated taps do nothing.
			if (!ps_obj.trolly_carpet_select.Contains ("lugg" + room_no.ToString()))
			{
				ps_obj.Food_counter_filling_list.Add(counter_number.ToString());
	            transform.FindChild ("orderNumber").gameObject.SetActive (true);
	            transform.FindChild ("order_img").gameObject.SetActive (true);
	            // The badge shows the list's size after the add, so the first queued order reads 1
	            // and the third reads 3.
	            transform.FindChild ("orderNumber").GetComponent<TextMesh>().text =  ps_obj.Food_counter_filling_list.Count.ToString();
	            ps_obj.Food_counter_name_list.Add("lugg"+counter_number);
				wphold.click_on_item();
				ps_obj.trolly_carpet_select.Add("lugg"+room_no.ToString());

                if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial"))
                {
                    // The time scale is reset to 1 before the next tutorial hint is shown.
                    Time.timeScale = 1;
                    GameObject.Find("tutorial").transform.FindChild("tut_tapRoom1").gameObject.SetActive(true);
                    GameObject.Find("tutorial").transform.FindChild("tut_tapLug").gameObject.SetActive(false);
                }
			}
		}
}
