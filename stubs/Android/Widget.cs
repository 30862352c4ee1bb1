// Stand-in for Mono.Android's Android.Widget text and plain widgets (TextView, EditText, Button, ImageView,
// the layout containers, DatePicker, SeekBar) and Toast. Widgets keep their state and raise the app's events;
// Type/Tap (and PickSuggestion, Select, PerformItemClick(int) in WidgetAdapters.cs) are the user's hands.
using System;
using Android.Content;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		string text = "";

		public TextView(Context context) : base(context)
		{
		}

		public string Text
		{
			get { return text; }
			set { SetText(value); }
		}

		public string Hint { get; set; }
		public InputTypes InputType { get; set; }

		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		public void SetText(string value)
		{
			ChangeText(value, false);
		}

		void ChangeText(string value, bool typed)
		{
			// Android's ViewRootImpl refuses a view touched off the UI thread (CalledFromWrongThreadException).
			if (!StandIn.Device.OnUiThread)
				throw new Java.Lang.RuntimeException("Only the original thread that created a view hierarchy can touch its views.");
			value = value ?? "";
			text = value;
			TextChanged?.Invoke(this, new TextChangedEventArgs());
			AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
			OnTextSet(typed);
		}

		// Called after the text changed and the app's watchers ran (AutoCompleteTextView filters here).
		internal virtual void OnTextSet(bool typed)
		{
		}

		// Stand-in: the user clears the field and types the text, one key at a time; keys the field's
		// input type refuses are dropped as Android's key listeners drop them.
		public void Type(string value)
		{
			CheckUsable("type into");
			if (!(this is EditText) || !Focusable)
				throw new StandIn.Refused("cannot type into " + StandIn.Screen.NameOf(this) + ": it is not editable");
			if (text.Length > 0)
				ChangeText("", true);
			foreach (char c in value ?? "")
			{
				if (Accepts(c))
					ChangeText(text + c, true);
			}
		}

		bool Accepts(char c)
		{
			InputTypes cls = InputType & (InputTypes)0xF;
			if (cls == InputTypes.ClassNumber)
			{
				if (char.IsDigit(c))
					return true;
				if (c == '.' && (InputType & InputTypes.NumberFlagDecimal) != 0)
					return !text.Contains(".");
				return false;
			}
			return true;
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
			Focusable = true;
		}

		public void SetSelection(int index)
		{
			// Android throws Java.Lang.IndexOutOfBoundsException here. This stub throws
			// System.IndexOutOfRangeException instead and keeps no cursor position.
			if (index < 0 || index > Text.Length)
				throw new IndexOutOfRangeException("setSelection(" + index + ") out of range for length " + Text.Length);
		}
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
			Focusable = true;
		}
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		public Android.Graphics.Drawables.Drawable Drawable { get; private set; }

		public void SetImageBitmap(Android.Graphics.Bitmap bm)
		{
			Drawable = bm == null ? null : new Android.Graphics.Drawables.BitmapDrawable(Context.Resources, bm);
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context)
		{
		}
	}

	public class DatePicker : FrameLayout
	{
		DateTime date = DateTime.Today;
		long maxDate = new DateTimeOffset(2100, 12, 31, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();

		public DatePicker(Context context) : base(context)
		{
		}

		public int Year => date.Year;
		public int Month => date.Month - 1;
		public int DayOfMonth => date.Day;

		// Milliseconds since 1970 UTC, read in the device's time zone as Android's Calendar does;
		// the picker never goes past it.
		public long MaxDate
		{
			get { return maxDate; }
			set { maxDate = value; date = Clamp(date); }
		}

		public void UpdateDate(int year, int month, int dayOfMonth)
		{
			// Only the maximum date clamps here. Android's DatePicker also clamps to its minimum
			// date.
			date = Clamp(new DateTime(year, month + 1, dayOfMonth));
		}

		DateTime Clamp(DateTime d)
		{
			DateTime max = DateTimeOffset.FromUnixTimeMilliseconds(maxDate).LocalDateTime.Date;
			return d > max ? max : d;
		}
	}

	// Nearly empty on purpose: dealerMain has `using static Android.Widget.SeekBar;`.
	public class SeekBar : View
	{
		public SeekBar(Context context) : base(context)
		{
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast(string text)
		{
			this.text = text;
		}

		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			// Context and duration are ignored. Show records the text in Device.Toasts instead of
			// displaying it.
			return new Toast(text);
		}

		public void Show()
		{
			lock (StandIn.Device.Toasts)
				StandIn.Device.Toasts.Add(text);
		}
	}
}
