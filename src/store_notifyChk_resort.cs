/*
 * Shows the notification panel once for each of ten listed levels, when home_script.mode3_level_no
 * equals that level and its notification_ key is still false, then marks the key true.
 */
using UnityEngine;

public class store_notifyChk_resort : MonoBehaviour {
	public GameObject notify_panel;
	public Sprite[] all_img;

	/// <summary>
	/// The position of each entry selects its sprite in all_img, so all_img needs at least ten
	/// entries.
	/// </summary>
	private int[] level_chk = new int[] { 6, 11, 13, 17, 23, 25, 28, 31, 36, 40};

	// Use this for initialization
	void Start () {
		notify_panel.SetActive (false);

		for (int i = 0; i < level_chk.Length; i++) {
			if(PlayerPrefs.HasKey("notification_"+level_chk[i])==false)
			{
				PlayerPrefsX.SetBool("notification_"+level_chk[i],false);
			}
		}

		// Level 6 is marked as shown on every start, so its panel never appears.
		PlayerPrefsX.SetBool ("notification_6", true);
		chkForNotify();
	}

	public void chkForNotify()
	{	for (int i = 0; i < level_chk.Length; i++) {
			if(home_script.mode3_level_no==level_chk[i] && PlayerPrefsX.GetBool("notification_"+level_chk[i])==false)
			{
				PlayerPrefsX.SetBool("notification_"+level_chk[i],true);
				notify_panel.SetActive (true);
				notify_panel.transform.FindChild("Panel/img").GetComponent<UI2DSprite>().sprite2D= all_img[i];
				GetComponent<upgrade_resort_ui>().set_counter_collider_false();
			}
		}
	}

}
