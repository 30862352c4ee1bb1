// Stand-in for Mono.Android's Android.Net: connectivity follows StandIn.Device.Network; Uri as Android parses it.
using System.Text;
using Android.OS;
using StandIn;

namespace Android.Net
{
	public class ConnectivityManager : Java.Lang.Object
	{
		internal ConnectivityManager()
		{
		}

		// No active network while the device is offline.
		public NetworkInfo ActiveNetworkInfo
		{
			get { return Device.Network ? new NetworkInfo() : null; }
		}
	}

	public class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo()
		{
		}

		public bool IsConnected
		{
			// Always true: when offline, ActiveNetworkInfo gives null instead, so a connecting or
			// disconnected state is never reported as it can be on Android.
			get { return true; }
		}
	}

	public sealed class Uri : Java.Lang.Object, IParcelable
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		// file://<absolute path, encoded>
		public static Uri FromFile(Java.IO.File file)
		{
			var encoded = new StringBuilder("file://");
			foreach (byte b in Encoding.UTF8.GetBytes(file.AbsolutePath))
			{
				char c = (char)b;
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || "_-!.~'()*/".IndexOf(c) >= 0)
				{
					encoded.Append(c);
				}
				else
				{
					encoded.Append('%').Append(b.ToString("X2"));
				}
			}
			return new Uri(encoded.ToString());
		}

		// The decoded path of a hierarchical uri; null for an opaque one.
		public string Path
		{
			get
			{
				string part = text.Substring(SchemeEnd() + 1);
				int end = part.IndexOfAny(new[] { '?', '#' });
				if (end >= 0)
				{
					part = part.Substring(0, end);
				}
				if (part.StartsWith("//"))
				{
					int slash = part.IndexOf('/', 2);
					part = slash < 0 ? "" : part.Substring(slash);
				}
				else if (SchemeEnd() >= 0 && !part.StartsWith("/"))
				{
					return null;
				}
				return global::System.Uri.UnescapeDataString(part);
			}
		}

		public override string ToString()
		{
			return text;
		}

		int SchemeEnd()
		{
			int colon = text.IndexOf(':');
			int other = text.IndexOfAny(new[] { '/', '?', '#' });
			return colon >= 0 && (other < 0 || colon < other) ? colon : -1;
		}
	}
}
