// Stand-in for the Android Support v4 library (Xamarin.Android.Support.v4): FragmentActivity, Fragment,
// FragmentManager and FragmentPagerAdapter; PagerAdapter and ViewPager; a marker for Support.V4.Widget.
// Pages are fragments made through the adapter's GetItem, as the real FragmentPagerAdapter makes them.
// Names are written with global:: here: inside Android.Support.V4, `View` and `App` are namespaces.
using System;
using System.Collections.Generic;

namespace Android.Support.V4.App
{
	public class FragmentActivity : global::Android.App.Activity
	{
		FragmentManager fragmentManager;

		public FragmentManager SupportFragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));

		// Between OnResume and OnPause; fragments made while resumed are resumed at once.
		internal bool IsActivityResumed { get; private set; }

		protected override void OnResume()
		{
			base.OnResume();
			IsActivityResumed = true;
			foreach (Fragment fragment in new List<Fragment>(SupportFragmentManager.Fragments))
				fragment.OnResume();
		}

		protected override void OnPause()
		{
			IsActivityResumed = false;
			base.OnPause();
		}
	}

	public class FragmentManager : global::Java.Lang.Object
	{
		readonly List<Fragment> fragments = new List<Fragment>();
		readonly Dictionary<string, Fragment> byTag = new Dictionary<string, Fragment>();

		internal FragmentManager(FragmentActivity activity)
		{
			Activity = activity;
		}

		internal FragmentActivity Activity { get; }

		public IList<Fragment> Fragments => fragments.AsReadOnly();

		public Fragment FindFragmentByTag(string tag)
		{
			return tag != null && byTag.TryGetValue(tag, out Fragment f) ? f : null;
		}

		// Attach, OnCreate, OnCreateView, and OnResume when the activity is resumed (else its OnResume does it).
		internal void Add(Fragment fragment, global::Android.Views.ViewGroup container, string tag)
		{
			fragment.Activity = Activity;
			fragments.Add(fragment);
			byTag[tag] = fragment;
			fragment.OnCreate(null);
			fragment.View = fragment.OnCreateView(Activity.LayoutInflater, container, null);
			if (Activity.IsActivityResumed)
				fragment.OnResume();
		}
	}

	public class Fragment : global::Java.Lang.Object
	{
		public global::Android.OS.Bundle Arguments { get; set; }
		public FragmentActivity Activity { get; internal set; }
		public global::Android.Content.Context Context => Activity;
		public global::Android.Views.View View { get; internal set; }

		public global::Android.Content.Res.Resources Resources
		{
			get
			{
				if (Activity == null)
					throw new InvalidOperationException("Fragment " + GetType().Name + " not attached to Activity");
				return Activity.Resources;
			}
		}

		public void StartActivity(global::Android.Content.Intent intent)
		{
			if (Activity == null)
				throw new InvalidOperationException("Fragment " + GetType().Name + " not attached to Activity");
			Activity.StartActivity(intent);
		}

		public virtual void OnCreate(global::Android.OS.Bundle savedInstanceState)
		{
		}

		public virtual global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
		{
			return null;
		}

		public virtual void OnResume()
		{
		}
	}

	public abstract class FragmentPagerAdapter : global::Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager fragmentManager;

		protected FragmentPagerAdapter(FragmentManager fm)
		{
			fragmentManager = fm;
		}

		public abstract Fragment GetItem(int position);

		public virtual long GetItemId(int position)
		{
			return position;
		}

		// As the real one: a page's fragment is looked up by its tag, else made through GetItem and added.
		public override global::Java.Lang.Object InstantiateItem(global::Android.Views.ViewGroup container, int position)
		{
			string tag = "android:switcher:" + container.Id + ":" + GetItemId(position);
			Fragment fragment = fragmentManager.FindFragmentByTag(tag);
			if (fragment == null)
			{
				fragment = GetItem(position);
				fragmentManager.Add(fragment, container, tag);
			}
			if (fragment.View != null && fragment.View.Parent != container)
				container.AddView(fragment.View);
			return fragment;
		}

		public override void DestroyItem(global::Android.Views.ViewGroup container, int position, global::Java.Lang.Object @object)
		{
			global::Android.Views.View view = ((Fragment)@object).View;
			if (view != null)
				container.RemoveView(view);
		}
	}
}

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : global::Java.Lang.Object
	{
		public abstract int Count { get; }

		public virtual global::Java.Lang.Object InstantiateItem(global::Android.Views.ViewGroup container, int position)
		{
			throw new NotSupportedException("Required method instantiateItem was not overridden");
		}

		public virtual void DestroyItem(global::Android.Views.ViewGroup container, int position, global::Java.Lang.Object @object)
		{
			throw new NotSupportedException("Required method destroyItem was not overridden");
		}
	}

	// Shows one page at a time: the current page's view is the pager's only child.
	public class ViewPager : global::Android.Views.ViewGroup
	{
		PagerAdapter adapter;
		int currentItem;
		global::Java.Lang.Object currentObject;

		public ViewPager(global::Android.Content.Context context) : base(context)
		{
		}

		public PagerAdapter Adapter
		{
			get { return adapter; }
			set
			{
				HidePage();
				adapter = value;
				currentItem = 0;
				ShowPage();
			}
		}

		public int CurrentItem
		{
			get { return currentItem; }
			set
			{
				if (adapter == null || adapter.Count <= 0)
					return;
				int item = Math.Max(0, Math.Min(value, adapter.Count - 1));
				if (item == currentItem && currentObject != null)
					return;
				HidePage();
				currentItem = item;
				ShowPage();
			}
		}

		void HidePage()
		{
			if (adapter != null && currentObject != null)
				adapter.DestroyItem(this, currentItem, currentObject);
			currentObject = null;
			RemoveAllViews();
		}

		void ShowPage()
		{
			if (adapter != null && adapter.Count > 0)
				currentObject = adapter.InstantiateItem(this, currentItem);
		}
	}
}

namespace Android.Support.V4.Widget
{
	// Marker: the app only imports this namespace. It must not define View, Spinner, TextView, ArrayAdapter
	// or SimpleCursorAdapter, which the importing files use unqualified from Android.Views/Android.Widget.
	public class DrawerLayout : global::Android.Views.ViewGroup
	{
		public DrawerLayout(global::Android.Content.Context context) : base(context)
		{
		}
	}
}
