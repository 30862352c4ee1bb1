// Stand-in device's screen (not part of Mono.Android): a text dump of what the phone shows (the current
// activity, its dialogs and views) and the look-up of a view by its Resource.Id name, for the start and tests.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Support.V4.View;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace StandIn
{
	public static class Screen
	{
		// The current activity (and its window title), each dialog showing (kind, title, message, buttons and
		// the views of its custom view), then the activity's views. A view is listed when it has an id:
		// id name, kind, text, and what is off (disabled, gone); spinner items with the selection starred,
		// list rows, autocomplete suggestions showing, the pager's page.
		public static string Describe()
		{
			var sb = new StringBuilder();
			Activity activity = Device.Current;
			if (activity == null)
			{
				sb.AppendLine("no activity");
				return sb.ToString();
			}
			sb.Append("activity ").Append(activity.GetType().Name);
			if (!string.IsNullOrEmpty(activity.Window.Title))
				sb.Append(" \"").Append(activity.Window.Title).Append('"');
			sb.AppendLine();
			foreach (Dialog dialog in DialogsShowing())
			{
				sb.Append("dialog ").Append(dialog.GetType().Name);
				if (!string.IsNullOrEmpty(dialog.Title))
					sb.Append(" \"").Append(dialog.Title).Append('"');
				if (!string.IsNullOrEmpty(dialog.Message))
					sb.Append(": ").Append(dialog.Message.Replace("\n", " "));
				if (dialog is DatePickerDialog picker)
					sb.Append(' ').Append(new System.DateTime(picker.DatePicker.Year, picker.DatePicker.Month + 1, picker.DatePicker.DayOfMonth).ToString("yyyy-MM-dd"));
				foreach (string button in dialog.Buttons)
					sb.Append(" [").Append(button).Append(']');
				sb.AppendLine();
				if (dialog.ContentView != null)
					Walk(dialog.ContentView, sb, "  ");
			}
			if (activity.ContentView != null)
			{
				sb.AppendLine("views:");
				Walk(activity.ContentView, sb, "  ");
			}
			return sb.ToString();
		}

		// The view with this Resource.Id name: in the top dialog's custom view, else in the current activity.
		public static View Find(string idName)
		{
			int id;
			try
			{
				id = Device.Id(idName);
			}
			catch (System.ArgumentException)
			{
				return null;
			}
			Dialog top = DialogsShowing().LastOrDefault();
			return top?.ContentView?.FindViewById<View>(id) ?? Device.Current?.ContentView?.FindViewById<View>(id);
		}

		// The current activity's ViewPager, if it has one.
		public static ViewPager Pager => FindPager(Device.Current?.ContentView);

		internal static string NameOf(View view)
		{
			return (view.Id != View.NoId ? Device.IdName(view.Id) : null) ?? view.GetType().Name;
		}

		static List<Dialog> DialogsShowing()
		{
			lock (Device.Dialogs)
				return new List<Dialog>(Device.Dialogs);
		}

		static ViewPager FindPager(View view)
		{
			if (view is ViewPager pager)
				return pager;
			if (view is ViewGroup group && !(view is AdapterView))
				for (int i = 0; i < group.ChildCount; i++)
				{
					ViewPager found = FindPager(group.GetChildAt(i));
					if (found != null)
						return found;
				}
			return null;
		}

		static void Walk(View view, StringBuilder sb, string indent)
		{
			string name = view.Id != View.NoId ? Device.IdName(view.Id) : null;
			if (name != null)
				Line(view, name, sb, indent);
			if (view.Visibility != ViewStates.Visible || view is AdapterView || !(view is ViewGroup group))
				return;
			for (int i = 0; i < group.ChildCount; i++)
				Walk(group.GetChildAt(i), sb, indent);
		}

		static void Line(View view, string name, StringBuilder sb, string indent)
		{
			sb.Append(indent).Append(name).Append(' ').Append(view.GetType().Name);
			if (view is TextView tv)
			{
				bool password = (tv.InputType & (InputTypes)0xFFF) == (InputTypes.ClassText | InputTypes.TextVariationPassword);
				sb.Append(" \"").Append(password ? new string('*', tv.Text.Length) : tv.Text.Replace("\n", " ")).Append('"');
				if (tv.Text.Length == 0 && !string.IsNullOrEmpty(tv.Hint))
					sb.Append(" hint \"").Append(tv.Hint).Append('"');
			}
			if (!view.Enabled)
				sb.Append(" disabled");
			if (view.Visibility != ViewStates.Visible)
				sb.Append(' ').Append(view.Visibility.ToString().ToLowerInvariant());
			if (view.BackgroundColor is Android.Graphics.Color color)
				sb.Append(" background #").Append(color.ToArgb().ToString("X8"));
			switch (view)
			{
				case Spinner spinner:
					sb.Append(" [");
					for (int i = 0; i < spinner.Count; i++)
						sb.Append(i > 0 ? ", " : "").Append(i == spinner.SelectedItemPosition ? "*" : "")
							.Append(RowText(spinner.Adapter.GetView(i, null, spinner)));
					sb.Append(']');
					break;
				case ListView list:
					sb.Append(' ').Append(list.Count).Append(list.Count == 1 ? " row" : " rows");
					for (int i = 0; i < list.Count; i++)
						sb.AppendLine().Append(indent).Append("  ").Append(i).Append(": ").Append(RowText(list.Adapter.GetView(i, null, list)));
					break;
				case AutoCompleteTextView auto when auto.IsPopupShowing && auto.Adapter != null:
					sb.AppendLine().Append(indent).Append("  suggestions:");
					for (int i = 0; i < auto.Adapter.Count; i++)
						sb.Append(' ').Append(i).Append(": ").Append(RowText(auto.Adapter.GetView(i, null, null))).Append(i + 1 < auto.Adapter.Count ? " |" : "");
					break;
				case ImageView image when image.Drawable is Android.Graphics.Drawables.BitmapDrawable drawable:
					sb.Append(" image ").Append(drawable.Bitmap.Width).Append('x').Append(drawable.Bitmap.Height);
					break;
				case ViewPager pager when pager.Adapter != null:
					sb.Append(" page ").Append(pager.CurrentItem).Append(" of 0..").Append(pager.Adapter.Count - 1);
					break;
			}
			sb.AppendLine();
		}

		// The texts a row shows, in order.
		static string RowText(View row)
		{
			var texts = new List<string>();
			Texts(row, texts);
			return string.Join(" | ", texts);
		}

		static void Texts(View view, List<string> texts)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			if (view is TextView tv)
				texts.Add(tv.Text.Replace("\n", " "));
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					Texts(group.GetChildAt(i), texts);
		}
	}
}
