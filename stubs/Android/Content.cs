// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res: contexts, intents,
// the package manager (reads the app's embedded AndroidManifest.xml) and the resources' configuration.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using StandIn;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string LocationService = "location";

		// The system services the app asks for; null for any other name, as on Android.
		public virtual Java.Lang.Object GetSystemService(string name)
		{
			switch (name)
			{
				case ConnectivityService:
					return new Android.Net.ConnectivityManager();
				case LocationService:
					return new Android.Locations.LocationManager();
				case InputMethodService:
					return new Android.Views.InputMethods.InputMethodManager();
				default:
					return null;
			}
		}

		public virtual void StartActivity(Intent intent)
		{
			Device.StartActivity(this, intent);
		}

		public void StartActivity(Type type)
		{
			StartActivity(new Intent(this, type));
		}

		public virtual Resources Resources
		{
			get { return new Resources(); }
		}

		public virtual Context ApplicationContext
		{
			get { return Device.Application; }
		}

		public virtual PackageManager PackageManager
		{
			get { return new PackageManager(); }
		}

		public virtual string PackageName
		{
			get { return PackageManager.Manifest().Attribute("package")?.Value; }
		}

		public virtual ContentResolver ContentResolver
		{
			get { return new ContentResolver(); }
		}
	}

	public class ContextWrapper : Context
	{
		/// <summary>
		/// Every wrapper shares this one static context, unlike Android, where each wrapper returns
		/// the base context it was attached to.
		/// </summary>
		static readonly Context baseContext = new ContextImpl();

		public Context BaseContext
		{
			get { return baseContext; }
		}

		sealed class ContextImpl : Context
		{
		}
	}

	public class ContentResolver : Java.Lang.Object
	{
		internal ContentResolver()
		{
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent()
		{
		}

		/// <summary>
		/// packageContext is ignored in this stub, which keeps only the class, unlike Android,
		/// which uses it to build the intent's component name.
		/// </summary>
		public Intent(Context packageContext, Type type)
		{
			ComponentType = type;
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		// The activity class the intent names (Android's component).
		internal Type ComponentType { get; }

		public Intent PutExtra(string name, string value)
		{
			extras[name] = value;
			return this;
		}

		public Intent PutExtra(string name, IParcelable value)
		{
			extras[name] = value;
			return this;
		}

		public string GetStringExtra(string name)
		{
			return extras.TryGetValue(name, out object value) ? value as string : null;
		}

		public Java.Lang.Object GetParcelableExtra(string name)
		{
			return extras.TryGetValue(name, out object value) ? value as Java.Lang.Object : null;
		}
	}

	public interface IDialogInterface
	{
		void Cancel();
		void Dismiss();
	}

	public interface IDialogInterfaceOnDismissListener
	{
		void OnDismiss(IDialogInterface dialog);
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which)
		{
			Which = which;
		}

		public int Which { get; }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1,
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 1,
	}

	public class PackageInfo : Java.Lang.Object
	{
		internal PackageInfo()
		{
		}

		public string VersionName { get; internal set; }
	}

	public class PackageManager : Java.Lang.Object
	{
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		internal PackageManager()
		{
		}

		// Only the app itself is installed on the stand-in device.
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			XElement manifest = Manifest();
			string package = manifest.Attribute("package")?.Value;
			if (packageName != package)
			{
				throw new NameNotFoundException(packageName);
			}
			// Flags are ignored and only VersionName is filled, unlike Android, which also sets
			// fields such as PackageName and fills Activities when that flag is given.
			return new PackageInfo { VersionName = manifest.Attribute(AndroidNs + "versionName")?.Value };
		}

		// The <manifest> element of the app's embedded AndroidManifest.xml.
		internal static XElement Manifest()
		{
			Stream stream = Device.App?.GetManifestResourceStream("AndroidManifest.xml");
			if (stream == null)
			{
				throw new InvalidOperationException("The app has no embedded AndroidManifest.xml.");
			}
			using (stream)
			{
				return XDocument.Load(stream).Root;
			}
		}

		public class NameNotFoundException : Java.Lang.Exception
		{
			public NameNotFoundException(string name) : base(name)
			{
			}
		}
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public Configuration Configuration
		{
			// Only ScreenHeightDp is set here, while Android fills the rest of the configuration
			// too.
			get { return new Configuration { ScreenHeightDp = Device.ScreenHeightDp }; }
		}
	}

	public class Configuration : Java.Lang.Object
	{
		public int ScreenHeightDp { get; set; }
	}
}
