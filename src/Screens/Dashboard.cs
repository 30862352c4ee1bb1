/*
 * Shows a dashboard of tickets read from the local database, filtered by area and work order type,
 * with a pending count, a search box and tap-to-open rows. OnCreate binds the views, fills the
 * type spinner, shows the count and loads the first list for the area in Global.AREA. After that,
 * a type selection or a cleared search box reloads the filtered list through GetCursorViewArea,
 * and typed search text swaps in search results instead. Every reload closes the cursor of the
 * adapter it replaces. Tapping a row stores its ticket id in Global, resets the other per-ticket
 * Global fields and opens Tab, while Back returns to dealerMain.
 */
using Android.OS;
using Android.App;
using static CyvoLio.database;
using Android.Content;
using System;
using Android.Views;
using Android.Widget;
using Android.Database;
using Android.Views.InputMethods;
using Newtonsoft.Json;
using Android.Net;
using Newtonsoft.Json.Linq;
using System.IO;
using Android.Text;
using Android.Graphics;
using Android.Content.Res;
namespace CyvoLio.Screens
{
    /// <summary>
    /// NoHistory drops this activity from the back stack once the user leaves it, and listing
    /// Orientation in ConfigurationChanges keeps the activity alive on rotation instead of
    /// recreating it.
    /// </summary>
    [Activity(Label = "DashBoard", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation,NoHistory = true)]
    public class Dashboard : Activity
    {
        /// <summary>
        /// Each query on this screen goes through this one database instance.
        /// </summary>
        database baseObj = new database();
        /// <summary>
        /// Holds the screen height in dp and is refreshed before each list bind, where it is
        /// compared with Global.flval.
        /// </summary>
        public static float flval1;
        EditText EditPendingCall, EditSearchCase, EditDate;
        Spinner spType;
        ListView lstTicket;
        /// <summary>
        /// The spinner arrays keep cursor row order, so a spinner Position indexes straight back
        /// into them; strArea and strType are the current filters passed to every list query.
        /// </summary>
        string[] arArea;
        string strArea;
        string[] arType;
        string strType;
        Button btnArea;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            flval1 = Resources.Configuration.ScreenHeightDp;
            if (flval1 >= Global.flval)
            {
                SetContentView(Resource.Layout.Dashboard);
            }
            else
            {
                SetContentView(Resource.Layout.Dashboard);
            }
            EditPendingCall = FindViewById<EditText>(Resource.Id.input_pendingcall);
            EditSearchCase = FindViewById<EditText>(Resource.Id.input_search);
            EditDate = FindViewById<EditText>(Resource.Id.input_date);
            btnArea = FindViewById<Button>(Resource.Id.btnArea);
            spType = FindViewById<Spinner>(Resource.Id.spType);
            lstTicket = FindViewById<ListView>(Resource.Id.lstSurvey);
            EditPendingCall.Enabled = false;
            filSpinnerArea();
            // The type spinner is filled before its ItemSelected handler is attached on the
            // following lines.
            filSpinnerType();

            spType.ItemSelected += spType_ItemSelected;

            string strPendingCount = baseObj.fetchTicketCount();
            EditPendingCall.Text = strPendingCount;

            EditSearchCase.AfterTextChanged += EditSearchCase_AfterTextChanged; ;
            lstTicket.ItemClick += lstTicket_Clicked;
            strArea = Global.AREA;
            // Nothing has assigned strType at this point, so this first load passes it as null.
            GetCursorViewArea(strArea, strType);
            btnArea.Click += (sender, e) =>
            {
            };
        }

        /// <summary>
        /// With non-empty text, this runs the search query scoped by the current area and type
        /// filters. Once the text is empty, it restores the filtered list, so deleting "A" back to
        /// "" reloads through GetCursorViewArea.
        /// </summary>
        private async void EditSearchCase_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (EditSearchCase.Text.Length > 0)
            {
                ICursor cursor = baseObj.fetchTicketMastersearch(EditSearchCase.Text, strArea, strType);
                if (cursor != null)
                {
                    try
                    {
                        // On an empty result MoveToFirst returns false, but the adapter is still
                        // bound and the list simply shows no rows.
                        cursor.MoveToFirst();
                        // Columns map by position to view ids, so TicketId lands in txtDealerName,
                        // which lstTicket_Clicked later reads as the ticket number.
                        string[] cols = new string[] { "TicketId", "MetalTagId", "OutletName", "TicketCreatedDateTime" };
                        int[] moduleview = new int[] { Resource.Id.txtDealerName, Resource.Id.txtLocation, Resource.Id.txtDate, Resource.Id.txtDate1 };
                        // The old adapter owns its cursor, so it is closed here before the new
                        // adapter replaces it. The cast holds because every adapter bound to
                        // lstTicket in this class is a SimpleCursorAdapter.
                        if (lstTicket.Adapter != null) ((SimpleCursorAdapter)lstTicket.Adapter).Cursor.Close();
                        flval1 = Resources.Configuration.ScreenHeightDp;
                        if (flval1 >= Global.flval)
                        {
                            // Search results use the SearchSurveyListItem row layout, while the
                            // filtered list uses SurveyListItem_NewResol.
                            var fileAdapter = new SimpleCursorAdapter(this, Resource.Layout.SearchSurveyListItem, cursor, cols, moduleview);
                            lstTicket.Adapter = fileAdapter;
                        }
                        else
                        {
                            var fileAdapter = new SimpleCursorAdapter(this, Resource.Layout.SearchSurveyListItem, cursor, cols, moduleview);
                            lstTicket.Adapter = fileAdapter;
                        }


                    }
                    catch (Exception ee)
                    {

                    }
                }
            }
            else
            {
                GetCursorViewArea(strArea, strType);
            }
        }

        public static void HideKeyboard(View pView)
        {
            // Uses the application context, so it needs no activity and works for any attached
            // view's window token.
            InputMethodManager inputMethodManager = Application.Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            inputMethodManager.HideSoftInputFromWindow(pView.WindowToken, HideSoftInputFlags.NotAlways);
        }

        void RegisterFinish(string result)
        {
            try
            {
                if (result == "Login Successfull.")
                {
                    Global.intSyncType = 1;
                    StartActivity(typeof(dealerMain));
                    Finish();
                }
                else
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Info");
                    alert.SetMessage(result);
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {

                    });
                    alert.Create().Show();
                }


            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }


        /// <summary>
        /// Copies the AREA column into arArea in row order; a null or empty cursor leaves arArea
        /// null.
        /// </summary>
        private void filSpinnerArea()
        {
            ICursor icur = baseObj.fetchArea();
            int i = 0;
            if ((icur != null) && (icur.Count > 0))
            {
                arArea = new string[icur.Count];
                icur.MoveToFirst();
                do
                {
                    arArea[i] = icur.GetString(icur.GetColumnIndexOrThrow("AREA"));
                    i++;
                } while (icur.MoveToNext());

                ArrayAdapter<string> ad = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, arArea);
                ad.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                icur.Close();
            }

        }
        /// <summary>
        /// Copies WorkOrderTypeId values into arType, binds them to spType and closes the cursor. A
        /// null or empty result leaves spType without an adapter and arType null.
        /// </summary>
        private void filSpinnerType()
        {
            ICursor icur = baseObj.fetchType();
            int i = 0;
            if ((icur != null) && (icur.Count > 0))
            {
                arType = new string[icur.Count];
                icur.MoveToFirst();
                do
                {
                    {
                        // GetColumnIndexOrThrow throws if the query result lacks this column.
                        arType[i] = icur.GetString(icur.GetColumnIndexOrThrow("WorkOrderTypeId"));
                        i++;
                    }

                } while (icur.MoveToNext());

                ArrayAdapter<string> ad = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, arType);
                ad.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spType.Adapter = ad;
                // Closing is fine here because the ArrayAdapter holds the copied strings, not the
                // cursor.
                icur.Close();
            }

        }

        /// <summary>
        /// Reads the ticket id from the clicked row's txtDealerName view, which the column mapping
        /// filled with TicketId.
        /// </summary>
        void lstTicket_Clicked(Object sender, AdapterView.ItemClickEventArgs e)
        {
            TextView txtTicketId = e.View.FindViewById<TextView>(Resource.Id.txtDealerName);
            Intent intent = new Intent(this, typeof(Tab));
            Global.strCurrentTicketNo = txtTicketId.Text;
            // Clearing these Global fields keeps values from a previously opened ticket from
            // carrying over into Tab.
            Global.strPrimaryReasonCode = "";
            Global.strSecondaryReasonCode = "";
            Global.metal = "";
            Global.barcode = "";
            Global.strOTP = "";
            Global.isMobile = false;
            this.StartActivity(intent);
            // Finishing here, together with NoHistory, means Back from Tab does not return to this
            // instance.
            this.Finish();
        }
        private void GetCursorView()
        {
            ICursor cursor = baseObj.fetchTicketMaster();
            if (cursor != null)
            {
                try
                {
                    cursor.MoveToFirst();
                    string[] cols = new string[] { "TicketId", "MetalTagId", "OutletName", "TicketCreatedDateTime" };
                    int[] moduleview = new int[] { Resource.Id.txtDealerName, Resource.Id.txtLocation, Resource.Id.txtDate, Resource.Id.txtDate1 };
                    if (lstTicket.Adapter != null) ((SimpleCursorAdapter)lstTicket.Adapter).Cursor.Close();
                    flval1 = Resources.Configuration.ScreenHeightDp;
                    if (flval1 >= Global.flval)
                    {
                        var fileAdapter = new SimpleCursorAdapter(this, Resource.Layout.SurveyListItem_NewResol, cursor, cols, moduleview);
                        lstTicket.Adapter = fileAdapter;
                    }
                    else
                    {
                        var fileAdapter = new SimpleCursorAdapter(this, Resource.Layout.SurveyListItem_NewResol, cursor, cols, moduleview);
                        lstTicket.Adapter = fileAdapter;
                    }
                }
                catch (Exception ee)
                {
                }
            }
        }
        /// <summary>
        /// Queries tickets for the given area and type, then binds them to lstTicket with the same
        /// column mapping and old-cursor closing as the search path. A null cursor leaves the
        /// current list unchanged.
        /// </summary>
        private void GetCursorViewArea(string strAreaR, string strTypeR)
        {
            ICursor cursor = baseObj.fetchTicketMasterArea(strAreaR, strTypeR);
            if (cursor != null)
            {
                try
                {
                    cursor.MoveToFirst();
                    string[] cols = new string[] { "TicketId", "MetalTagId", "OutletName", "TicketCreatedDateTime" };
                    int[] moduleview = new int[] { Resource.Id.txtDealerName, Resource.Id.txtLocation, Resource.Id.txtDate, Resource.Id.txtDate1 };
                    if (lstTicket.Adapter != null) ((SimpleCursorAdapter)lstTicket.Adapter).Cursor.Close();
                    // Both branches bind the same layout, so the height comparison does not change
                    // what is shown.
                    flval1 = Resources.Configuration.ScreenHeightDp;
                    if (flval1 >= Global.flval)
                    {
                        var fileAdapter = new SimpleCursorAdapter(this, Resource.Layout.SurveyListItem_NewResol, cursor, cols, moduleview);
                        lstTicket.Adapter = fileAdapter;
                    }
                    else
                    {
                        var fileAdapter = new SimpleCursorAdapter(this, Resource.Layout.SurveyListItem_NewResol, cursor, cols, moduleview);
                        lstTicket.Adapter = fileAdapter;
                    }
                }
                catch (Exception ee)
                {
                }
            }
        }
        public void spArea_ItemSelected(object sender, Spinner.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            strArea = arArea[e.Position];
            GetCursorViewArea(strArea, strType);

        }
        /// <summary>
        /// arType was built in the same order as the spinner's adapter, so e.Position picks the
        /// selected type; the list reloads with the current area kept.
        /// </summary>
        public void spType_ItemSelected(object sender, Spinner.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // For example, choosing the second spinner entry sets strType to arType[1] and reloads
            // tickets for strArea and that type.
            strType = arType[e.Position];
            GetCursorViewArea(strArea, strType);

        }
        /// <summary>
        /// Back opens dealerMain directly and finishes, since with NoHistory there may be no
        /// earlier screen to return to.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(dealerMain));
            this.StartActivity(intent);
            this.Finish();
        }

    }
}
