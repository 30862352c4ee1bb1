// Stand-in for Mono.Android's Android.Views (View, ViewGroup, LayoutInflater, Window and their enums):
// views hold their state in memory and raise the events the app attaches; layouts come from StandIn.Layouts.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		KeepScreenOn = 0x80,
	}

	[Flags]
	public enum SoftInput
	{
		AdjustPan = 0x20,
	}

	public class View : Java.Lang.Object
	{
		public const int NoId = -1;

		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }
		public int Id { get; set; } = NoId;
		public virtual bool Enabled { get; set; } = true;
		public ViewStates Visibility { get; set; } = ViewStates.Visible;
		public bool Focusable { get; set; }

		// The group this view was added to (Android's Parent; the stand-in keeps it as a ViewGroup).
		public ViewGroup Parent { get; internal set; }

		// Stand-in state for what the app paints on the view.
		public Android.Graphics.Color? BackgroundColor { get; private set; }

		public event EventHandler Click;

		public bool PerformClick()
		{
			EventHandler handler = Click;
			if (handler == null)
				return false;
			handler(this, EventArgs.Empty);
			return true;
		}

		// Stand-in: a user's tap. Refused when the user could not reach the view.
		public void Tap()
		{
			CheckUsable("tap");
			PerformClick();
		}

		public View FindViewById(int id)
		{
			return id == NoId ? null : FindViewTraversal(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			View found = FindViewById(id);
			if (found == null)
				return null;
			if (found is T t)
				return t;
			throw new InvalidCastException(found.GetType().FullName + " cannot be cast to " + typeof(T).FullName);
		}

		internal virtual View FindViewTraversal(int id)
		{
			return Id == id ? this : null;
		}

		/// <summary>
		/// Every view gives the same shared token even when it is in no window, whereas Android
		/// returns null for a view that is not attached.
		/// </summary>
		public Android.OS.IBinder WindowToken => StandIn.Layouts.WindowToken;

		public void SetBackgroundColor(Android.Graphics.Color color)
		{
			BackgroundColor = color;
		}

		public void SetBackgroundResource(int resid)
		{
			// The resource id is ignored and the recorded color is only cleared, whereas Android
			// sets the background drawable from that resource.
			BackgroundColor = null;
		}

		// Shown: this view and all its ancestors are visible.
		public bool IsShown
		{
			get
			{
				// The walk ends at a view with no parent and counts it as shown, so a detached
				// view whose chain is all visible gives true, whereas Android returns false until
				// the view is attached to a window.
				for (View v = this; v != null; v = v.Parent)
					if (v.Visibility != ViewStates.Visible)
						return false;
				return true;
			}
		}

		internal void CheckUsable(string action)
		{
			string name = StandIn.Screen.NameOf(this);
			if (!IsShown)
				throw new StandIn.Refused("cannot " + action + " " + name + ": it is not visible");
			if (!Enabled)
				throw new StandIn.Refused("cannot " + action + " " + name + ": it is disabled");
		}
	}

	public abstract class ViewGroup : View
	{
		readonly List<View> children = new List<View>();

		protected ViewGroup(Context context) : base(context)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt(int index)
		{
			return index >= 0 && index < children.Count ? children[index] : null;
		}

		public virtual void AddView(View child)
		{
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Add(child);
			child.Parent = this;
		}

		public void RemoveView(View child)
		{
			if (children.Remove(child))
				child.Parent = null;
		}

		public void RemoveAllViews()
		{
			foreach (View child in children)
				child.Parent = null;
			children.Clear();
		}

		internal override View FindViewTraversal(int id)
		{
			if (Id == id)
				return this;
			foreach (View child in children)
			{
				View found = child.FindViewTraversal(id);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		public LayoutInflater(Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public static LayoutInflater From(Context context)
		{
			return new LayoutInflater(context);
		}

		public View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			View view = StandIn.Layouts.Inflate(resource, Context);
			if (root != null && attachToRoot)
			{
				root.AddView(view);
				return root;
			}
			return view;
		}
	}

	public class Window : Java.Lang.Object
	{
		public Window(Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		// Stand-in: what the app set on the window.
		public string Title { get; private set; }
		public WindowManagerFlags Flags { get; private set; }

		public void SetTitle(string title)
		{
			Title = title;
		}

		public void AddFlags(WindowManagerFlags flags)
		{
			Flags |= flags;
		}
	}
}
