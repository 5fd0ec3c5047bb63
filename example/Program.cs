// The start: a console program that does the engine's part. It builds the scenes, boots the
// "engine" scene (which goes on to "home"), then runs one command a line from standard input.
// The game's data files go to $GAME_DATA (default ./gamedata); the feedback mail goes to the SMTP
// replacement on 127.0.0.1:$SMTP_PORT (default 2525).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	public static void Start(string dataPath)
	{
		Scenes.Register();
		EngineHost.Boot(dataPath, "engine");
		EngineHost.Frame();
	}

	/// <summary>Runs one input line; false once the game has quit.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Split('#')[0].Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		string arg = words.Length > 1 ? words[1] : "";
		// A path may hold spaces ("UI Root"): it is the longest start of the line that names an object.
		string path = arg, rest = "";
		GameObject go = null;
		for (int i = arg.Length; i > 0 && go == null; i = arg.LastIndexOf(' ', i - 1))
			if ((go = EngineHost.Find(arg.Substring(0, i))) != null)
			{
				path = arg.Substring(0, i);
				rest = arg.Substring(i).Trim();
			}
		switch (words[0])
		{
		case "tap":
			Touchable(go, path, () => go.SendMessage("OnClick"));
			break;
		case "click":
			Touchable(go, path, () => go.SendMessage("OnMouseDown"));
			break;
		case "send":
			string[] message = rest.Split(' ', 2);
			object value = null;
			if (message.Length > 1)
				value = int.TryParse(message[1], out int n) ? n : (object)EngineHost.Find(message[1]) ?? message[1];
			EngineHost.Frame(() => go.SendMessage(message[0], value));
			break;
		case "type":
			go.GetComponent<UILabel>().text = rest;
			break;
		case "key":
			EngineHost.KeyDown(KeyCode.Escape);
			EngineHost.Frame();
			break;
		case "swipe":
			float dx = arg == "left" ? -60 : 60;
			Vector2 at = new Vector2(Screen.width * 0.7f, Screen.height * 0.3f);
			EngineHost.Touch(at, new Vector2(0, 0), TouchPhase.Began);
			EngineHost.Frame();
			EngineHost.Touch(at, new Vector2(dx, 0), TouchPhase.Moved);
			EngineHost.Frame();
			EngineHost.Touch(at, new Vector2(0, 0), TouchPhase.Ended);
			EngineHost.Frame();
			break;
		case "wait":
			EngineHost.Wait(float.Parse(arg, CultureInfo.InvariantCulture));
			break;
		case "focus":
			EngineHost.Frame(() => EngineHost.Broadcast("OnApplicationFocus", true));
			break;
		case "show":
			Console.WriteLine(Show(go, path));
			break;
		case "pref":
			string[] pref = arg.Split(' ', 2);
			arg = pref[0];
			if (pref.Length > 1)
			{
				if (int.TryParse(pref[1], out int number)) PlayerPrefs.SetInt(arg, number);
				else PlayerPrefs.SetString(arg, pref[1]);
			}
			Console.WriteLine(arg + " = " + (!PlayerPrefs.HasKey(arg) ? "(none)" : PlayerPrefs.GetString(arg) != "" ? PlayerPrefs.GetString(arg) : PlayerPrefs.GetInt(arg).ToString()));
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("unknown command: " + words[0]);
			break;
		}
		return !EngineHost.QuitRequested;
	}

	/// <summary>A tap or click reaches only an active object whose collider is on.</summary>
	static void Touchable(GameObject go, string path, Action events)
	{
		bool on = go != null && go.activeInHierarchy && (go.GetComponent<BoxCollider>()?.enabled == true || go.GetComponent<BoxCollider2D>()?.enabled == true);
		if (!on)
			Console.WriteLine(path + ": nothing to touch");
		EngineHost.Frame(on ? events : null);
	}

	public static string Show(GameObject go, string path)
	{
		if (go == null)
			return path + ": not found";
		string text = path + ": " + (go.activeInHierarchy ? "shown" : go.activeSelf ? "in a hidden parent" : "hidden");
		if (go.GetComponent<UILabel>() != null) text += ", label \"" + go.GetComponent<UILabel>().text + "\"";
		if (go.GetComponent<TextMesh>() != null) text += ", text \"" + go.GetComponent<TextMesh>().text + "\"";
		UI2DSprite sprite = go.GetComponent<UI2DSprite>();
		if (sprite != null) text += ", sprite " + (sprite.sprite2D == null ? "none" : sprite.sprite2D.name) + (sprite.enabled ? "" : " (off)");
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
		if (renderer != null) text += ", sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name);
		if (go.GetComponent<BoxCollider>()?.enabled == false || go.GetComponent<BoxCollider2D>()?.enabled == false) text += ", collider off";
		// The game's own scripts: their plain public values and lists.
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>().Where(c => c.GetType().Assembly == typeof(home_script).Assembly))
			foreach (var f in script.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
			{
				object v = f.GetValue(script);
				if (v is int || v is bool || v is string)
					text += ", " + f.Name + " " + v;
				else if (v is System.Collections.IList list && list.Cast<object>().All(x => x is int || x is string))
					text += ", " + f.Name + " [" + string.Join(" ", list.Cast<object>()) + "]";
			}
		Vector3 p = go.transform.position;
		if (p.x != 0 || p.y != 0) text += string.Format(CultureInfo.InvariantCulture, ", at ({0:0.##}, {1:0.##})", p.x, p.y);
		return text;
	}
}

public static class Program
{
	public static void Main()
	{
		Scenes.smtp_port = int.Parse(Environment.GetEnvironmentVariable("SMTP_PORT") ?? "2525");
		Game.Start(Environment.GetEnvironmentVariable("GAME_DATA") ?? "gamedata");
		for (string line; (line = Console.ReadLine()) != null;)
		{
			Console.WriteLine("> " + line);
			if (!Game.Run(line))
				break;
		}
	}
}
