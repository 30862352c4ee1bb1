// Stand-in for Mono.Android's Android.Widget adapter views and adapters: AdapterView, Spinner, ListView,
// AutoCompleteTextView, BaseAdapter, ArrayAdapter, ArrayAdapter<T>, SimpleCursorAdapter, Filter.
// Rows come from the adapter's GetView, as on Android. Select, PerformItemClick(int) and PickSuggestion
// are the user's hands (the stand-in's own members).
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Views;

namespace Android.Widget
{
	public interface IAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface ISpinnerAdapter : IAdapter
	{
		View GetDropDownView(int position, View convertView, ViewGroup parent);
	}

	public interface IFilterable
	{
		Filter Filter { get; }
	}

	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView(Context context) : base(context)
		{
		}

		internal abstract IAdapter RawAdapter { get; }

		public int Count => RawAdapter?.Count ?? 0;

		public Java.Lang.Object GetItemAtPosition(int position)
		{
			IAdapter adapter = RawAdapter;
			return adapter == null || position < 0 ? null : adapter.GetItem(position);
		}

		public virtual int SelectedItemPosition => -1;

		public Java.Lang.Object SelectedItem => GetItemAtPosition(SelectedItemPosition);

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		// Stand-in: the user taps row `position`; the row view comes from the adapter's GetView.
		public void PerformItemClick(int position)
		{
			CheckUsable("click a row of");
			IAdapter adapter = RawAdapter;
			if (adapter == null || position < 0 || position >= adapter.Count)
				throw new StandIn.Refused(StandIn.Screen.NameOf(this) + " has no row " + position);
			ItemClick?.Invoke(this, new ItemClickEventArgs(adapter.GetView(position, null, this), position));
		}

		internal void RaiseItemSelected(int position)
		{
			IAdapter adapter = RawAdapter;
			ItemSelected?.Invoke(this, new ItemSelectedEventArgs(adapter.GetView(position, null, this), position));
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(View view, int position)
			{
				View = view;
				Position = position;
			}

			public View View { get; }
			public int Position { get; }
		}

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs(View view, int position)
			{
				View = view;
				Position = position;
			}

			public View View { get; }
			public int Position { get; }
		}
	}

	public class ListView : AdapterView
	{
		public ListView(Context context) : base(context)
		{
		}

		public IListAdapter Adapter { get; set; }

		internal override IAdapter RawAdapter => Adapter;
	}

	// As on Android, ItemSelected is not raised inside the call that sets the adapter or the selection:
	// the check is posted to the UI queue (Android does it on the next layout pass), so handlers attached
	// right after still hear it. Setting an adapter selects position 0 and always notifies.
	public class Spinner : AdapterView
	{
		ISpinnerAdapter adapter;
		int selected = -1;
		int notified = -1;
		bool checkPosted;

		public Spinner(Context context) : base(context)
		{
			Focusable = true;
		}

		public ISpinnerAdapter Adapter
		{
			get { return adapter; }
			set
			{
				adapter = value;
				notified = -1;
				selected = value != null && value.Count > 0 ? 0 : -1;
				PostCheck();
			}
		}

		internal override IAdapter RawAdapter => adapter;

		public override int SelectedItemPosition => selected;

		public void SetSelection(int position)
		{
			selected = position;
			PostCheck();
		}

		// Stand-in: the user opens the spinner and picks item `position`.
		public void Select(int position)
		{
			CheckUsable("select in");
			if (adapter == null || position < 0 || position >= adapter.Count)
				throw new StandIn.Refused(StandIn.Screen.NameOf(this) + " has no item " + position);
			selected = position;
			CheckSelection();
		}

		void PostCheck()
		{
			if (checkPosted)
				return;
			checkPosted = true;
			StandIn.Device.Post(CheckSelection);
		}

		void CheckSelection()
		{
			checkPosted = false;
			if (selected == notified || adapter == null)
				return;
			notified = selected;
			if (selected >= 0 && selected < adapter.Count)
				RaiseItemSelected(selected);
		}
	}

	public class AutoCompleteTextView : EditText
	{
		bool blockCompletion;
		int threshold = 2;

		public AutoCompleteTextView(Context context) : base(context)
		{
		}

		public IListAdapter Adapter { get; set; }

		public int Threshold
		{
			get { return threshold; }
			set { threshold = value <= 0 ? 1 : value; }
		}

		public bool IsPopupShowing { get; private set; }

		public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

		public void ShowDropDown()
		{
			IsPopupShowing = true;
		}

		// Android filters after each text change (the filter runs synchronously here); the list pops up
		// only for the user's typing, when enough is typed and something matches.
		internal override void OnTextSet(bool typed)
		{
			if (blockCompletion)
				return;
			Filter filter = (Adapter as IFilterable)?.Filter;
			if (Text.Length >= threshold)
			{
				filter?.InvokeFilter(Text);
				if (typed)
					IsPopupShowing = Adapter != null && Adapter.Count > 0;
			}
			else
			{
				IsPopupShowing = false;
				filter?.InvokeFilter(null);
			}
		}

		// Stand-in: the user taps suggestion `position` of the list showing: the text becomes the item,
		// then ItemClick is raised, as Android's performCompletion does.
		public void PickSuggestion(int position)
		{
			CheckUsable("pick a suggestion of");
			IListAdapter adapter = Adapter;
			if (!IsPopupShowing || adapter == null)
				throw new StandIn.Refused(StandIn.Screen.NameOf(this) + " shows no suggestions");
			if (position < 0 || position >= adapter.Count)
				throw new StandIn.Refused(StandIn.Screen.NameOf(this) + " has no suggestion " + position);
			Java.Lang.Object item = adapter.GetItem(position);
			View view = adapter.GetView(position, null, null);
			blockCompletion = true;
			try
			{
				// Android sets the text from the filter's convertResultToString, which defaults to
				// toString. This stub always calls ToString, so a filter that overrides that
				// conversion has no effect here.
				Text = item == null ? "" : item.ToString();
			}
			finally
			{
				blockCompletion = false;
			}
			IsPopupShowing = false;
			ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(view, position));
		}
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual View GetDropDownView(int position, View convertView, ViewGroup parent)
		{
			return GetView(position, convertView, parent);
		}

		// The stand-in's adapter views read their adapter whenever they are looked at, so there is nothing to redraw.
		public virtual void NotifyDataSetChanged()
		{
		}
	}

	public class ArrayAdapter : BaseAdapter
	{
		readonly LayoutInflater inflater;
		readonly int resource;
		int dropDownResource;
		readonly IList objects;

		public ArrayAdapter(Context context, int textViewResourceId, IList objects)
		{
			Context = context;
			inflater = LayoutInflater.From(context);
			resource = dropDownResource = textViewResourceId;
			this.objects = objects;
		}

		public Context Context { get; }

		public override int Count => objects.Count;

		public override Java.Lang.Object GetItem(int position)
		{
			object item = objects[position];
			return item as Java.Lang.Object ?? (item == null ? null : new Java.Lang.String(item.ToString()));
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			return CreateViewFromResource(position, convertView, parent, resource);
		}

		public override View GetDropDownView(int position, View convertView, ViewGroup parent)
		{
			return CreateViewFromResource(position, convertView, parent, dropDownResource);
		}

		public void SetDropDownViewResource(int resource)
		{
			dropDownResource = resource;
		}

		// Android's default ArrayFilter is not used by the app; subclasses supply their own filter.
		public virtual Filter Filter => null;

		View CreateViewFromResource(int position, View convertView, ViewGroup parent, int layout)
		{
			View view = convertView ?? inflater.Inflate(layout, parent, false);
			TextView text = view as TextView;
			if (text == null)
				throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
			object item = objects[position];
			// A null item shows as empty text here. Android's ArrayAdapter calls toString on it
			// and throws.
			text.Text = item == null ? "" : item.ToString();
			return view;
		}
	}

	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
			: base(context, textViewResourceId, objects as IList ?? new List<T>(objects))
		{
		}
	}

	public class SimpleCursorAdapter : BaseAdapter
	{
		readonly LayoutInflater inflater;
		readonly int layout;
		readonly ICursor cursor;
		readonly int[] from;
		readonly int[] to;

		public SimpleCursorAdapter(Context context, int layout, ICursor c, string[] from, int[] to)
		{
			inflater = LayoutInflater.From(context);
			this.layout = layout;
			cursor = c;
			this.to = to;
			this.from = new int[from.Length];
			if (c != null)
			{
				c.GetColumnIndexOrThrow("_id"); // Android's SimpleCursorAdapter needs the _id column
				for (int i = 0; i < from.Length; i++)
					this.from[i] = c.GetColumnIndexOrThrow(from[i]);
			}
		}

		public override int Count => cursor?.Count ?? 0;

		public ICursor Cursor => cursor;

		public override Java.Lang.Object GetItem(int position)
		{
			if (cursor == null)
				return null;
			MoveTo(position);
			return cursor as Java.Lang.Object;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			MoveTo(position);
			View view = convertView ?? inflater.Inflate(layout, parent, false);
			for (int i = 0; i < to.Length; i++)
			{
				View v = view.FindViewById(to[i]);
				if (v == null)
					continue;
				// Android's bindView also binds ImageViews and throws IllegalStateException for
				// other views. Here anything but a TextView throws InvalidOperationException.
				if (!(v is TextView tv))
					throw new InvalidOperationException(v.GetType().Name + " is not a view that can be bound by this SimpleCursorAdapter");
				tv.Text = cursor.GetString(from[i]) ?? "";
			}
			return view;
		}

		void MoveTo(int position)
		{
			// Android throws IllegalStateException with this message. This stub throws
			// InvalidOperationException.
			if (position < 0 || position >= Count || !cursor.MoveToFirst())
				throw new InvalidOperationException("couldn't move cursor to position " + position);
			for (int i = 0; i < position; i++)
				cursor.MoveToNext();
		}
	}

	public abstract class Filter : Java.Lang.Object
	{
		protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);
		protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

		// Android runs the filtering on a worker and publishes on the UI thread; the stand-in does both in turn.
		public void InvokeFilter(string constraint)
		{
			Java.Lang.ICharSequence cs = constraint == null ? null : new Java.Lang.String(constraint);
			FilterResults results = PerformFiltering(cs);
			PublishResults(cs, results);
		}

		public class FilterResults : Java.Lang.Object
		{
			public int Count { get; set; }
			public Java.Lang.Object Values { get; set; }
		}
	}
}
