// Stand-in for the game's Android side, the Java class com.games.apps.main.MainPanelActivity that
// the game reaches through AndroidJavaClass. A plain stand-in: splash, +1 button and ads only print
// and keep their state; signing in always succeeds; leaderboards print; the cloud save keeps each
// name's text in a file of its own; local notifications are kept with their due time on the
// engine's clock. Cloud saves and notifications live in the "android" folder under the game's data
// path, apart from the game's own files, so they survive a restart of the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace com.games.apps.main
{
	public class MainPanelActivity
	{
		public static MainPanelActivity ctx = new MainPanelActivity();

		public bool splashHidden, plusOneHidden, adsHidden, signedIn;

		static string Folder
		{
			get { return Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "android")).FullName; }
		}

		static void Print(string text) { Console.WriteLine("[android] " + text); }

		public void hideSplashView() { splashHidden = true; Print("splash hidden"); }
		public void hideplusOneButton(bool hide) { plusOneHidden = hide; Print("+1 button hidden: " + hide); }
		public void hideAds(bool hide) { adsHidden = hide; Print("ads hidden: " + hide); }
		public void exit_Activity() { Print("exit"); Application.Quit(); }
		public bool isLogin() { return signedIn; }
		public void onSignInButtonClicked() { signedIn = true; Print("signed in"); }
		public void onShowLeaderboardsRequested() { Print("leaderboards shown"); }

		static string CloudFile(string name) { return Path.Combine(Folder, "cloud_" + name + ".txt"); }

		public void saveGameState(string name, string text, byte[] image, string description)
		{
			File.WriteAllText(CloudFile(name), text);
			Print("cloud save " + name + " uploaded (" + text.Length + " chars)");
		}

		/// <summary>Answers a moment later, as a message to the game's receiver, with the saved text ("" when none).</summary>
		public void loadGameState(string name)
		{
			string text = File.Exists(CloudFile(name)) ? File.ReadAllText(CloudFile(name)) : "";
			Print("cloud save " + name + " requested");
			EngineHost.Schedule(0.5f, () => GameObject.Find("gamelogic_engine")?.SendMessage("cloud_load_returned", text));
		}

		static string NotificationFile { get { return Path.Combine(Folder, "notifications.txt"); } }

		static Dictionary<int, DateTime> Notifications()
		{
			if (!File.Exists(NotificationFile))
				return new Dictionary<int, DateTime>();
			return File.ReadAllLines(NotificationFile).Select(l => l.Split('\t'))
				.ToDictionary(p => int.Parse(p[0]), p => new DateTime(long.Parse(p[1])));
		}

		static void Keep(Dictionary<int, DateTime> notifications)
		{
			File.WriteAllLines(NotificationFile, notifications.Select(n => n.Key + "\t" + n.Value.Ticks));
		}

		public void setupNotification(string title, string text, long seconds, int id, bool repeat, bool rtc, bool repeatDaily, bool tomorrow, bool nextDay, string sound)
		{
			var notifications = Notifications();
			notifications[id] = EngineHost.Now.AddSeconds(seconds);
			Keep(notifications);
			Print("notification " + id + " in " + seconds + " s: " + title + " - " + text);
		}

		public void cancleNotification(string title, string text, long seconds, int id, bool repeat, bool rtc, bool repeatDaily, bool tomorrow, bool nextDay, string sound)
		{
			var notifications = Notifications();
			if (notifications.Remove(id))
			{
				Keep(notifications);
				Print("notification " + id + " cancelled");
			}
		}

		/// <summary>The seconds left before the notification is due; 0 or less when due or unknown.</summary>
		public string getCallBackOfNotification(int id)
		{
			if (!Notifications().TryGetValue(id, out DateTime due))
				return "0";
			return ((int)Math.Ceiling((due - EngineHost.Now).TotalSeconds)).ToString(CultureInfo.InvariantCulture);
		}
	}
}
