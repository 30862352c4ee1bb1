// Stand-in for Mono.Android's Android.Text: the text-watcher event args, TextUtils and the input types
// that TextView.InputType keeps (read from android:inputType in layouts).
using System;

namespace Android.Text
{
	// The app's watchers read the view's Text, not the event's: the event args carry nothing.
	public class TextChangedEventArgs : EventArgs
	{
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
	}

	public static class TextUtils
	{
		public static bool IsDigitsOnly(string str)
		{
			foreach (char c in str)
				if (!char.IsDigit(c))
					return false;
			return true;
		}
	}

	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 0x1,
		ClassNumber = 0x2,
		NumberFlagDecimal = 0x2000,
		TextVariationPassword = 0x80,
	}
}
