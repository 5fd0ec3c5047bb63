using UnityEngine;

/// <summary>
/// Engine scene, kept across scenes. Screens raise a cue flag; each frame a raised cue is lowered and
/// its sound played while "Sound" is on. stop_sound stops the music, and SoundChange set to false
/// plays or stops the music by "music".
/// </summary>
public class SoundHandler : MonoBehaviour
{
	public static bool SoundChange, isButton_popup, isopen_prompt, isclose_prompt, isButtonClick, stop_sound, isshopping_cart_sound, isupgrade_item, isamount_transfer;

	public AudioSource music, button_popup, open_prompt, close_prompt, button_click, shopping_cart, upgrade_item, amount_transfer;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);

		// A fresh install has sound and music on.
		if(!PlayerPrefs.HasKey("Sound"))
		{
			PlayerPrefsX.SetBool("Sound", true);
		}
		if(!PlayerPrefs.HasKey("music"))
		{
			PlayerPrefsX.SetBool("music", true);
		}
	}

	void Update()
	{
		play_cue(ref isButton_popup, button_popup);
		play_cue(ref isopen_prompt, open_prompt);
		play_cue(ref isclose_prompt, close_prompt);
		play_cue(ref isButtonClick, button_click);
		play_cue(ref isshopping_cart_sound, shopping_cart);
		play_cue(ref isupgrade_item, upgrade_item);
		play_cue(ref isamount_transfer, amount_transfer);

		if(stop_sound)
		{
			stop_sound=false;
			music.Stop();
		}
		if(!SoundChange)
		{
			SoundChange=true;
			if(!PlayerPrefsX.GetBool("music"))
			{
				music.Stop();
			}
			else if(!music.isPlaying)
			{
				music.Play();
			}
		}
	}

	void play_cue(ref bool cue, AudioSource source)
	{
		if(cue)
		{
			cue=false;
			if(PlayerPrefsX.GetBool("Sound"))
			{
				source.Play();
			}
		}
	}
}
