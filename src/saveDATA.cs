/*
 * Keeps resort progress in PlayerPrefs in step with a text save file under the persistent data
 * path and with a cloud save reached through an Android activity's static ctx object. Awake seeds
 * missing preferences, then either requests a cloud load or uploads the local state, depending on
 * the isLoadFromServer preference and the sign-in state. A cloud reply is handled in Update: the
 * text is written to the local file and then merged into PlayerPrefs. Uploads rebuild the file
 * from PlayerPrefs first. The file is a series of sections, each made of a marker line, its data
 * and an #end# line.
 */
using UnityEngine;
using System;
using System.IO;

public class saveDATA : MonoBehaviour
{
	/// <summary>
	/// Text of the save file as read by getFile; saveGameState passes this text to the native
	/// upload.
	/// </summary>
	public string fileBytes;
	public string fileNameLocal="GameData";
	public string fileExt=".txt";
	/// <summary>
	/// Directory prefix ending in a slash, set in Awake before any file is read or written.
	/// </summary>
	public string filePath;

	/// <summary>
	/// Working copies of the 50 per-level unlock flags and star counts; they are replaced by the
	/// arrays stored under mode3_level_unlock_key and mode3_level_star_key whenever those keys are
	/// read.
	/// </summary>
	private bool[] temp_level_resort;
	private int[] starCount_resort;

	/// <summary>
	/// Last sign-in state returned by the native isLogin call.
	/// </summary>
	bool is_login;
	/// <summary>
	/// Unlock count read from the save file's first section, compared with the local count to
	/// decide whether the file's level data is used.
	/// </summary>
	int previousLevelsUnlock;

	public static saveDATA SD;
	/// <summary>
	/// One-shot request flag: Update clears it and uploads once, if cloud loading is off and the
	/// player is signed in.
	/// </summary>
	public static bool isSaveDataOnServer;
	public static bool isReadDataFromServerComplete;

	void Awake()
	{
		previousLevelsUnlock=0;
		temp_level_resort = new bool[50];
		starCount_resort = new int[50];

		isSaveDataOnServer = false;
		isReadDataFromServerComplete  = false;

		// The sign-in prompt at start-up is only shown in the engine scene.
		if(Application.loadedLevelName == "engine")
		{
			using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
				{	
					is_login = ctx.Call<bool>("isLogin");
				}
			}
			
			if(!is_login)
			{
				using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
					{
						ctx.Call("onSignInButtonClicked");
					}
				}
			}
		}
		
		// The counter key and the defaults seeded by chkAllKeys must exist before any load or save
		// below reads them.
		if(!PlayerPrefs.HasKey("totalLevelsUnlock_counting"))
		{
			PlayerPrefs.SetInt("totalLevelsUnlock_counting", 0);
		}

		// READING FROM KEY CHECKING
		chkAllKeys();

		// Defaults to true, so a first run pulls the cloud save instead of overwriting it.
		if(!PlayerPrefs.HasKey("isLoadFromServer"))
		{
			PlayerPrefsX.SetBool("isLoadFromServer", true);
		}
		
		// Set here, before OnLoad or saveGameState, because both reach the file through this
		// prefix.
		filePath=Application.persistentDataPath+"/";
		
		// With cloud loading on, a load is requested and its reply is handled in Update; otherwise
		// the local state is pushed up.
		if(PlayerPrefsX.GetBool("isLoadFromServer"))
		{
			if(IsLogin())
			{
				OnLoad();
			}
		}
		else
		{
			if(IsLogin())
			{
				saveGameState();	
			}
		}
	}
	
	/// <summary>
	/// Prompts for sign-in when needed, queries the state again, then requests a cloud load if
	/// IsLogin reports a signed-in player.
	/// </summary>
	void LoadingBtn()
	{
		using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
			{	
				is_login = ctx.Call<bool>("isLogin");
			}
		}
		
		if(!is_login)
		{
			using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
				{
					ctx.Call("onSignInButtonClicked");
				}
			}
		}

		using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
			{	
				is_login = ctx.Call<bool>("isLogin");
			}
		}

		if(IsLogin())
		{
			OnLoad();
		}
	}

	public void savingBtn()
	{	
		if(IsLogin())
		{
			saveGameState();
		}
	}

	/// <summary>
	/// Asks the native side for the sign-in state. In the engine scene, a signed-out player is also
	/// given the sign-in prompt and the state is queried a second time; that second result is the
	/// one returned. The result is also kept in is_login.
	/// </summary>
	public bool IsLogin()
	{
		using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
			{	
				is_login = ctx.Call<bool>("isLogin");
			}
		}

		if(Application.loadedLevelName == "engine")
		{
			if(!is_login)
			{
				using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
				{
					using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
					{
						ctx.Call("onSignInButtonClicked");
					}
				}
			}
			
			using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
				{	
					is_login = ctx.Call<bool>("isLogin");
				}
			}
		}

		return is_login;
	}

	void Update()
	{
		// The flag is cleared before handling, so each reply is processed once.
		if(gamelogic_engine.onloadReturned ==true)
		{
			gamelogic_engine.onloadReturned = false;
			if(gamelogic_engine.loadedstring!=null)
			{
				// Only text containing the first section marker is written over the local file and
				// merged; any other reply is dropped.
				if(gamelogic_engine.loadedstring.Contains("#TotalLevelUnlock_mode1#"))
				{
					// The file is written first because the merge reads from the file, not from
					// the string.
					saveclouddata();
					ReadGameDataLocally_island1();
				}
			}
		}

		if(isSaveDataOnServer == true)
		{
			isSaveDataOnServer = false;
			if(!PlayerPrefsX.GetBool("isLoadFromServer") && IsLogin())
			{
				saveGameState();
			}
		}
	}

	void getFile()
	{
		fileBytes=File.ReadAllText(filePath+fileNameLocal+fileExt);
	}
	
	bool CheckLocalSaveFile()
	{
		return File.Exists(filePath+fileNameLocal+fileExt);
	}

	/// <summary>
	/// Rebuilds the file from PlayerPrefs, then reads it back, so the upload carries the current
	/// state; the text goes to the native saveGameState call under a fixed slot name.
	/// </summary>
	public void saveGameState()
	{	
		savegameLocally_island1();
		getFile();
		
		if(IsLogin())
		{
			using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
				{
					ctx.Call("saveGameState", "ResortTycoon", fileBytes, null, "saveData");
				}
			}
		}
	}

	/// <summary>
	/// Only sends the request; Update is where gamelogic_engine.onloadReturned and loadedstring are
	/// consumed.
	/// </summary>
	public void OnLoad()
	{
		using(AndroidJavaClass ajc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject ctx = ajc.GetStatic<AndroidJavaObject>("ctx"))
			{
				ctx.Call("loadGameState", "ResortTycoon");
			}
		}
	}

	void saveclouddata()
	{
		File.WriteAllText(filePath+fileNameLocal+fileExt,gamelogic_engine.loadedstring);
	}
	
	/// <summary>
	/// Overwrites the save file with four sections: the unlocked-level count, 50 unlock flags, 50
	/// star counts and 34 item values. Each data line ends with a trailing comma.
	/// </summary>
	public void savegameLocally_island1()
	{
		StreamWriter sw = new StreamWriter(filePath+fileNameLocal+fileExt);

		// Recounts first, so the count written below matches the current unlock array.
		countlevel_unlocks(1);
		
		sw.WriteLine("#TotalLevelUnlock_mode1#");
		sw.WriteLine(PlayerPrefs.GetInt("totalLevelsUnlock_counting"));
		sw.WriteLine("#end#");
		
		sw.WriteLine("#Resort_levelData#");

		// Level 0 is unlocked in the default array that is stored if the key is missing.
		temp_level_resort[0] = true;
		if(!PlayerPrefs.HasKey("mode3_level_unlock_key"))
		{
			PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", temp_level_resort);
		}
		temp_level_resort = PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");

		for(int i=0;i<50;i++)
		{
			// Booleans print as True or False, which Convert.ToBoolean reads back regardless of
			// case.
			sw.Write(temp_level_resort[i]+",");
			if(i==50-1)
			{
				sw.WriteLine();
				sw.WriteLine("#end#");
			}
		}
		
		sw.WriteLine("#Resort_levelStar#");
		if(!PlayerPrefs.HasKey("mode3_level_star_key"))
		{
			PlayerPrefsX.SetIntArray("mode3_level_star_key", starCount_resort);
		}
		starCount_resort = PlayerPrefsX.GetIntArray("mode3_level_star_key");

		for(int i=0;i<50;i++)
		{
			sw.Write(starCount_resort[i]+",");
			if(i==50-1)
			{
				sw.WriteLine();
				sw.WriteLine("#end#");
			}
		}

		sw.WriteLine("#Resort_ItemValues#");

		// Field order is fixed and must match the indices in ReadGameDataLocally_island1: 0 money,
		// 1 gems, 2-6 Food1-5, 7-12 room1-6, 13-21 the single upgrades, 22-25 tutorial flags,
		// 26-29 room purchases, 30-33 room readiness.
		sw.Write(PlayerPrefs.GetInt("Total_money")+",");
		sw.Write(PlayerPrefs.GetInt("Total_gem")+",");
		for(int i=1;i<=5;i++)
		{
			sw.Write(PlayerPrefs.GetInt("Food"+i.ToString()+"_upgrade")+",");
		}
		for(int i=1;i<=6;i++)
		{
			sw.Write(PlayerPrefs.GetInt("room"+i.ToString()+"_upgrade")+",");
		}
		sw.Write(PlayerPrefs.GetInt("carpet_upgrade")+",");
		sw.Write(PlayerPrefs.GetInt("pool_upgrade")+",");
		sw.Write(PlayerPrefs.GetInt("parrot_upgrade")+",");
		sw.Write(PlayerPrefs.GetInt("entry_floor_upgrade")+",");
		sw.Write(PlayerPrefs.GetInt("painting_upgrade")+",");
		sw.Write(PlayerPrefs.GetInt("reception_upgrade")+",");
		sw.Write(PlayerPrefs.GetInt("lamp_upgrade")+",");
		sw.Write(PlayerPrefs.GetInt("sofa_upgrade")+",");
		sw.Write(PlayerPrefs.GetInt("resort_player_upgrade")+",");
		sw.Write(PlayerPrefsX.GetBool("isResortTutorial")+",");
		sw.Write(PlayerPrefsX.GetBool("isUpgradeTutorial")+",");
		sw.Write(PlayerPrefsX.GetBool("isVIPTutorial")+",");
		sw.Write(PlayerPrefsX.GetBool("isVIPTutorial_store")+",");
		sw.Write(PlayerPrefsX.GetBool("room14_buy")+",");
		sw.Write(PlayerPrefsX.GetBool("room16_buy")+",");
		sw.Write(PlayerPrefsX.GetBool("room18_buy")+",");
		sw.Write(PlayerPrefsX.GetBool("room19_buy")+",");
		sw.Write(PlayerPrefsX.GetBool("room14_ready_tobuy")+",");
		sw.Write(PlayerPrefsX.GetBool("room16_ready_tobuy")+",");
		sw.Write(PlayerPrefsX.GetBool("room18_ready_tobuy")+",");
		sw.Write(PlayerPrefsX.GetBool("room19_ready_tobuy")+",");
		sw.WriteLine();
		sw.WriteLine("#end#");
		
		sw.Flush();
		sw.Close();
		
	}
	
	/// <summary>
	/// Merges the save file into PlayerPrefs. Level arrays are taken from the file only if it has
	/// at least as many unlocked levels. Integer values only rise, tutorial flags only turn false,
	/// and room flags only turn true.
	/// </summary>
	public  void ReadGameDataLocally_island1()
	{
		StreamReader sr = new StreamReader(filePath+fileNameLocal+fileExt);
		
		string s = string.Empty;
		// Skips lines until the marker; s starts empty, so the loop runs at least once.
		while(s != "#TotalLevelUnlock_mode1#")
		{
			s=sr.ReadLine();
		}
		
		// Reads up to #end#; the last number line becomes previousLevelsUnlock.
		while((s=sr.ReadLine()) != "#end#")
		{
			previousLevelsUnlock = Convert.ToInt32(s);
		}
		
		// Recomputes the local count to compare it with the file's count.
		countlevel_unlocks(1);
		
		// Example: if the file says 5 unlocked and the local count is 3, both arrays come from the
		// file. If the file says 3 and the local count is 5, both sections are skipped and local
		// levels and stars are kept.
		if(previousLevelsUnlock>=PlayerPrefs.GetInt("totalLevelsUnlock_counting"))
		{
			while(s != "#Resort_levelData#")
			{
				s=sr.ReadLine();
			}
			while((s=sr.ReadLine()) != "#end#")
			{
				// The trailing comma makes Split return 51 parts; only the first 50 are used.
				string[] str= s.Split(',');
				for(int j=0;j<50;j++)
				{
					temp_level_resort[j] = Convert.ToBoolean(str[j]);
					PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", temp_level_resort);
				} 
			}
			while(s != "#Resort_levelStar#")
			{
				s=sr.ReadLine();
			}
			while((s=sr.ReadLine()) != "#end#")
			{
				string[] str= s.Split(',');
				for(int j=0;j<50;j++)
				{
					starCount_resort[j] = Convert.ToInt32(str[j]);
					PlayerPrefsX.SetIntArray("mode3_level_star_key", starCount_resort);
				} 
			}
		}
		
		// If the level sections were skipped above, this scan passes over them.
		while(s != "#Resort_ItemValues#")
		{
			s=sr.ReadLine();
		}

		string[] str2=null;

		// The item line splits into 35 parts because of its trailing comma; indices 0 to 33 are
		// used.
		while((s=sr.ReadLine()) != "#end#")
		{
			str2= s.Split(',');
		}
		sr.Close();
		// A file value replaces the local one only when it is at least as large: local money of
		// 900 against 800 in the file stays 900, while local 500 becomes 800.
		if(Convert.ToInt32(str2[0])>=PlayerPrefs.GetInt("Total_money"))
		{
			PlayerPrefs.SetInt("Total_money", Convert.ToInt32(str2[0]));
		}
		if(Convert.ToInt32(str2[1])>=PlayerPrefs.GetInt("Total_gem"))
		{
			PlayerPrefs.SetInt("Total_gem", Convert.ToInt32(str2[1]));
		}
		for(int i=1;i<=5;i++)
		{
			if(Convert.ToInt32(str2[1+i])>=PlayerPrefs.GetInt("Food"+i.ToString()+"_upgrade"))
			{
				PlayerPrefs.SetInt("Food"+i.ToString()+"_upgrade", Convert.ToInt32(str2[1+i]));
			}
		}
		for(int i=1;i<=6;i++)
		{
			if(Convert.ToInt32(str2[6+i])>=PlayerPrefs.GetInt("room"+i.ToString()+"_upgrade"))
			{
				PlayerPrefs.SetInt("room"+i.ToString()+"_upgrade", Convert.ToInt32(str2[6+i]));
			}
		}
		if(Convert.ToInt32(str2[13])>=PlayerPrefs.GetInt("carpet_upgrade"))
		{
			PlayerPrefs.SetInt("carpet_upgrade", Convert.ToInt32(str2[13]));
		}
		if(Convert.ToInt32(str2[14])>=PlayerPrefs.GetInt("pool_upgrade"))
		{
			PlayerPrefs.SetInt("pool_upgrade", Convert.ToInt32(str2[14]));
		}
		if(Convert.ToInt32(str2[15])>=PlayerPrefs.GetInt("parrot_upgrade"))
		{
			PlayerPrefs.SetInt("parrot_upgrade", Convert.ToInt32(str2[15]));
		}
		if(Convert.ToInt32(str2[16])>=PlayerPrefs.GetInt("entry_floor_upgrade"))
		{
			PlayerPrefs.SetInt("entry_floor_upgrade", Convert.ToInt32(str2[16]));
		}
		if(Convert.ToInt32(str2[17])>=PlayerPrefs.GetInt("painting_upgrade"))
		{
			PlayerPrefs.SetInt("painting_upgrade", Convert.ToInt32(str2[17]));
		}
		if(Convert.ToInt32(str2[18])>=PlayerPrefs.GetInt("reception_upgrade"))
		{
			PlayerPrefs.SetInt("reception_upgrade", Convert.ToInt32(str2[18]));
		}
		if(Convert.ToInt32(str2[19])>=PlayerPrefs.GetInt("lamp_upgrade"))
		{
			PlayerPrefs.SetInt("lamp_upgrade", Convert.ToInt32(str2[19]));
		}
		if(Convert.ToInt32(str2[20])>=PlayerPrefs.GetInt("sofa_upgrade"))
		{
			PlayerPrefs.SetInt("sofa_upgrade", Convert.ToInt32(str2[20]));
		}
		if(Convert.ToInt32(str2[21])>=PlayerPrefs.GetInt("resort_player_upgrade"))
		{
			PlayerPrefs.SetInt("resort_player_upgrade", Convert.ToInt32(str2[21]));
		}
		// Tutorial flags copy only a false value from the file, so a flag that is false on either
		// side stays false.
		if(Convert.ToBoolean(str2[22])==false)
		{
			PlayerPrefsX.SetBool("isResortTutorial", Convert.ToBoolean(str2[22]));
		}
		if(Convert.ToBoolean(str2[23])==false)
		{
			PlayerPrefsX.SetBool("isUpgradeTutorial", Convert.ToBoolean(str2[23]));
		}
		if(Convert.ToBoolean(str2[24])==false)
		{
			PlayerPrefsX.SetBool("isVIPTutorial", Convert.ToBoolean(str2[24]));
		}
		if(Convert.ToBoolean(str2[25])==false)
		{
			PlayerPrefsX.SetBool("isVIPTutorial_store", Convert.ToBoolean(str2[25]));
		}
		// Room purchase and readiness flags copy only a true value from the file, so a flag that
		// is true on either side stays true.
		if(Convert.ToBoolean(str2[26])==true)
		{
			PlayerPrefsX.SetBool("room14_buy", Convert.ToBoolean(str2[26]));
		}
		if(Convert.ToBoolean(str2[27])==true)
		{
			PlayerPrefsX.SetBool("room16_buy", Convert.ToBoolean(str2[27]));
		}
		if(Convert.ToBoolean(str2[28])==true)
		{
			PlayerPrefsX.SetBool("room18_buy", Convert.ToBoolean(str2[28]));
		}
		if(Convert.ToBoolean(str2[29])==true)
		{
			PlayerPrefsX.SetBool("room19_buy", Convert.ToBoolean(str2[29]));
		}
		if(Convert.ToBoolean(str2[30])==true)
		{
			PlayerPrefsX.SetBool("room14_ready_tobuy", Convert.ToBoolean(str2[30]));
		}
		if(Convert.ToBoolean(str2[31])==true)
		{
			PlayerPrefsX.SetBool("room16_ready_tobuy", Convert.ToBoolean(str2[31]));
		}
		if(Convert.ToBoolean(str2[32])==true)
		{
			PlayerPrefsX.SetBool("room18_ready_tobuy", Convert.ToBoolean(str2[32]));
		}
		if(Convert.ToBoolean(str2[33])==true)
		{
			PlayerPrefsX.SetBool("room19_ready_tobuy", Convert.ToBoolean(str2[33]));
		}

		// Setting Prefrences by reading from server - END 

		if(Application.loadedLevelName == "home")
		{
			// When the current scene is home, it is reloaded so it picks up the merged values.
			Application.LoadLevel("home");
		}
	}

	/// <summary>
	/// Writes defaults only for missing keys: 1300 money, 10 gems, level 1 for each upgrade key,
	/// tutorial flags true and room flags false. Existing level arrays are loaded into the working
	/// fields.
	/// </summary>
	void chkAllKeys()
	{
		temp_level_resort[0] = true;
		if(!PlayerPrefs.HasKey("mode3_level_unlock_key"))
		{
			PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", temp_level_resort);
		}
		else
		{
			temp_level_resort = PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");
		}

		if(!PlayerPrefs.HasKey("mode3_level_star_key"))
		{
			PlayerPrefsX.SetIntArray("mode3_level_star_key", starCount_resort);
		}
		else
		{
			starCount_resort = PlayerPrefsX.GetIntArray("mode3_level_star_key");
		}

		if(!PlayerPrefs.HasKey("Total_money"))
		{
			PlayerPrefs.SetInt("Total_money", 1300);
		}
		if(!PlayerPrefs.HasKey("Total_gem"))
		{
			PlayerPrefs.SetInt("Total_gem", 10);
		}
		for(int i=1;i<=5;i++)
		{
			if(!PlayerPrefs.HasKey("Food"+i.ToString()+"_upgrade"))
			{
				PlayerPrefs.SetInt("Food"+i.ToString()+"_upgrade", 1);
			}
		}
		for(int i=1;i<=6;i++)
		{
			if(!PlayerPrefs.HasKey("room"+i.ToString()+"_upgrade"))
			{
				PlayerPrefs.SetInt("room"+i.ToString()+"_upgrade", 1);
			}
		}
		if(!PlayerPrefs.HasKey("carpet_upgrade"))
		{
			PlayerPrefs.SetInt("carpet_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("pool_upgrade"))
		{
			PlayerPrefs.SetInt("pool_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("parrot_upgrade"))
		{
			PlayerPrefs.SetInt("parrot_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("entry_floor_upgrade"))
		{
			PlayerPrefs.SetInt("entry_floor_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("painting_upgrade"))
		{
			PlayerPrefs.SetInt("painting_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("reception_upgrade"))
		{
			PlayerPrefs.SetInt("reception_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("lamp_upgrade"))
		{
			PlayerPrefs.SetInt("lamp_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("sofa_upgrade"))
		{
			PlayerPrefs.SetInt("sofa_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("resort_player_upgrade"))
		{
			PlayerPrefs.SetInt("resort_player_upgrade", 1);
		}
		if(!PlayerPrefs.HasKey("isResortTutorial"))
		{
			PlayerPrefsX.SetBool("isResortTutorial", true);
		}
		if(!PlayerPrefs.HasKey("isUpgradeTutorial"))
		{
			PlayerPrefsX.SetBool("isUpgradeTutorial", true);
		}
		if(!PlayerPrefs.HasKey("isVIPTutorial"))
		{
			PlayerPrefsX.SetBool("isVIPTutorial", true);
		}
		if(!PlayerPrefs.HasKey("isVIPTutorial_store"))
		{
			PlayerPrefsX.SetBool("isVIPTutorial_store", true);
		}
		if(!PlayerPrefs.HasKey("room14_buy"))
		{
			PlayerPrefsX.SetBool("room14_buy", false);
		}
		if(!PlayerPrefs.HasKey("room16_buy"))
		{
			PlayerPrefsX.SetBool("room16_buy", false);
		}
		if(!PlayerPrefs.HasKey("room18_buy"))
		{
			PlayerPrefsX.SetBool("room18_buy", false);
		}
		if(!PlayerPrefs.HasKey("room19_buy"))
		{
			PlayerPrefsX.SetBool("room19_buy", false);
		}
		if(!PlayerPrefs.HasKey("room14_ready_tobuy"))
		{
			PlayerPrefsX.SetBool("room14_ready_tobuy", false);
		}
		if(!PlayerPrefs.HasKey("room16_ready_tobuy"))
		{
			PlayerPrefsX.SetBool("room16_ready_tobuy", false);
		}
		if(!PlayerPrefs.HasKey("room18_ready_tobuy"))
		{
			PlayerPrefsX.SetBool("room18_ready_tobuy", false);
		}
		if(!PlayerPrefs.HasKey("room19_ready_tobuy"))
		{
			PlayerPrefsX.SetBool("room19_ready_tobuy", false);
		}
	}

	/// <summary>
	/// Rebuilds totalLevelsUnlock_counting from zero by counting the true entries in the stored
	/// unlock array; for example, flags true, true, false, and so on give 2. Any mode number other
	/// than 1 leaves the count at 0.
	/// </summary>
	void countlevel_unlocks(int mode_no)
	{
		PlayerPrefs.SetInt("totalLevelsUnlock_counting", 0);
		switch(mode_no)
		{
		case 1:
			temp_level_resort[0] = true;
			if(!PlayerPrefs.HasKey("mode3_level_unlock_key"))
			{
				PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", temp_level_resort);
			}
			temp_level_resort = PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");
			for(int i=0;i<50;i++)
			{
				if(temp_level_resort[i] == true)
				{
					PlayerPrefs.SetInt("totalLevelsUnlock_counting", PlayerPrefs.GetInt("totalLevelsUnlock_counting") + 1);
				}
			}
			break;
		}
	}
}
