/*
 * Ticket detail screen: a ViewPager with ticket and asset pages, plus Start and Approve buttons.
 * OnCreate reads the saved ticket entry to learn whether it is already approved and disables
 * Approve if so. Start records status "1" with the device location unless the ticket is approved,
 * then moves to TechnicalDetailEntry. Approve needs a saved entry and a confirmation, records the
 * approval with the location and reopens this screen. getLocation fills the strLat and strLong
 * fields that both handlers pass to the database object.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Locations;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Widget;

namespace CyvoLio.Screens
{
    [Activity(Label = "Ticket Detail", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class Tab : FragmentActivity
    {
        database baseObj = new database();
        ViewPager pager;
        Button btnStart, btnApprove;
        bool isApproved;
        /// <summary>
        /// Latitude and longitude stay "0" until getLocation finds a fix, and they keep the last
        /// found values when a later call finds none.
        /// </summary>
        string strLat = "0";
        string strLong = "0";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Tab);
            pager = FindViewById<ViewPager>(Resource.Id.pager);
            btnStart = FindViewById<Button>(Resource.Id.btntechinicianStart);
            btnApprove = FindViewById<Button>(Resource.Id.btntechinicianApprove);
            pager.Adapter = new TabAdapter(SupportFragmentManager);

            ICursor cursor = baseObj.fetchSaveTicket();
            if (cursor != null)
            {
                if (cursor.Count > 0)
                {
                    cursor.MoveToFirst();
                    // Only the text "1" counts as approved; a null or any other value leaves
                    // isApproved false, as does an empty result.
                    isApproved = cursor.GetString(cursor.GetColumnIndexOrThrow("Approved")) == "1";
                }
                cursor.Close();
            }
            btnApprove.Enabled = !isApproved;

            btnStart.Click += btnStart_Click;
            btnApprove.Click += btnApprove_Click;
        }

        void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (!isApproved)
                {
                    getLocation();
                    string strReturn = baseObj.InsertTicketStatus("1", strLat, strLong);
                    int status;
                    // InsertTicketStatus gives a number on success: "12" lets the screen move on,
                    // while any text that does not parse as an int is shown as the error and the
                    // user stays here.
                    if (!int.TryParse(strReturn, out status))
                    {
                        Toast.MakeText(this, strReturn, ToastLength.Long).Show();
                        return;
                    }
                }
                Intent screen = new Intent(this, typeof(TechnicalDetailEntry));
                StartActivity(screen);
                Finish();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        void btnApprove_Click(object sender, EventArgs e)
        {
            ICursor cursor = baseObj.fetchSaveTicket();
            // The cursor is only counted and closed here; the entry must exist before the
            // confirmation dialog is built.
            bool hasEntry = cursor != null && cursor.Count > 0;
            if (cursor != null)
            {
                cursor.Close();
            }
            if (!hasEntry)
            {
                Toast.MakeText(this, "Please save technical entry first.", ToastLength.Long).Show();
                return;
            }
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Info");
            alert.SetMessage("Are you sure to approve ticket !");
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (a, id) =>
            {
                getLocation();
                string strReturn = baseObj.UpdateTechnicianApprove(strLat, strLong);
                if (strReturn == "")
                {
                    // isApproved is set before the info dialog is shown, so its OK handler reopens
                    // the screen only after a successful approval; on failure OK just closes the
                    // dialog.
                    isApproved = true;
                    btnApprove.Enabled = false;
                    strReturn = "Ticket Approved";
                }
                AlertDialog.Builder info = new AlertDialog.Builder(this);
                info.SetTitle("Info");
                info.SetMessage(strReturn);
                info.SetCancelable(false);
                info.SetPositiveButton("OK", (o, v) =>
                {
                    if (isApproved)
                    {
                        // TicketDetail reads the approved entry again and locks its inputs.
                        StartActivity(new Intent(this, typeof(Tab)));
                        Finish();
                    }
                });
                info.Create().Show();
            });
            alert.SetNegativeButton("CANCEL", (a, g) =>
            {
            });
            alert.Create().Show();
        }

        void getLocation()
        {
            LocationManager locationManager = (LocationManager)GetSystemService(Context.LocationService);
            // Only the last known fix is read, GPS first and the network provider second; no
            // location updates are requested, so both can be null.
            Location locationgps = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
            if (locationgps == null)
            {
                locationgps = locationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
            }
            if (locationgps != null)
            {
                // double.ToString uses the current culture, so the decimal separator in these
                // strings follows the device's settings.
                strLat = locationgps.Latitude.ToString();
                strLong = locationgps.Longitude.ToString();
            }
        }

        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(Dashboard));
            StartActivity(intent);
            Finish();
        }

        class TabAdapter : FragmentPagerAdapter
        {
            public TabAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
            {
            }

            public override int Count => 2;

            public override Android.Support.V4.App.Fragment GetItem(int position)
            {
                if (position == 0)
                {
                    return new TicketDetail.PageFragment(position);
                }
                return new AssetDetail.PageFragment(position);
            }
        }
    }
}
