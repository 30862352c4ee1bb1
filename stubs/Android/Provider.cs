// Stand-in for Mono.Android's Android.Provider: system settings read from StandIn.Device, the camera intent's names.
using Android.Content;
using StandIn;

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionDateSettings = "android.settings.DATE_SETTINGS";
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";

		// Android's nested class Settings.System (hence global:: for the real System inside Settings).
		public static class System
		{
			public const string AutoTime = "auto_time";

			public static int GetInt(ContentResolver resolver, string name)
			{
				// Every setting but AutoTime throws here, though Android has others.
				if (name == AutoTime)
				{
					return Device.AutoTime ? 1 : 0;
				}
				throw new SettingNotFoundException(name);
			}
		}

		public class SettingNotFoundException : Java.Lang.Exception
		{
			public SettingNotFoundException(string name) : base(name)
			{
			}
		}
	}

	public static class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ExtraOutput = "output";
	}
}
