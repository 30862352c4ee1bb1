// Stand-in for Mono.Android's Android.Util: Log (logcat is not shown by the stand-in device) and Base64 as Android encodes.
using System;
using System.Text;

namespace Android.Util
{
	public static class Log
	{
		// Returns the number of bytes written, as Android's Log.d does; the stand-in keeps no logcat.
		public static int Debug(string tag, string msg)
		{
			return Encoding.UTF8.GetByteCount(tag + msg) + 2;
		}

		public static int Debug(string tag, string format, params object[] args)
		{
			return Debug(tag, string.Format(format, args));
		}
	}

	[Flags]
	public enum Base64Flags
	{
		Default = 0,
	}

	public static class Base64
	{
		const int LineLength = 76;

		// Android's encoder: by default a line break after every 76 characters and at the end.
		public static string EncodeToString(byte[] input, Base64Flags flags)
		{
			string text = Convert.ToBase64String(input);
			var wrapped = new StringBuilder();
			for (int i = 0; i < text.Length; i += LineLength)
			{
				wrapped.Append(text, i, Math.Min(LineLength, text.Length - i)).Append('\n');
			}
			return wrapped.ToString();
		}

		// Android's decoder skips characters outside the alphabet (white space, line breaks) and accepts missing padding;
		// input that cannot be whole bytes is an IllegalArgumentException.
		public static byte[] Decode(string str, Base64Flags flags)
		{
			var text = new StringBuilder();
			foreach (char c in str)
			{
				if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '+' || c == '/')
				{
					text.Append(c);
				}
			}
			string trimmed = text.ToString();
			if (trimmed.Length % 4 == 1)
			{
				throw new Java.Lang.IllegalArgumentException("bad base-64");
			}
			try
			{
				return Convert.FromBase64String(trimmed.PadRight((trimmed.Length + 3) / 4 * 4, '='));
			}
			catch (FormatException)
			{
				throw new Java.Lang.IllegalArgumentException("bad base-64");
			}
		}
	}
}
