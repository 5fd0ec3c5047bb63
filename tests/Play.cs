using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One player's session through the example: the game boots on a fresh data folder, as a new
/// install in a new process (the game's static state starts over), and takes the example's input.
/// </summary>
public sealed class Play : IDisposable
{
	public readonly string Dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public Play() { Restart(); }

	public void Restart()
	{
		home_script.mode3_level_unlock = new bool[50];
		home_script.mode3_level_star_value = new int[50];
		home_script.mode3_level_no = 1;
		SoundHandler.SoundChange = false;
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isGemsBought = false;
		gamelogic_engine.onloadReturned = false;
		loadingScript.loading_bar_anim = false;
		Prime31.GoogleIAB.paidByTest = false;
		Game.Start(Dir);
	}

	/// <summary>Runs input lines and gives back what was printed meanwhile.</summary>
	public string Run(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string line in lines)
				Game.Run(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>Picks a level as its button in the level picker does, locked or not.</summary>
	public void Enter(int level)
	{
		Run("send home level_press_mode3 mode3_panel/screen" + ((level - 1) / 10 + 1) + "/" + level);
		Assert.Equal("resort_store", Application.loadedLevelName);
	}

	public GameObject Find(string path) { return EngineHost.Find(path); }
	public bool Shown(string path) { return Find(path).activeInHierarchy; }
	public string Label(string path) { return Find(path).GetComponent<UILabel>().text; }
	public string Text(string path) { return Find(path).GetComponent<TextMesh>().text; }
	public string Sprite(string path) { return Find(path).GetComponent<UI2DSprite>().sprite2D.name; }
	public bool Collider(string path) { return Find(path).GetComponent<BoxCollider2D>().enabled; }

	public void Dispose()
	{
		EngineHost.Shutdown();
		Directory.Delete(Dir, true);
	}
}
