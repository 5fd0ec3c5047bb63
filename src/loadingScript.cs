using UnityEngine;

/// <summary>
/// On "Loading_root", kept across scenes: when loading_bar_anim is raised it shows the child
/// "LoadingPanel" and loads gamelogic_engine.scene_load_name.
/// </summary>
public class loadingScript : MonoBehaviour
{
	public static bool loading_bar_anim;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	void Update()
	{
		if(loading_bar_anim)
		{
			loading_bar_anim=false;
			transform.FindChild("LoadingPanel").gameObject.SetActive(true);
			Application.LoadLevel(gamelogic_engine.scene_load_name);
		}
	}
}
