/*
 * Passes a click on a cart item to the resort_cart_slider on player_cart_panel, calling
 * item1_pressed to item5_pressed according to this object's name; any other name does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class cart_item_press : MonoBehaviour {

	resort_cart_slider rs_slid;
	static  Dictionary<string,int> dn;
	// Use this for initialization
	void Start () {
		rs_slid = GameObject.Find ("player_cart_panel").GetComponent<resort_cart_slider> ();
	}
	
	void OnMouseDown () {

		switch(gameObject.name){

			case "cart_item1":
				rs_slid.item1_pressed();
			break;
			case "cart_item2":
				rs_slid.item2_pressed();
			break;
			case "cart_item3":
				rs_slid.item3_pressed();
			break;
			case "cart_item4":
				rs_slid.item4_pressed();
			break;	
			case "cart_item5":
				rs_slid.item5_pressed();
			break;
						
		}
	}
}
