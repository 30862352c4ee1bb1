// Stand-in for Mono.Android's Android.App: activities, the application context and dialogs, played by StandIn.Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using StandIn;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	/// <summary>
	/// Result has only Canceled and Ok here, unlike Android, which also defines FirstUser (1).
	/// </summary>
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
	}

	public class Application : ContextWrapper
	{
		internal Application()
		{
		}

		// The application context of the running app.
		public static Context Context
		{
			get { return Device.Application; }
		}
	}

	public class Activity : ContextWrapper
	{
		bool resumed, attached;
		Window window;

		public Intent Intent { get; set; }

		// Stand-in: the view tree set by SetContentView (read by the device's screen dump).
		public View ContentView { get; private set; }

		public LayoutInflater LayoutInflater
		{
			get { return new LayoutInflater(this); }
		}

		public Window Window
		{
			get { return window ?? (window = new Window(this)); }
		}

		public bool IsFinishing { get; private set; }

		internal bool Destroyed { get; set; }

		internal bool NoHistory
		{
			get { return GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true; }
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnPause()
		{
		}

		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnAttachedToWindow()
		{
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		public virtual void SetContentView(int layoutResID)
		{
			ContentView = LayoutInflater.Inflate(layoutResID, null);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return ContentView?.FindViewById<T>(id);
		}

		public virtual void Finish()
		{
			if (IsFinishing)
			{
				return;
			}
			IsFinishing = true;
			Device.Finish(this);
		}

		public void RunOnUiThread(Action action)
		{
			Device.RunOnUiThread(action);
		}

		public virtual void StartActivityForResult(Intent intent, int requestCode)
		{
			Device.StartActivity(this, intent, requestCode);
		}

		// ---- lifecycle, driven by the device ----

		internal void Create()
		{
			// Always passes null as the saved state, unlike Android, which hands a re-created
			// activity the Bundle saved for it.
			OnCreate(null);
		}

		internal void Resume()
		{
			if (resumed || Destroyed)
			{
				return;
			}
			resumed = true;
			OnResume();
			if (!attached)
			{
				attached = true;
				OnAttachedToWindow();
			}
		}

		internal void Pause()
		{
			if (!resumed)
			{
				return;
			}
			resumed = false;
			OnPause();
		}

		internal void ActivityResult(int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult(requestCode, resultCode, data);
		}
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		IDialogInterfaceOnDismissListener dismissListener;

		// The buttons a user can press, in the order Android lays them out.
		internal readonly List<DialogButton> buttons = new List<DialogButton>();

		public Dialog(Context context)
		{
			Context = context;
			Cancelable = true;
		}

		public Context Context { get; }

		public bool IsShowing { get; private set; }

		// Stand-in: what the dialog shows, for the screen dump and for tests.
		public string Title { get; internal set; }

		public string Message { get; internal set; }

		public View ContentView { get; internal set; }

		/// <summary>
		/// Stored but never acted on here, unlike Android, where a cancelable dialog closes when
		/// the user presses Back.
		/// </summary>
		public bool Cancelable { get; private set; }

		public IReadOnlyList<string> Buttons
		{
			get { return buttons.Select(b => b.Text).ToList(); }
		}

		public void SetTitle(string title)
		{
			Title = title;
		}

		public void SetCancelable(bool flag)
		{
			Cancelable = flag;
		}

		public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener)
		{
			dismissListener = listener;
		}

		public virtual void Show()
		{
			// On a destroyed activity the show is silently skipped here, where Android throws
			// WindowManager.BadTokenException.
			if (Context is Activity activity && activity.Destroyed)
			{
				return; // the window of a finished activity is gone: nothing to show on
			}
			IsShowing = true;
			Device.ShowDialog(this);
		}

		// Hidden, not dismissed: it still counts as showing, but is not on the screen.
		public void Hide()
		{
			Device.HideDialog(this);
		}

		public void Dismiss()
		{
			if (!IsShowing)
			{
				return;
			}
			IsShowing = false;
			Device.HideDialog(this);
			IDialogInterfaceOnDismissListener listener = dismissListener;
			if (listener != null)
			{
				Device.Post(() => listener.OnDismiss(this));
			}
		}

		public void Cancel()
		{
			// Cancel here is just Dismiss with no cancel listener, unlike Android, where cancel
			// calls the OnCancelListener before dismissing.
			Dismiss();
		}

		public T FindViewById<T>(int id) where T : View
		{
			return ContentView?.FindViewById<T>(id);
		}

		// Stand-in: the user presses the button with this text; its handler runs, then the dialog closes.
		public void Press(string buttonText)
		{
			DialogButton button = buttons.FirstOrDefault(b => b.Text == buttonText)
				?? buttons.FirstOrDefault(b => string.Equals(b.Text, buttonText, StringComparison.OrdinalIgnoreCase));
			if (button == null)
			{
				throw new ArgumentException("The dialog has no button \"" + buttonText + "\" (it has: "
					+ string.Join(", ", buttons.Select(b => "\"" + b.Text + "\"")) + ").", nameof(buttonText));
			}
			button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
			Dismiss();
			Device.WaitIdle();
		}

		internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
		{
			buttons.RemoveAll(b => b.Which == which);
			buttons.Add(new DialogButton { Which = which, Text = text, Handler = handler });
			// Android lays them out negative, positive
			buttons.Sort((a, b) => Order(a.Which).CompareTo(Order(b.Which)));
		}

		static int Order(int which)
		{
			return which == DialogButton.Negative ? 0 : 1;
		}

		internal sealed class DialogButton
		{
			public const int Positive = -1, Negative = -2;
			public int Which;
			public string Text;
			public EventHandler<DialogClickEventArgs> Handler;
		}
	}

	public class AlertDialog : Dialog
	{
		protected internal AlertDialog(Context context) : base(context)
		{
		}

		public void SetMessage(string message)
		{
			Message = message;
		}

		public void SetView(View view)
		{
			ContentView = view;
		}

		public class Builder
		{
			readonly Context context;
			string title, message;
			View view;
			bool cancelable = true;
			IDialogInterfaceOnDismissListener dismissListener;
			readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons =
				new List<(int, string, EventHandler<DialogClickEventArgs>)>();

			public Builder(Context context)
			{
				this.context = context;
			}

			public Builder SetTitle(string title)
			{
				this.title = title;
				return this;
			}

			public Builder SetMessage(string message)
			{
				this.message = message;
				return this;
			}

			public Builder SetView(View view)
			{
				this.view = view;
				return this;
			}

			public Builder SetCancelable(bool cancelable)
			{
				this.cancelable = cancelable;
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				buttons.Add((Dialog.DialogButton.Positive, text, handler));
				return this;
			}

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				buttons.Add((Dialog.DialogButton.Negative, text, handler));
				return this;
			}

			public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener listener)
			{
				dismissListener = listener;
				return this;
			}

			public AlertDialog Create()
			{
				var dialog = new AlertDialog(context);
				dialog.Title = title;
				dialog.Message = message;
				dialog.ContentView = view;
				dialog.SetCancelable(cancelable);
				dialog.SetOnDismissListener(dismissListener);
				foreach (var button in buttons)
				{
					dialog.SetButton(button.Which, button.Text, button.Handler);
				}
				return dialog;
			}

			public AlertDialog Show()
			{
				AlertDialog dialog = Create();
				dialog.Show();
				return dialog;
			}
		}
	}

	public class ProgressDialog : AlertDialog
	{
		public ProgressDialog(Context context) : base(context)
		{
		}

		public bool Indeterminate { get; set; }

		public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
		{
			var dialog = new ProgressDialog(context);
			dialog.Title = title;
			dialog.Message = message;
			dialog.Indeterminate = indeterminate;
			dialog.SetCancelable(false);
			dialog.Show();
			return dialog;
		}
	}

	public class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth)
			: base(context)
		{
			DatePicker = new DatePicker(context);
			DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
			SetButton(Dialog.DialogButton.Negative, "Cancel", null);
			SetButton(Dialog.DialogButton.Positive, "OK",
				(s, e) => listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
		}

		public DatePicker DatePicker { get; }

		// Stand-in: the user picks year-month-day (month 1..12, kept within the picker's min and max dates)
		// and presses OK; the listener gets the month 0-based, as on Android.
		public void SetDate(int year, int month, int day)
		{
			DatePicker.UpdateDate(year, month - 1, day);
			Press("OK");
		}

		public interface IOnDateSetListener
		{
			void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
		}
	}
}
