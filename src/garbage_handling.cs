/*
 * Shows the child named arrow five seconds after the object is enabled, hiding it first on each
 * enable; stopping the coroutine by name before restarting it keeps a repeated enable from running
 * two timers.
 */
using UnityEngine;
using System.Collections;

public class garbage_handling : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}

    void OnEnable()
    {
        if (transform.FindChild("arrow") != null)
        {
            transform.FindChild("arrow").gameObject.SetActive(false);

        }

       StopCoroutine("active_arrow");
       StartCoroutine("active_arrow");
    }

    IEnumerator active_arrow()
    {
        yield return new WaitForSeconds(5.0f);
        if (transform.FindChild("arrow") != null)
        {
            transform.FindChild("arrow").gameObject.SetActive(true);
        }

        StopCoroutine("active_arrow");
    }

}
