/*
 * Ticket hub screen: a ViewPager with a dashboard page and a create-ticket page, supplied by the
 * nested adapter; Back always returns to Dashboard and finishes this activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;

namespace CyvoLio.Screens
{
    [Activity(Label = "Ticket", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class MasterTab : FragmentActivity
    {
        ViewPager pager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.MasterTab);
            pager = FindViewById<ViewPager>(Resource.Id.pager);
            // The support fragment manager owns the page fragments that the adapter creates.
            pager.Adapter = new MasterTabAdapter(SupportFragmentManager);
        }

        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(Dashboard));
            StartActivity(intent);
            Finish();
        }

        class MasterTabAdapter : FragmentPagerAdapter
        {
            public MasterTabAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
            {
            }

            public override int Count => 2;

            public override Android.Support.V4.App.Fragment GetItem(int position)
            {
                // Count is 2, so position is 0 (dashboard) or 1, and every position other than 0
                // gets the create-ticket page; each fragment is given its position.
                if (position == 0)
                {
                    return new DashboardTab.PageFragment(position);
                }
                return new CreateTicketTab.PageFragment(position);
            }
        }
    }
}
