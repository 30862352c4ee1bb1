// Stand-in for Mono.Android's Android.Locations: the location service answers with StandIn.Device's location,
// its providers are enabled when the device's GPS setting is on.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using StandIn;

namespace Android.Locations
{
	public interface ILocationListener
	{
		void OnLocationChanged(Location location);
		void OnProviderDisabled(string provider);
		void OnProviderEnabled(string provider);
		void OnStatusChanged(string provider, Availability status, Bundle extras);
	}

	public enum Availability
	{
		OutOfService = 0,
		TemporarilyUnavailable = 1,
		Available = 2,
	}

	public enum Accuracy
	{
		Fine = 1,
	}

	public class Criteria : Java.Lang.Object
	{
		public Accuracy Accuracy { get; set; }
	}

	public class Location : Java.Lang.Object
	{
		public Location(string provider)
		{
			Provider = provider;
		}

		public string Provider { get; }

		public double Latitude { get; set; }

		public double Longitude { get; set; }
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		const string PassiveProvider = "passive";

		// The listeners registered through RequestLocationUpdates (shared by every LocationManager, as the service is).
		static readonly Dictionary<ILocationListener, string> listeners = new Dictionary<ILocationListener, string>();

		internal LocationManager()
		{
		}

		internal static void Reset()
		{
			lock (listeners)
			{
				listeners.Clear();
			}
		}

		public bool IsProviderEnabled(string provider)
		{
			return (provider == GpsProvider || provider == NetworkProvider) && Device.Gps;
		}

		// gps is the fine provider; network and passive are coarse.
		public IList<string> GetProviders(Criteria criteria, bool enabledOnly)
		{
			var providers = new List<string> { PassiveProvider, GpsProvider, NetworkProvider };
			if (criteria != null && criteria.Accuracy == Accuracy.Fine)
			{
				providers = providers.Where(p => p == GpsProvider).ToList();
			}
			if (enabledOnly)
			{
				providers = providers.Where(p => p == PassiveProvider || IsProviderEnabled(p)).ToList();
			}
			return providers;
		}

		public Location GetLastKnownLocation(string provider)
		{
			Check(provider);
			// Gives a new fix from Device's coordinates on each call while the provider is on;
			// Android returns its cached last fix, possibly null.
			return IsProviderEnabled(provider) ? DeviceLocation(provider) : null;
		}

		// The listener hears of the device's location (or of the provider being off) through the UI queue.
		public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
		{
			// minTime and minDistance are ignored and only one posted callback follows, while
			// Android keeps sending updates until RemoveUpdates; a null listener throws
			// ArgumentNullException, not IllegalArgumentException.
			Check(provider);
			lock (listeners)
			{
				listeners[listener] = provider;
			}
			bool enabled = IsProviderEnabled(provider);
			Device.Post(() =>
			{
				lock (listeners)
				{
					if (!listeners.TryGetValue(listener, out string registered) || registered != provider)
					{
						return;
					}
				}
				if (enabled)
				{
					listener.OnLocationChanged(DeviceLocation(provider));
				}
				else
				{
					listener.OnProviderDisabled(provider);
				}
			});
		}

		public void RemoveUpdates(ILocationListener listener)
		{
			lock (listeners)
			{
				listeners.Remove(listener);
			}
		}

		static void Check(string provider)
		{
			if (provider != GpsProvider && provider != NetworkProvider && provider != PassiveProvider)
			{
				throw new Java.Lang.IllegalArgumentException("provider doesn't exist: " + provider);
			}
		}

		static Location DeviceLocation(string provider)
		{
			return new Location(provider) { Latitude = Device.Latitude, Longitude = Device.Longitude };
		}
	}

	public class Address : Java.Lang.Object
	{
		public Address(Java.Util.Locale locale)
		{
			Locale = locale;
		}

		public Java.Util.Locale Locale { get; }

		public double Latitude { get; set; }

		public double Longitude { get; set; }
	}

	// Reverse geocoding needs the network: offline it fails with an IOException, online it finds the place itself.
	public sealed class Geocoder : Java.Lang.Object
	{
		readonly Java.Util.Locale locale;

		public Geocoder(Context context, Java.Util.Locale locale)
		{
			this.locale = locale;
		}

		public Task<IList<Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults)
		{
			// Latitude and longitude are not range-checked here, while Android throws
			// IllegalArgumentException outside ±90 and ±180.
			if (!Device.Network)
			{
				return Task.FromException<IList<Address>>(new Java.IO.IOException("grpc failed"));
			}
			IList<Address> addresses = new List<Address>();
			if (maxResults > 0)
			{
				addresses.Add(new Address(locale) { Latitude = latitude, Longitude = longitude });
			}
			return Task.FromResult(addresses);
		}
	}
}
