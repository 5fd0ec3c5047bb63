/*
 * Lets the player buy a counter for a room. Start reads saved flags keyed by the parent object's
 * name: it shows or hides the price button, and if the counter is already bought it shows the
 * counter and hides the purchase object. A click pays from Total_money in PlayerPrefs, or opens
 * the in-app money purchase when the balance is too low.
 */
using UnityEngine;

public class buy_rooms_script : MonoBehaviour {

    public int counter_no;
    GameObject parent;
    public int amount = 10;
	// Use this for initialization
	void Start () {
        parent = gameObject.transform.parent.gameObject;
        if (PlayerPrefsX.GetBool(parent.name+"_ready_tobuy"))
        {
            parent.transform.FindChild("amount_btn/buy_amount").GetComponent<TextMesh>().text = amount.ToString();
            parent.transform.FindChild("amount_btn").gameObject.SetActive(true);
        }
        else
        {
            parent.transform.FindChild("amount_btn").gameObject.SetActive(false);
            // OnMouseDown needs an enabled collider, so turning it off blocks clicks on an item
            // that is not ready to buy.
            GetComponent<BoxCollider2D>().enabled = false;
        }
        if (PlayerPrefsX.GetBool(parent.name + "_buy"))
        {
            GameObject.Find("all_counters").transform.FindChild("counter" + counter_no).gameObject.SetActive(true);
            parent.SetActive(false);
        }
	}
	
	void OnMouseDown()
    {
        // The price may use up the whole balance: with 10 saved and amount 10, curr_mon becomes 0.
        if (PlayerPrefs.GetInt("Total_money") >= amount)
        {
            PlayerPrefsX.SetBool(parent.name + "_buy", true);
            SoundHandler.isamount_transfer = true;

            int tot_money = PlayerPrefs.GetInt("Total_money");
            int curr_mon = tot_money - amount;

            PlayerPrefs.SetInt("Total_money", curr_mon);
            GameObject.Find("UI Root").transform.FindChild("base_ui/money_bg/money_label").GetComponent<UILabel>().text = curr_mon.ToString();
            GameObject.Find("all_counters").transform.FindChild("counter" + counter_no).gameObject.SetActive(true);
            parent.SetActive(false);
        }
        else
        {
            GameObject.Find("INAppHandler").GetComponent<inAppScript>().moneyBuy_fn_call();
        }

    }
}
