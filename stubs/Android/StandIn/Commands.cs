// Stand-in device's command line (not part of Mono.Android): the typed commands of the start (stubs/Device),
// which tests send too. Each command acts as the user's hands, waits until the device is idle, and answers
// what changed on the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Widget;

namespace StandIn
{
	// What the user's hands can't do on this screen (tap a hidden view, type into a label, ...).
	public class Refused : InvalidOperationException
	{
		public Refused(string message) : base(message)
		{
		}
	}

	public static class Commands
	{
		public const string Help = "commands: screen | type ID TEXT | click ID | select ID N | item ID N | page N | press BUTTON-TEXT"
			+ " | date YYYY-MM-DD | photo FILE | back | home | set network|gps|autotime on|off | set location LAT LNG | launch | help | quit";

		static string lastScreen = "";
		static int toastsSeen;

		// Runs one command line; the answer is the whole screen for `screen` or when the activity changed,
		// else the screen lines that changed, then the toasts shown meanwhile.
		public static string Run(string line)
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return "";
			string rest = line.Trim().Substring(words[0].Length).Trim();
			try
			{
				switch (words[0])
				{
					case "help": return Help;
					case "screen": return Answer(true);
					case "type": Find<TextView>(words[1]).Type(words.Length > 2 ? words[2] : ""); break;
					case "click": Find<Android.Views.View>(words[1]).Tap(); break;
					case "select": Find<Spinner>(words[1]).Select(Number(words[2])); break;
					case "item":
						var list = Find<Android.Views.View>(words[1]);
						if (list is AutoCompleteTextView auto)
							auto.PickSuggestion(Number(words[2]));
						else if (list is AdapterView adapterView)
							adapterView.PerformItemClick(Number(words[2]));
						else
							return words[1] + " has no items";
						break;
					case "page":
						if (Screen.Pager == null)
							return "no pager on this screen";
						Screen.Pager.CurrentItem = Number(words[1]);
						break;
					case "press":
						Dialog top = Device.Dialogs.LastOrDefault();
						if (top == null)
							return "no dialog";
						top.Press(rest);
						break;
					case "date":
						if (!(Device.Dialogs.LastOrDefault() is DatePickerDialog picker))
							return "no date picker";
						DateTime date = DateTime.ParseExact(rest, "yyyy-MM-dd", CultureInfo.InvariantCulture);
						picker.SetDate(date.Year, date.Month, date.Day);
						break;
					case "photo": Device.Photo(rest); break;
					case "back": Device.Back(); break;
					case "home":
						// The Home key, then back to the app from the recent apps: the top activity pauses and resumes.
						Activity shown = Device.Current;
						if (shown == null)
							return "the app is not running";
						shown.Pause();
						Device.WaitIdle();
						shown.Resume();
						break;
					case "launch":
						// The app's icon: starts the launcher activity when none of the app's activities is left.
						if (Device.Current != null)
							return "the app is running";
						Device.Launch(Device.App);
						break;
					case "set": Set(words[1], rest.Substring(words[1].Length).Trim()); break;
					default: return "unknown command: " + words[0] + " (help lists them)";
				}
			}
			catch (IndexOutOfRangeException)
			{
				return "missing argument (help lists the commands)";
			}
			catch (Exception e) when (e is ArgumentException || e is Refused)
			{
				return e.Message;
			}
			catch (Exception e)
			{
				return "app crashed: " + e;
			}
			Device.WaitIdle();
			return Answer(false);
		}

		static T Find<T>(string idName) where T : Android.Views.View
		{
			Android.Views.View view = Screen.Find(idName);
			if (view == null)
				throw new ArgumentException("no view " + idName + " on this screen");
			if (!(view is T found))
				throw new ArgumentException(idName + " is a " + view.GetType().Name + ", not a " + typeof(T).Name);
			return found;
		}

		static int Number(string word)
		{
			return int.Parse(word, CultureInfo.InvariantCulture);
		}

		static void Set(string setting, string value)
		{
			bool on = value == "on";
			switch (setting)
			{
				case "network": Device.Network = on; break;
				case "gps": Device.Gps = on; break;
				case "autotime": Device.AutoTime = on; break;
				case "location":
					string[] latLng = value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					Device.Latitude = double.Parse(latLng[0], CultureInfo.InvariantCulture);
					Device.Longitude = double.Parse(latLng[1], CultureInfo.InvariantCulture);
					break;
				default: throw new ArgumentException("unknown setting: " + setting);
			}
		}

		static string Answer(bool whole)
		{
			string screen = Screen.Describe();
			string[] before = lastScreen.Split('\n');
			string[] after = screen.Split('\n');
			lastScreen = screen;
			IEnumerable<string> lines = whole || before[0] != after[0] ? after : after.Where(l => !before.Contains(l));
			var answer = string.Join("\n", lines.Where(l => l.Length > 0));
			lock (Device.Toasts)
			{
				if (toastsSeen > Device.Toasts.Count)
					toastsSeen = 0;
				foreach (string toast in Device.Toasts.Skip(toastsSeen))
					answer += "\ntoast: " + toast;
				toastsSeen = Device.Toasts.Count;
			}
			return answer.Trim('\n');
		}
	}
}
