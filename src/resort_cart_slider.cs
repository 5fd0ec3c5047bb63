using UnityEngine;

/// <summary>
/// On "player_cart_panel": a cart item queues its food for the player the way a trolley queues
/// luggage.
/// </summary>
public class resort_cart_slider : MonoBehaviour
{
	resort_player player;
	resort_wayPointHolder wphold;

	void Start()
	{
		player = GameObject.Find("Player").GetComponent<resort_player>();
		wphold = GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>();
	}

	public void item1_pressed() { queue_food(1); }
	public void item2_pressed() { queue_food(2); }
	public void item3_pressed() { queue_food(3); }
	public void item4_pressed() { queue_food(4); }
	public void item5_pressed() { queue_food(5); }

	void queue_food(int food_no)
	{
		player.Food_counter_filling_list.Add(food_no.ToString());
		player.Food_counter_name_list.Add("Food"+food_no);
		wphold.click_on_item();
	}
}
