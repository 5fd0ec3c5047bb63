using UnityEngine;

/// <summary>
/// Lives on the engine scene's "gamelogic_engine" object, which is kept across scenes: it names the
/// scene that loadingScript loads next, and receives the cloud save's answer from the Android side.
/// </summary>
public class gamelogic_engine : MonoBehaviour
{
	public static string scene_load_name;
	public static bool onloadReturned;
	public static string loadedstring;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		// The engine scene only starts the game; home is the first scene the player sees.
		scene_load_name="home";
		loadingScript.loading_bar_anim=true;
	}

	/// <summary>
	/// The Android side's answer to loadGameState: the saved text, empty when there is none. saveDATA
	/// merges it on its next Update; clearing "isLoadFromServer" lets uploads follow from now on.
	/// </summary>
	void cloud_load_returned(string data)
	{
		loadedstring=data;
		onloadReturned=true;
		PlayerPrefsX.SetBool("isLoadFromServer", false);
	}
}
