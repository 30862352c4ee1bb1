// Stand-in device: plays the phone the app runs on (settings, activity stack, dialogs, toasts, UI queue, camera).
// Not part of Mono.Android; tests and the start (stubs/Device) drive the app through it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Content;

namespace StandIn
{
	public static class Device
	{
		const double DefaultLatitude = 12.9716, DefaultLongitude = 77.5946;
		const int DefaultScreenHeightDp = 640;
		static readonly TimeSpan IdleBound = TimeSpan.FromSeconds(30);

		// Settings; Boot puts them back to these defaults.
		public static bool Network = true, Gps = true, AutoTime = true;
		public static double Latitude = DefaultLatitude, Longitude = DefaultLongitude;
		public static int ScreenHeightDp = DefaultScreenHeightDp;

		static readonly object sync = new object();
		static readonly List<Activity> stack = new List<Activity>();
		static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
		static readonly AutoResetEvent wake = new AutoResetEvent(false);
		static int running;      // AsyncTasks whose OnPostExecute has not run yet
		static int generation;   // bumped by Boot; work of an earlier boot is dropped
		static Thread uiThread;
		static Camera camera;
		static Dictionary<string, int> ids, layouts;

		public static string DataDir { get; private set; }

		public static Assembly App { get; private set; }

		public static List<Dialog> Dialogs { get; } = new List<Dialog>();

		public static List<string> Toasts { get; } = new List<string>();

		public static Activity Current
		{
			get
			{
				lock (sync)
				{
					return stack.Count == 0 ? null : stack[stack.Count - 1];
				}
			}
		}

		// The application context of the current boot (Application.Context).
		internal static Application Application { get; private set; }

		internal static bool OnUiThread
		{
			get { return uiThread == null || Thread.CurrentThread == uiThread; }
		}

		// Resets all device state and makes dataDir the device's data folder.
		public static void Boot(string dataDir)
		{
			Interlocked.Increment(ref generation);
			lock (sync)
			{
				foreach (Activity a in stack)
				{
					a.Destroyed = true;
				}
				stack.Clear();
			}
			lock (Dialogs)
			{
				Dialogs.Clear();
			}
			lock (Toasts)
			{
				Toasts.Clear();
			}
			queue.Clear();
			running = 0;
			camera = null;
			Network = true;
			Gps = true;
			AutoTime = true;
			Latitude = DefaultLatitude;
			Longitude = DefaultLongitude;
			ScreenHeightDp = DefaultScreenHeightDp;
			Android.Locations.LocationManager.Reset();
			Android.Database.Sqlite.SQLiteDatabase.CloseAll();

			DataDir = Path.GetFullPath(dataDir);
			Directory.CreateDirectory(Path.Combine(DataDir, "Documents"));
			System.Environment.SetEnvironmentVariable("HOME", DataDir);
			uiThread = Thread.CurrentThread;
			Application = new Application();
		}

		// Starts the app's [Activity(MainLauncher = true)] activity and waits until it is idle.
		public static Activity Launch(Assembly app)
		{
			if (DataDir == null)
			{
				throw new InvalidOperationException("Boot the device before launching an app.");
			}
			App = app;
			ids = null;
			layouts = null;
			uiThread = Thread.CurrentThread;
			Type launcher = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
				&& t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			if (launcher == null)
			{
				throw new InvalidOperationException("The app has no [Activity(MainLauncher = true)].");
			}
			Activity activity = Start(new Intent(Application, launcher));
			WaitIdle();
			return activity;
		}

		// Queues work for the UI thread.
		public static void Post(Action action)
		{
			queue.Enqueue(action);
			wake.Set();
		}

		// Pumps the UI queue until no ProgressDialog shows, no AsyncTask runs and the queue is empty (at most about 30 s).
		public static void WaitIdle()
		{
			uiThread = Thread.CurrentThread;
			var clock = System.Diagnostics.Stopwatch.StartNew();
			while (true)
			{
				while (queue.TryDequeue(out Action action))
				{
					action();
				}
				if (queue.IsEmpty && Volatile.Read(ref running) == 0 && !ProgressShowing())
				{
					return;
				}
				if (clock.Elapsed > IdleBound)
				{
					return;
				}
				wake.WaitOne(20);
			}
		}

		// The back key: it goes to the camera if one is open, else to the top dialog, else to the current activity.
		public static void Back()
		{
			uiThread = Thread.CurrentThread;
			if (camera != null)
			{
				Camera c = camera;
				camera = null;
				ReturnFromCamera(c, Result.Canceled, null);
			}
			else
			{
				Dialog top = TopDialog();
				if (top != null)
				{
					if (top.Cancelable)
					{
						top.Cancel();
					}
				}
				else
				{
					Current?.OnBackPressed();
				}
			}
			WaitIdle();
		}

		// Hands the waiting camera a picture: copies file to the intent's MediaStore.ExtraOutput and returns Result.Ok.
		public static void Photo(string file)
		{
			uiThread = Thread.CurrentThread;
			Camera c = camera;
			if (c == null)
			{
				throw new StandIn.Refused("No camera is waiting for a picture.");
			}
			var output = c.Intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
			if (output == null)
			{
				throw new InvalidOperationException("The camera intent has no MediaStore.ExtraOutput file.");
			}
			File.Copy(Path.GetFullPath(file), output.Path, true);
			camera = null;
			ReturnFromCamera(c, Result.Ok, c.Intent);
			WaitIdle();
		}

		public static int Id(string name)
		{
			return Lookup(ref ids, "Id", name);
		}

		public static string IdName(int id)
		{
			return NameOf(ref ids, "Id", id);
		}

		public static int Layout(string name)
		{
			return Lookup(ref layouts, "Layout", name);
		}

		public static string LayoutName(int id)
		{
			return NameOf(ref layouts, "Layout", id);
		}

		// ---- used by the Android stand-in ----

		internal static void RunOnUiThread(Action action)
		{
			if (OnUiThread)
			{
				action();
			}
			else
			{
				Post(action);
			}
		}

		// StartActivity is asynchronous on Android: the activity is created when the UI queue gets to it.
		internal static void StartActivity(Context from, Intent intent, int requestCode = -1)
		{
			int gen = generation;
			Post(() =>
			{
				if (gen != generation)
				{
					return;
				}
				if (intent.ComponentType != null)
				{
					Start(intent);
				}
				else if (requestCode >= 0 && intent.Action == Android.Provider.MediaStore.ActionImageCapture)
				{
					var requester = from as Activity;
					camera = new Camera { Requester = requester, Intent = intent, RequestCode = requestCode };
					requester?.Pause();
				}
				// Any other intent (system settings, the market) opens an app outside this one: nothing to do here.
			});
		}

		internal static void Finish(Activity activity)
		{
			int gen = generation;
			Post(() =>
			{
				if (gen == generation)
				{
					Destroy(activity);
				}
			});
		}

		// Runs work on a worker thread and then done(result) on the UI thread; WaitIdle waits for both.
		internal static void RunInBackground<T>(Func<T> work, Action<T> done)
		{
			int gen = generation;
			Interlocked.Increment(ref running);
			var thread = new Thread(() =>
			{
				T result = default(T);
				ExceptionDispatchInfo error = null;
				try
				{
					result = work();
				}
				catch (Exception e)
				{
					error = ExceptionDispatchInfo.Capture(e);
				}
				Post(() =>
				{
					if (gen != generation)
					{
						return;
					}
					try
					{
						error?.Throw();
						done(result);
					}
					finally
					{
						Interlocked.Decrement(ref running);
					}
				});
			});
			thread.IsBackground = true;
			thread.Name = "AsyncTask";
			thread.Start();
		}

		internal static void ShowDialog(Dialog dialog)
		{
			lock (Dialogs)
			{
				if (!Dialogs.Contains(dialog))
				{
					Dialogs.Add(dialog);
				}
			}
			wake.Set();
		}

		internal static void HideDialog(Dialog dialog)
		{
			lock (Dialogs)
			{
				Dialogs.Remove(dialog);
			}
			wake.Set();
		}

		static Dialog TopDialog()
		{
			lock (Dialogs)
			{
				return Dialogs.Count == 0 ? null : Dialogs[Dialogs.Count - 1];
			}
		}

		static bool ProgressShowing()
		{
			lock (Dialogs)
			{
				return Dialogs.Any(d => d is ProgressDialog);
			}
		}

		// Creates the activity on top of the stack: the previous one pauses, the new one gets OnCreate and OnResume.
		static Activity Start(Intent intent)
		{
			Activity previous = Current;
			var activity = (Activity)Activator.CreateInstance(intent.ComponentType, true);
			activity.Intent = intent;
			previous?.Pause();
			lock (sync)
			{
				stack.Add(activity);
			}
			activity.Create();
			if (!activity.IsFinishing)
			{
				activity.Resume();
				if (previous != null && previous.NoHistory)
				{
					Destroy(previous);
				}
			}
			return activity;
		}

		// Takes the activity off the stack; the one below comes back if it was on top.
		static void Destroy(Activity activity)
		{
			bool top;
			lock (sync)
			{
				int i = stack.IndexOf(activity);
				if (i < 0)
				{
					return;
				}
				top = i == stack.Count - 1;
			}
			activity.Pause();
			lock (sync)
			{
				stack.Remove(activity);
			}
			activity.Destroyed = true;
			lock (Dialogs)
			{
				Dialogs.RemoveAll(d => d.Context == activity);
			}
			if (camera != null && camera.Requester == activity)
			{
				camera = null;
			}
			if (top && camera == null)
			{
				Current?.Resume();
			}
		}

		static void ReturnFromCamera(Camera c, Result result, Intent data)
		{
			Activity requester = c.Requester;
			if (requester == null || requester.Destroyed)
			{
				return;
			}
			requester.ActivityResult(c.RequestCode, result, data);
			if (Current == requester)
			{
				requester.Resume();
			}
		}

		static int Lookup(ref Dictionary<string, int> map, string kind, string name)
		{
			Dictionary<string, int> names = Names(ref map, kind);
			if (names.TryGetValue(name, out int id))
			{
				return id;
			}
			foreach (KeyValuePair<string, int> entry in names)
			{
				if (string.Equals(entry.Key, name, StringComparison.OrdinalIgnoreCase))
				{
					return entry.Value;
				}
			}
			throw new ArgumentException("The app has no Resource." + kind + "." + name + ".", nameof(name));
		}

		static string NameOf(ref Dictionary<string, int> map, string kind, int id)
		{
			foreach (KeyValuePair<string, int> entry in Names(ref map, kind))
			{
				if (entry.Value == id)
				{
					return entry.Key;
				}
			}
			return null;
		}

		// The app's Resource.<kind> fields first, then Android.Resource.<kind> (the built-ins).
		static Dictionary<string, int> Names(ref Dictionary<string, int> map, string kind)
		{
			if (map != null)
			{
				return map;
			}
			var names = new Dictionary<string, int>();
			Type appType = App?.GetTypes().FirstOrDefault(t => t.FullName == App.GetName().Name + ".Resource+" + kind)
				?? App?.GetTypes().FirstOrDefault(t => t.FullName.EndsWith(".Resource+" + kind, StringComparison.Ordinal));
			Type builtIn = typeof(Device).Assembly.GetType("Android.Resource+" + kind);
			foreach (Type type in new[] { appType, builtIn })
			{
				if (type == null)
				{
					continue;
				}
				foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					if (field.FieldType == typeof(int) && !names.ContainsKey(field.Name))
					{
						names[field.Name] = (int)field.GetValue(null);
					}
				}
			}
			if (App != null)
			{
				map = names;
			}
			return names;
		}

		sealed class Camera
		{
			public Activity Requester;
			public Intent Intent;
			public int RequestCode;
		}
	}
}
