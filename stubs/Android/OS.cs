// Stand-in for Mono.Android's Android.OS: Bundle, AsyncTask (worker thread + UI queue of StandIn.Device),
// Build and Environment (external storage under the device's data folder).
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace Android.OS
{
	public interface IParcelable
	{
	}

	public interface IBinder
	{
	}

	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public void PutInt(string key, int value)
		{
			values[key] = value;
		}

		public int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int i ? i : 0;
		}
	}

	// Execute runs DoInBackground on a worker thread, then OnPostExecute on the UI thread.
	public abstract class AsyncTask : Java.Lang.Object
	{
		protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);

		protected virtual void OnPostExecute(Java.Lang.Object result)
		{
		}

		public AsyncTask Execute(params Java.Lang.Object[] @params)
		{
			Device.RunInBackground(() => DoInBackground(@params), OnPostExecute);
			return this;
		}
	}

	public abstract class AsyncTask<TParams, TProgress, TResult> : AsyncTask
	{
		protected abstract TResult RunInBackground(params TParams[] @params);

		protected virtual void OnPostExecute(TResult result)
		{
		}

		public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
		{
			Device.RunInBackground(() => RunInBackground(@params), OnPostExecute);
			return this;
		}

		// The untyped path (Execute(Java.Lang.Object[])) hands on to the typed members.
		protected sealed override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
		{
			TParams[] typed = (@params ?? new Java.Lang.Object[0])
				.Select(p => p is TParams t ? t : (TParams)(object)p?.ToString())
				.ToArray();
			return new Boxed(RunInBackground(typed));
		}

		protected sealed override void OnPostExecute(Java.Lang.Object result)
		{
			OnPostExecute(result is Boxed boxed ? boxed.Value : default(TResult));
		}

		sealed class Boxed : Java.Lang.Object
		{
			public Boxed(TResult value)
			{
				Value = value;
			}

			public TResult Value { get; }
		}
	}

	public static class Build
	{
		public static string Manufacturer
		{
			get { return "StandIn"; }
		}

		public static string Model
		{
			get { return "StandIn Device"; }
		}

		public static class VERSION
		{
			public static string Release
			{
				get { return "9"; }
			}
		}
	}

	public static class Environment
	{
		public static string DirectoryPictures
		{
			get { return "Pictures"; }
		}

		// The shared storage of the device is its data folder.
		public static Java.IO.File GetExternalStoragePublicDirectory(string type)
		{
			return new Java.IO.File(new Java.IO.File(Device.DataDir), type);
		}
	}
}
