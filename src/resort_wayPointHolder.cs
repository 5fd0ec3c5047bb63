using UnityEngine;
using System.Collections;

/// <summary>
/// On "WaypointsHolder", whose children are waypoints named by counter number: walks the player to
/// the first queued counter, drops that entry on arrival, and goes on until the queue is empty.
/// </summary>
public class resort_wayPointHolder : MonoBehaviour
{
	public float speed = 4f;
	resort_player player;
	bool walking;

	void Start()
	{
		player = GameObject.Find("Player").GetComponent<resort_player>();
	}

	public void click_on_item()
	{
		if(!walking)
		{
			StartCoroutine("walk_queue");
		}
	}

	IEnumerator walk_queue()
	{
		walking = true;
		while(player.Food_counter_filling_list.Count > 0)
		{
			Transform point = transform.FindChild(player.Food_counter_filling_list[0]);
			while(point != null && !Vector3.Equals(player.transform.position, point.position))
			{
				player.transform.position = Vector3.MoveTowards(player.transform.position, point.position, speed * Time.deltaTime);
				yield return null;
			}
			player.Food_counter_filling_list.RemoveAt(0);
			player.Food_counter_name_list.RemoveAt(0);
		}
		walking = false;
	}
}
