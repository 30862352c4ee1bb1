// Stand-in for Mono.Android's Android.Views.InputMethods: the stand-in device has no soft keyboard to hide.
using Android.OS;

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags
	{
		None = 0,
		NotAlways = 2,
	}

	public class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager()
		{
		}

		// False: no keyboard was showing, so none was hidden.
		public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
		{
			return false;
		}
	}
}
