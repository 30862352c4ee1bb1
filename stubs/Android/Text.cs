// Stand-in for Mono.Android's Android.Text: the text-watcher event args, TextUtils and the input types
// that TextView.InputType keeps (read from android:inputType in layouts).
using System;
using System.Collections.Generic;

namespace Android.Text
{
	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
		{
			Text = text;
			Start = start;
			BeforeCount = beforeCount;
			AfterCount = afterCount;
		}

		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs(string text)
		{
			Text = text;
		}

		// Stand-in: the text after the change (Android hands the Editable).
		public string Text { get; }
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
		ClassPhone = 0x3,
		ClassDatetime = 0x4,
		NumberFlagSigned = 0x1000,
		NumberFlagDecimal = 0x2000,
		TextFlagCapCharacters = 0x1000,
		TextFlagCapWords = 0x2000,
		TextFlagCapSentences = 0x4000,
		TextFlagMultiLine = 0x20000,
		TextFlagNoSuggestions = 0x80000,
		TextVariationEmailAddress = 0x20,
		TextVariationPassword = 0x80,
		TextVariationPersonName = 0x60,
		TextVariationPostalAddress = 0x70,
		NumberVariationPassword = 0x10,
		DatetimeVariationDate = 0x10,
		DatetimeVariationTime = 0x20,
	}
}
