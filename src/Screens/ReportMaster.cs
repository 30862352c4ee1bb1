/*
 * Report screen: one ViewPager page holding the ageing-wise report fragment; Back returns to
 * dealerMain and finishes this activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;

namespace CyvoLio.Screens
{
    [Activity(Label = "Report", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class ReportMaster : FragmentActivity
    {
        ViewPager pager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Reuses the MasterTab layout, so its ViewPager is found under the same pager id.
            SetContentView(Resource.Layout.MasterTab);
            pager = FindViewById<ViewPager>(Resource.Id.pager);
            pager.Adapter = new ReportMasterAdapter(SupportFragmentManager);
        }

        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(dealerMain));
            StartActivity(intent);
            Finish();
        }

        class ReportMasterAdapter : FragmentPagerAdapter
        {
            public ReportMasterAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
            {
            }

            public override int Count => 1;

            public override Android.Support.V4.App.Fragment GetItem(int position)
            {
                // Count is 1, so the pager only asks for position 0, which is passed on to the
                // fragment.
                return new AgeingWiseReportTab.PageFragment(position);
            }
        }
    }
}
