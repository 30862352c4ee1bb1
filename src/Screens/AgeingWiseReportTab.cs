/*
 * Shows pending-call counts in four ageing slabs for a chosen work-order type and date, inside a
 * fragment nested in an otherwise empty activity. setUpData is the shared loader: when the device
 * is online it first asks baseObj to sync slab data for the date label's text and the type, then
 * reads slab rows "1" to "4" from baseObj and writes each day range and count into its pair of
 * labels. The spinner's first selection event loads data at once. Later changes reset the labels
 * to zero until Search is tapped. Search opens a progress dialog and runs SetDataTask, which posts
 * setUpData to the UI thread and then dismisses the dialog. The date picker writes the chosen day
 * into the date label, which setUpData reads.
 */
using Android.App;
using Android.Support.V4.App;
using Android.OS;
using Android.Content.PM;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using System;
using System.Text;
using CyvoLio;

using Android.Database;
using Newtonsoft.Json;
using Android.Net;
using SignaturePad;
using Org.Apache.Http.Client;
using Android.Provider;
using Java.Lang;
using Java.Util;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Text;

namespace CyvoLio.Screens
{
    [Activity(Label = "", ConfigurationChanges = ConfigChanges.Orientation, WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait)]
    public class AgeingWiseReportTab : FragmentActivity
    {
        /// <summary>
        /// Static, so it is shared by every instance; OnCreateView sets it to the screen height in
        /// dp before comparing it with database.Global.flval.
        /// </summary>
        public static float flval1;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Implements the date-set listener so OnClickDateEditText can pass the fragment itself as
        /// the picker's callback.
        /// </summary>
        public class PageFragment : Android.Support.V4.App.Fragment, DatePickerDialog.IOnDateSetListener
        {
            int _num;
            Context mContext;
            Spinner workOrderType;
            TextView toDate, searchText, days_tab1, days_tab2, days_tab3, days_tab4, pending_tab1, pending_tab2, pending_tab3, pending_tab4;

            private database baseObj = new database();
            private string date = "";
            /// <summary>
            /// STARTDAY, ENDDAY and PendingCalls are overwritten for each slab row in turn;
            /// spinnerItem keeps the last selected label and is what Search loads with.
            /// </summary>
            string STARTDAY = "", ENDDAY = "", PendingCalls = "", spinnerItem = "";
            ProgressDialog dialog;
            bool isOnline;
            /// <summary>
            /// Spinner entries; the selected text is passed unchanged as the work-order type to the
            /// sync call, and "All" at index 0 is the default selection.
            /// </summary>
            private static string[] _labels =
            {
                "All",
                "FIELD REPAIR",
                "FIELD PM",
                "FIELD SANITISATION",
                "SHOP REPAIR",
                "SHOP REFURBISHMENT",
                "EQUIPMENT CHECK",
                "FIELD REFURBISHMENT"
            };
            /// <summary>
            /// Tells the spinner's first selection event apart from later changes made by the user.
            /// </summary>
            bool isFirstTime = true;
            Android.Views.View v;
            public PageFragment()
            {
            }

            /// <summary>
            /// Keeps num in the Arguments bundle so that OnCreate can read it back when the
            /// fragment is built through the empty constructor.
            /// </summary>
            public PageFragment(int num)
            {
                Bundle args = new Bundle();
                args.PutInt("num", num);
                this.Arguments = args;

            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                // Falls back to 1 when the fragment was created without arguments.
                _num = Arguments != null ? Arguments.GetInt("num") : 1;

            }

            public override void OnResume()
            {
                base.OnResume();

            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {

                // Takes the context from the parent view group, so container must not be null
                // here.
                mContext = container.Context;
                flval1 = Resources.Configuration.ScreenHeightDp;
                if (flval1 >= database.Global.flval)
                {
                    v = inflater.Inflate(Resource.Layout.fragmentlayoutnew, container, false);
                }

                else
                {
                    v = inflater.Inflate(Resource.Layout.fragmentlayoutnew, container, false);
                }
                // Reset on each view creation so the next selection event loads data instead of
                // clearing the labels.
                isFirstTime = true;
                workOrderType = v.FindViewById<Spinner>(Resource.Id.workorder);
                toDate = v.FindViewById<TextView>(Resource.Id.ageingandwise_date);
                searchText = v.FindViewById<TextView>(Resource.Id.searchText);

                days_tab1 = v.FindViewById<TextView>(Resource.Id.ageingandwise_slab1);
                days_tab2 = v.FindViewById<TextView>(Resource.Id.ageingandwise_slab2);
                days_tab3 = v.FindViewById<TextView>(Resource.Id.ageingandwise_slab3);
                days_tab4 = v.FindViewById<TextView>(Resource.Id.ageingandwise_slab4);
                pending_tab1 = v.FindViewById<TextView>(Resource.Id.ageingandwise_pendings1);
                pending_tab2 = v.FindViewById<TextView>(Resource.Id.ageingandwise_pendings2);
                pending_tab3 = v.FindViewById<TextView>(Resource.Id.ageingandwise_pendings3);
                pending_tab4 = v.FindViewById<TextView>(Resource.Id.ageingandwise_pendings4);

                var adapter = new ArrayAdapter<string>(mContext, Android.Resource.Layout.SimpleSpinnerItem, _labels);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                workOrderType.Adapter = adapter;
                workOrderType.ItemSelected += (sender, e) =>
                {
                    var spinner = (Spinner)sender;
                    spinnerItem = spinner.SelectedItem.ToString();
                    // After the first event, a type change blanks every slab to placeholder
                    // values, so counts for the old type are not shown under the new one until
                    // Search is tapped.
                    if (!isFirstTime)
                    {
                        days_tab1.Text = "0 - 0";
                        days_tab2.Text = "0 - 0";
                        days_tab3.Text = "0 - 0";
                        days_tab4.Text = "0 - Above";
                        pending_tab1.Text = "0";
                        pending_tab2.Text = "0";
                        pending_tab3.Text = "0";
                        pending_tab4.Text = "0";

                    }
                    else
                    {
                        // The first event flips the flag and loads data for the selected type
                        // straight away.
                        isFirstTime = false;
                        setUpData(spinnerItem);
                    }
                };

                TextView displaydate = v.FindViewById<TextView>(Resource.Id.ageingandwise_date);
                // Starts on today's date in yyyy-MM-dd, the text that setUpData later sends as the
                // date.
                displaydate.Text = DateTime.Now.Date.ToString("yyyy-MM-dd");
                toDate.Click += (a, e) =>
                {
                    OnClickDateEditText();
                };

                searchText.Click += (a, e) =>
                {
                    // spinnerItem stays empty until a selection event has fired, so Search is
                    // refused before then.
                    if (toDate.Text.Length > 0 && spinnerItem.Length > 0)
                    {
                        // Kept in the field so SetDataTask can dismiss the same dialog later.
                        dialog = ProgressDialog.Show(mContext, "Loading...", "Please wait...", true);
                        new SetDataTask(this, dialog).Execute();
                    }
                    else
                    {
                        Toast.MakeText(mContext, "Please fill valid data!", ToastLength.Long).Show();
                    }
                };
                // Initial load uses the spinner's current item, "All", before any selection event
                // has set spinnerItem.
                setUpData(workOrderType.SelectedItem.ToString());
                return v;

            }

            void showProgress()
            {
                dialog = ProgressDialog.Show(mContext, "Loading...", "Please wait...", true);
            }

            /// <summary>
            /// Uses the shared dialog field, so it needs a prior showProgress or Search tap to have
            /// set it.
            /// </summary>
            void hideProgress()
            {
                dialog.Hide();
            }
            /// <summary>
            /// Shows a toast instead when the date text or the type is empty; otherwise it fills
            /// all four slabs from baseObj.
            /// </summary>
            void setUpData(string value)
            {
                if (toDate.Text.Length >0 && value.Length >0 )
                {
                    var connectivityManager = (ConnectivityManager)mContext.GetSystemService(Android.Content.Context.ConnectivityService);
                    var activeConnection = connectivityManager.ActiveNetworkInfo;
                    // Online means there is an active network that reports connected; offline, the
                    // slabs come from whatever data is already stored.
                    isOnline = (activeConnection != null) && activeConnection.IsConnected;
                    if (isOnline)
                    {
                        baseObj.syncSlabAgeingMaster(toDate.Text, value);
                    }
                    // Only the first row of each cursor is read; when a slab has no row, its
                    // labels keep their previous text.
                    ICursor cur2 = baseObj.fetchSlabMaster("1");
                    if (cur2.Count > 0)
                    {
                        cur2.MoveToNext();

                        STARTDAY = cur2.GetString(cur2.GetColumnIndexOrThrow("STARTDAY"));
                        ENDDAY = cur2.GetString(cur2.GetColumnIndexOrThrow("ENDDAY"));
                        PendingCalls = cur2.GetString(cur2.GetColumnIndexOrThrow("PendingCalls"));

                        // For example, STARTDAY "0" and ENDDAY "30" produce "0 - 30".
                        days_tab1.Text = STARTDAY + " - " + ENDDAY;
                        pending_tab1.Text = PendingCalls;
                    }
                    // Each cursor is closed before the next slab is queried.
                    cur2.Close();
                    ICursor cur3 = baseObj.fetchSlabMaster("2");
                    if (cur3.Count > 0)
                    {
                        cur3.MoveToNext();

                        STARTDAY = cur3.GetString(cur3.GetColumnIndexOrThrow("STARTDAY"));
                        ENDDAY = cur3.GetString(cur3.GetColumnIndexOrThrow("ENDDAY"));
                        PendingCalls = cur3.GetString(cur3.GetColumnIndexOrThrow("PendingCalls"));

                        days_tab2.Text = STARTDAY + " - " + ENDDAY;
                        pending_tab2.Text = PendingCalls;
                    }
                    cur3.Close();
                    ICursor cur4 = baseObj.fetchSlabMaster("3");
                    if (cur4.Count > 0)
                    {
                        cur4.MoveToNext();

                        STARTDAY = cur4.GetString(cur4.GetColumnIndexOrThrow("STARTDAY"));
                        ENDDAY = cur4.GetString(cur4.GetColumnIndexOrThrow("ENDDAY"));
                        PendingCalls = cur4.GetString(cur4.GetColumnIndexOrThrow("PendingCalls"));

                        days_tab3.Text = STARTDAY + " - " + ENDDAY;
                        pending_tab3.Text = PendingCalls;
                    }
                    cur4.Close();
                    ICursor cur5 = baseObj.fetchSlabMaster("4");
                    if (cur5.Count > 0)
                    {
                        cur5.MoveToNext();

                        STARTDAY = cur5.GetString(cur5.GetColumnIndexOrThrow("STARTDAY"));
                        ENDDAY = cur5.GetString(cur5.GetColumnIndexOrThrow("ENDDAY"));
                        PendingCalls = cur5.GetString(cur5.GetColumnIndexOrThrow("PendingCalls"));

                        // The fourth slab is open-ended, so ENDDAY is read but not shown; STARTDAY
                        // "91" is displayed as "91 - Above".
                        days_tab4.Text = STARTDAY+ " - Above" ;
                        pending_tab4.Text = PendingCalls;
                    }
                    cur5.Close();
                }
                
                else
                {
                    Toast.MakeText(mContext, "Please fill valid data!", ToastLength.Long).Show();
                }
            }
           
            // date picker part
            void OnClickDateEditText()
            {


                // The picker opens on today's date.
                DateTime oDate = System.DateTime.Now;
                DatePickerDialog oDialog = new DatePickerDialog(mContext,
                     this,
                     oDate.Year, oDate.Month - 1, oDate.Day);
                // MaxDate is in milliseconds since the Unix epoch, taken here at today's midnight,
                // so days after today cannot be picked.
                oDialog.DatePicker.MaxDate = (long)(DateTime.Now.Date - new DateTime(1970, 1, 1)).TotalMilliseconds;
                oDialog.Show();
            }


            public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
            {
                // Adds one to turn the picker's zero-based month back into a DateTime month; for
                // example, monthOfYear 0 becomes month 1, January.
                v.FindViewById<TextView>(Resource.Id.ageingandwise_date).Text = (new System.DateTime(year, monthOfYear + 1, dayOfMonth).ToString("yyyy-MM-dd"));

                date = new System.DateTime(year, monthOfYear + 1, dayOfMonth).ToString("yyyy-MM-dd");
            }

            /// <summary>
            /// Links the Search tap to setUpData, holding the fragment and the progress dialog that
            /// Search opened.
            /// </summary>
            private class SetDataTask : AsyncTask
            {
                private ProgressDialog progressDialog;
                private PageFragment ctx;

                public SetDataTask(PageFragment ctx, ProgressDialog progressDialog)
                {
                    this.ctx = ctx;
                    this.progressDialog = progressDialog;
                    progressDialog.Show();


                }
                protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
                {
                    // setUpData touches views, so it is posted to the UI thread; DoInBackground
                    // returns null right after posting it.
                    ctx.Activity.RunOnUiThread(() => ctx.setUpData(ctx.spinnerItem));
                    return null;
                }



                protected override void OnPostExecute(Java.Lang.Object result)
                {
                    // Closes the dialog that the Search click opened.
                    progressDialog.Dismiss();
                }
            }
        }
    }
}
