// Stand-in for Android's LayoutInflater machinery: reads the app's layout XML (embedded as "layout/<Name>.xml")
// and builds the view tree; the platform's built-in layouts (Android.Resource.Layout) are built in code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace StandIn
{
	public static class Layouts
	{
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		static readonly Dictionary<string, Type> kinds = new Dictionary<string, Type>();

		internal static readonly Android.OS.IBinder WindowToken = new Token();

		sealed class Token : Java.Lang.Object, Android.OS.IBinder
		{
		}

		public static View Inflate(int layoutId, Context context)
		{
			// The two built-in spinner layouts come back as a bare TextView carrying only the
			// Text1 id, with no padding, text style or other attributes of Android's own layout
			// files.
			if (layoutId == Android.Resource.Layout.SimpleSpinnerItem || layoutId == Android.Resource.Layout.SimpleSpinnerDropDownItem)
				return new TextView(context) { Id = Android.Resource.Id.Text1 };
			string name = Device.LayoutName(layoutId);
			Stream stream = name == null ? null : Device.App?.GetManifestResourceStream("layout/" + name + ".xml");
			if (stream == null)
				throw new InvalidOperationException("Resource ID #0x" + layoutId.ToString("x") + " is not a layout of the app");
			XElement root;
			using (stream)
				root = XDocument.Load(stream).Root;
			return Build(root, context, name);
		}

		static View Build(XElement e, Context context, string layout)
		{
			Type kind = Resolve(e.Name.LocalName);
			if (kind == null)
				throw new InvalidOperationException("layout/" + layout + ".xml: Error inflating class " + e.Name.LocalName);
			View v;
			try
			{
				v = (View)Activator.CreateInstance(kind, context);
			}
			catch (TargetInvocationException ex)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
			Apply(v, e);
			foreach (XElement child in e.Elements())
			{
				if (!(v is ViewGroup group))
					throw new InvalidOperationException("layout/" + layout + ".xml: " + e.Name.LocalName + " cannot hold child views");
				group.AddView(Build(child, context, layout));
			}
			return v;
		}

		// android:id, android:visibility, android:enabled, and on text views android:text and android:inputType.
		static void Apply(View v, XElement e)
		{
			string value;
			if ((value = Attr(e, "id")) != null)
				v.Id = ResolveId(value);
			switch (Attr(e, "visibility"))
			{
				case "gone": v.Visibility = ViewStates.Gone; break;
				case "invisible": v.Visibility = ViewStates.Invisible; break;
			}
			if ((value = Attr(e, "enabled")) != null)
				v.Enabled = value != "false";
			if (v is TextView tv)
			{
				if ((value = Attr(e, "text")) != null)
					tv.Text = Unescape(value);
				if ((value = Attr(e, "inputType")) != null)
					tv.InputType = ParseInputType(value);
			}
		}

		static string Attr(XElement e, string name)
		{
			return (string)e.Attribute(AndroidNs + name);
		}

		static int ResolveId(string id)
		{
			if (id.StartsWith("@android:id/"))
			{
				string name = id.Substring("@android:id/".Length).Replace("_", "");
				FieldInfo f = typeof(Android.Resource.Id).GetFields().FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
				if (f == null)
					throw new InvalidOperationException("no built-in id " + id);
				return (int)f.GetValue(null);
			}
			return Device.Id(id.Substring(id.IndexOf('/') + 1));
		}

		// Element name to view class: a plain name is looked up in Android.Widget then Android.Views (as Android's
		// inflater does); a dotted Java name ("android.support.v4.view.ViewPager") maps its packages to namespaces.
		static Type Resolve(string tag)
		{
			lock (kinds)
			{
				if (kinds.TryGetValue(tag, out Type known))
					return known;
				Type found = null;
				if (tag.IndexOf('.') < 0)
				{
					found = Find("Android.Widget." + tag) ?? Find("Android.Views." + tag);
				}
				else
				{
					string[] parts = tag.Split('.');
					for (int i = 0; i < parts.Length - 1; i++)
						parts[i] = char.ToUpperInvariant(parts[i][0]) + parts[i].Substring(1);
					found = Find(string.Join(".", parts)) ?? Find(tag);
				}
				kinds[tag] = found;
				return found;
			}
		}

		static Type Find(string fullName)
		{
			foreach (Assembly a in new[] { typeof(View).Assembly, Device.App })
			{
				if (a == null)
					continue;
				// Type names match here without regard to case, so a tag such as "textview" still
				// finds TextView, whereas Android loads view classes by their exact,
				// case-sensitive names.
				Type t = a.GetTypes().FirstOrDefault(x => string.Equals(x.FullName, fullName, StringComparison.OrdinalIgnoreCase)
					&& typeof(View).IsAssignableFrom(x) && !x.IsAbstract);
				if (t != null)
					return t;
			}
			return null;
		}

		static readonly Dictionary<string, InputTypes> inputTypes = new Dictionary<string, InputTypes>
		{
			{ "textPassword", InputTypes.ClassText | InputTypes.TextVariationPassword },
			{ "number", InputTypes.ClassNumber },
			{ "numberDecimal", InputTypes.ClassNumber | InputTypes.NumberFlagDecimal },
		};

		static InputTypes ParseInputType(string value)
		{
			InputTypes result = InputTypes.Null;
			// Only the three names in inputTypes are known, so any other part, even plain "text",
			// throws, whereas Android accepts its full set of inputType flag names.
			foreach (string part in value.Split('|'))
			{
				if (!inputTypes.TryGetValue(part.Trim(), out InputTypes t))
					throw new InvalidOperationException("unknown android:inputType " + part);
				result |= t;
			}
			return result;
		}

		// Android resource strings: \n, \t, \' and \" escapes.
		static string Unescape(string s)
		{
			return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\'", "'").Replace("\\\"", "\"");
		}
	}
}
