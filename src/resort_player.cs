using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// On "Player": the queue the player walks. Food_counter_filling_list holds the counter numbers to
/// visit, Food_counter_name_list what is fetched there, trolly_carpet_select the luggage already
/// queued.
/// </summary>
public class resort_player : MonoBehaviour
{
	public List<string> trolly_carpet_select = new List<string>();
	public List<string> Food_counter_filling_list = new List<string>();
	public List<string> Food_counter_name_list = new List<string>();
}
