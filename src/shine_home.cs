/*
 * Every 5 seconds, shows the shine object for half a second with its sprite reset to initial_img;
 * the coroutine restarts itself to loop.
 */
using UnityEngine;
using System.Collections;

public class shine_home : MonoBehaviour {

	public GameObject shine;
	public Sprite initial_img;
	// Use this for initialization
	void Start () {
		StartCoroutine("controll_shine");
	}

	IEnumerator controll_shine()
	{
		yield return new WaitForSeconds (5f);
		shine.SetActive(true);
		shine.GetComponent<UI2DSprite>().sprite2D = initial_img;
		yield return new WaitForSeconds(0.5f);
		shine.SetActive(false);
		StartCoroutine("controll_shine");
	}
}
