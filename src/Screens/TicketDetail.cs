/*
 * Shows one service ticket on a portrait-only screen. The nested fragment fills three spinners
 * from master lists, loads the stored ticket and any saved edits from a `database` object, and
 * restores those values into its read-only fields, buttons and spinners. The user can pick primary
 * and secondary reason codes from searchable dialog lists and can edit a barcode and metal tag,
 * where the barcode is checked on every keystroke. Every choice and edit is written into static
 * fields of `database.Global`, which serve as shared state outside the fragment. The spinner code
 * arrays must be filled before the saved ticket's codes are matched to spinner positions, which is
 * why the fill calls come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Text;
using Android.Widget;
using Android.Database;
using Android.App;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Content;
using System.Data;

namespace CyvoLio.Screens
{
    /// <summary>
    /// Portrait-only, and orientation changes are declared as handled by the activity itself, so
    /// Android does not recreate it for a rotation.
    /// </summary>
    [Activity(Label = "Business List", ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class TicketDetail : FragmentActivity
    {

        /// <summary>
        /// Screen height in dp, shared by the activity and every fragment instance; it is rewritten
        /// before each layout or adapter choice and compared against Global.flval.
        /// </summary>
        public static float flval1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The height is compared with Global.flval to choose a layout, and both branches set
            // the TicketDetail layout.
            flval1 = this.Resources.Configuration.ScreenHeightDp;
            if (flval1 >= CyvoLio.database.Global.flval)
            {
                SetContentView(Resource.Layout.TicketDetail);
            }
            else
            {
                SetContentView(Resource.Layout.TicketDetail);
            }
        }

        /// <summary>
        /// Hides the soft keyboard for the window that owns pView, using the application context so
        /// no activity reference is needed.
        /// </summary>
        public static void HideKeyboard(View pView)
        {
            // The `as` cast yields null if the service is not an InputMethodManager, and the next
            // line then dereferences it.
            InputMethodManager inputMethodManager = Application.Context.GetSystemService(Android.Content.Context.InputMethodService) as InputMethodManager;
            inputMethodManager.HideSoftInputFromWindow(pView.WindowToken, 0);
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Sets the title once the window is attached, so the window shows "Ticket Detail"
            // rather than the label given in the Activity attribute.
            Window.SetTitle("Ticket Detail");

        }

        /// <summary>
        /// Back does not return to whatever activity lies beneath; it starts Dashboard and finishes
        /// this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent i = new Intent(this, typeof(Dashboard));
            this.StartActivity(i);
            Finish();
        }






        /// <summary>
        /// Holds all ticket-detail UI logic: it inflates the view, restores stored values, wires
        /// the spinners and dialogs, and copies every user change into Global.
        /// </summary>
        public class PageFragment : Android.Support.V4.App.Fragment
        {
            /// <summary>
            /// Page number read from the fragment arguments, defaulting to 1 when none were
            /// supplied.
            /// </summary>
            int _num;

            TextView shRetailerMsg;
            database baseObj = new database();
            EditText editWorkOrderType;

            EditText editTextCallinDateTime;

            EditText editTextStatus;

            EditText editTextOwner;
            Spinner spinnerCaseSolved;

            EditText editTextOTP;
            Button btnPrimaryReason;
            Button btnSecondaryReason;
            /// <summary>
            /// Paired arrays: the names feed the sub-status spinner adapter and the code at the
            /// same index is what gets stored, so the two must always have equal length and order.
            /// </summary>
            string[] arrSubStatusName;
            string[] arrSubStatusCode;
            /// <summary>
            /// Same name/code pairing for the work-status spinner.
            /// </summary>
            string[] arrWorkStatusName;
            string[] arrWorkStatusCode;
            /// <summary>
            /// Name/code pair for the case-solved spinner, filled from the yes/no list.
            /// </summary>
            string[] arName;
            string[] arCode;

            EditText edittextbarcode;
            EditText edittextmetal;


            /// <summary>
            /// Codes of the currently chosen reasons; they are mirrored into
            /// Global.strPrimaryReasonCode and Global.strSecondaryReasonCode.
            /// </summary>
            string strPrimaryReasonCode;
            string strSecReasonCode;

            EditText edittextSearchName;
            ListView lstPartName;
            /// <summary>
            /// Primary-reason dialog and its search box and list; they are replaced each time the
            /// primary button is clicked and dismissed by lstPartName_Clicked.
            /// </summary>
            AlertDialog alertView;

            EditText edittextSearchName1;
            ListView lstPartName1;
            AlertDialog alertView1;


            Spinner spinnerSubStatus;
            Spinner spinnerWorkStatus;
            /// <summary>
            /// Stays 0 until the first work-status selection event, letting
            /// spinnerWorkStatus_ItemSelected skip refiltering the sub-statuses on that first
            /// event.
            /// </summary>
            int intFirst;
            View v;

            /// <summary>
            /// Parameterless constructor that Android uses when it recreates the fragment; _num
            /// then comes from any restored Arguments, or defaults to 1.
            /// </summary>
            public PageFragment()
            {

            }


            /// <summary>
            /// The number goes into the Arguments bundle rather than a field, so it survives when
            /// the system recreates the fragment.
            /// </summary>
            public PageFragment(int num)
            {

                Bundle args = new Bundle();
                args.PutInt("num", num);
                Arguments = args;
            }


            /// <summary>
            /// Reads the page number back from Arguments, falling back to 1 when the fragment was
            /// built without arguments.
            /// </summary>
            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                _num = Arguments != null ? Arguments.GetInt("num") : 1;
            }
            /// <summary>
            /// Builds the view and restores state in a fixed order: find views, fill the spinner
            /// arrays, attach handlers, load database rows, then wire the reason buttons.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                    Bundle savedInstanceState)
            {
                // Same height check as the activity; either branch inflates TicketDetail into v,
                // which later code uses for its Context.
                flval1 = this.Resources.Configuration.ScreenHeightDp;
                if (flval1 >= CyvoLio.database.Global.flval)
                {
                    v = inflater.Inflate(Resource.Layout.TicketDetail, container, false);
                }
                else
                {
                    v = inflater.Inflate(Resource.Layout.TicketDetail, container, false);

                }
                // Each lookup returns null if the ID is missing from the inflated layout.
                shRetailerMsg = v.FindViewById<TextView>(Resource.Id.shRetailerMsg);

                spinnerSubStatus = v.FindViewById<Spinner>(Resource.Id.spinnerSubStatus);
                spinnerWorkStatus = v.FindViewById<Spinner>(Resource.Id.spinnerWorkStatus);
                spinnerCaseSolved = v.FindViewById<Spinner>(Resource.Id.spinnerCaseSolved);
                editWorkOrderType = v.FindViewById<EditText>(Resource.Id.editWorkOrderType);
                editTextCallinDateTime = v.FindViewById<EditText>(Resource.Id.editTextCallinDateTime);
                editTextStatus = v.FindViewById<EditText>(Resource.Id.editTextStatus);
                editTextOwner = v.FindViewById<EditText>(Resource.Id.editTextOwner);
                btnPrimaryReason = v.FindViewById<Button>(Resource.Id.btnPrimaryReason);
                btnSecondaryReason = v.FindViewById<Button>(Resource.Id.btnSecondaryReason);
                editTextOTP = v.FindViewById<EditText>(Resource.Id.editTextOTP);
                edittextbarcode = v.FindViewById<EditText>(Resource.Id.edittextbarcode);
                edittextmetal = v.FindViewById<EditText>(Resource.Id.edittextmetal);
                // Every change to the metal field is copied straight into Global.metal, including
                // changes made by code further down.
                edittextmetal.AfterTextChanged += delegate
                {

                    CyvoLio.database.Global.metal = edittextmetal.Text;
                }
;
                edittextbarcode.AfterTextChanged += delegate
                {
                    checkTextCHangeInBarcode(edittextbarcode);
                    CyvoLio.database.Global.barcode = edittextbarcode.Text;
                }
;


                // The arrays must exist before the saved-ticket block below, because getIndexar
                // searches them. An empty code means no work-status filter is passed to
                // FetchSubStatusMaster.
                filSubSpinnerStatus("");
                fillWorkStatus();



                // Fills arName/arCode, which spinnerCaseSolved_ItemSelected and the saved
                // CaseSolved lookup depend on.
                fillYesNO();
                // Set ItemSelected event
                spinnerSubStatus.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinnerSubStatus_ItemSelected);
                spinnerWorkStatus.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinnerWorkStatus_ItemSelected);
                spinnerCaseSolved.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinnerCaseSolved_ItemSelected);
                // The OTP field is disabled just below, so this handler only sees text set by
                // code, such as the saved OTP.
                editTextOTP.AfterTextChanged += editTextOTP_AfterTextChanged;

                // These fields only display stored data and cannot be edited.
                editTextCallinDateTime.Enabled = false;
                editTextOwner.Enabled = false;
                editTextStatus.Enabled = false;
                editWorkOrderType.Enabled = false;
                editTextOTP.Enabled = false;
                // baseObj is created with the fragment, so this block runs on every view creation.
                if (baseObj != null)
                {

                    // databaserow supplies the base ticket values and stays open until after the
                    // fetchTicketDetailNew fallback, which reads it again.
                    ICursor databaserow = baseObj.fetchTicketDetail();
                    ICursor CheckAssetID = baseObj.fetchAssetID();
                    if (databaserow != null && databaserow.Count > 0)
                    {
                        databaserow.MoveToFirst();
                        // The work order type is shown only when fetchAssetID returns rows;
                        // whether AssetsId is empty or not, WorkOrderTypeId is shown.
                        if (CheckAssetID != null && CheckAssetID.Count > 0)
                        {
                            CheckAssetID.MoveToFirst();
                            if (databaserow.GetString(databaserow.GetColumnIndexOrThrow("AssetsId")) != "")
                            {
                                string strData = databaserow.GetString(databaserow.GetColumnIndexOrThrow("WorkOrderTypeId"));
                                editWorkOrderType.Text = strData;

                            }
                            else
                            {

                                string strData = databaserow.GetString(databaserow.GetColumnIndexOrThrow("WorkOrderTypeId"));
                                editWorkOrderType.Text = strData;

                            }


                        }
                        // Call-in time, status and outlet are shown whenever a ticket row exists,
                        // whether or not any asset rows exist.
                        editTextCallinDateTime.Text = databaserow.GetString(databaserow.GetColumnIndexOrThrow("TicketCreatedDateTime"));

                        editTextStatus.Text = databaserow.GetString(databaserow.GetColumnIndexOrThrow("Status"));

                        editTextOwner.Text = databaserow.GetString(databaserow.GetColumnIndexOrThrow("OutletName"));
                    }
                    if (CheckAssetID != null)
                    {
                        CheckAssetID.Close();
                    }



                    // databaserowTicket holds the user's saved edits for this ticket; cr holds the
                    // barcode and metal changes read near the end of this method.
                    ICursor databaserowTicket = baseObj.fetchSaveTicket();
                    ICursor cr = baseObj.fetchSaveTicketMobile();
                    // A non-empty saved row restores every edit. An empty one can still fall back
                    // to reason values already held in Global.
                    if (databaserowTicket != null)
                    {
                        if (databaserowTicket.Count > 0)
                        {
                            databaserowTicket.MoveToFirst();
                            // Reason codes are kept both locally and in Global, so another screen
                            // reading Global sees the restored values without any reselection.
                            strPrimaryReasonCode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("PrimaryReasonCode"));
                            strSecReasonCode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("SecondaryReasonCode"));
                            CyvoLio.database.Global.strPrimaryReasonCode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("PrimaryReasonCode"));
                            CyvoLio.database.Global.strSecondaryReasonCode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("SecondaryReasonCode"));
                            editTextOTP.Text = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("OTP"));
                            btnPrimaryReason.Text = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("PRIMARYREASONNAME"));
                            btnSecondaryReason.Text = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("REASONMASTERNAME"));

                            CyvoLio.database.Global.barcode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("barcode"));
                            CyvoLio.database.Global.metal = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("metal"));

                            // Assigning Text fires the handlers attached above: the barcode is
                            // revalidated and both values are copied back into Global.
                            edittextbarcode.Text = CyvoLio.database.Global.barcode;
                            edittextmetal.Text = CyvoLio.database.Global.metal;


                            string strCaseSolv = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("CaseSolved"));
                            string strSubStatusCode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("SubStatusCode"));
                            string strWorkStatusCode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("StatusCode"));

                            // getIndexar returns 0 when a code is not found, so an unknown or
                            // empty saved code selects the first item. Work status is set first
                            // because its change handler can refill the sub-status list.
                            spinnerWorkStatus.SetSelection(getIndexar(arrWorkStatusCode, strWorkStatusCode));
                            spinnerSubStatus.SetSelection(getIndexar(arrSubStatusCode, strSubStatusCode));
                            spinnerCaseSolved.SetSelection(getIndexar(arCode, strCaseSolv));

                            CyvoLio.database.Global.strSubStatusCode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("SubStatusCode"));
                            CyvoLio.database.Global.strWorkStatusCode = databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("StatusCode"));

                            // Approved "1" freezes the reasons, case-solved choice and OTP so they
                            // cannot be changed after approval.
                            if (databaserowTicket.GetString(databaserowTicket.GetColumnIndexOrThrow("Approved")) == "1")
                            {
                                btnPrimaryReason.Enabled = false;
                                btnSecondaryReason.Enabled = false;
                                spinnerCaseSolved.Enabled = false;

                                editTextOTP.Enabled = false;
                            }

                        }
                        else if (CyvoLio.database.Global.strPrimaryReasonCode.Length > 0 && CyvoLio.database.Global.strSecondaryReasonCode.Length > 0)
                        {


                            // Reached when no saved row exists but Global already holds both
                            // reason codes. The spinners are then cut down to the single values
                            // last stored in Global, and each code array becomes one element long,
                            // so position 0 in the ItemSelected handlers maps back to that same
                            // code.
                            btnPrimaryReason.Enabled = false;
                            btnSecondaryReason.Enabled = false;


                            btnPrimaryReason.Text = CyvoLio.database.Global.strPrimaryReasonName;
                            btnSecondaryReason.Text = CyvoLio.database.Global.strSecondaryReasonName;
                            // These single-element arrays replace the ones built by
                            // filSubSpinnerStatus and fillWorkStatus, keeping codes and displayed
                            // names the same length.
                            arrSubStatusCode = new string[] { CyvoLio.database.Global.strSubStatusCode };
                            arrWorkStatusCode = new string[] { CyvoLio.database.Global.strWorkStatusCode };



                            // Global.spinnerSubStatusValue is the one-element array that
                            // spinnerSubStatus_ItemSelected wrote on an earlier selection.
                            ArrayAdapter<string> adap = new ArrayAdapter<string>(v.Context, Android.Resource.Layout.SimpleSpinnerItem, CyvoLio.database.Global.spinnerSubStatusValue);

                            adap.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                            spinnerSubStatus.Adapter = adap;

                            ArrayAdapter<string> adap1 = new ArrayAdapter<string>(v.Context, Android.Resource.Layout.SimpleSpinnerItem, CyvoLio.database.Global.spinnerWorkStatusValue);

                            adap1.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                            spinnerWorkStatus.Adapter = adap1;
                        }
                        // Closed here, after both branches, once all values have been copied out.
                        databaserowTicket.Close();
                    }


                    // A row from fetchTicketDetailNew replaces the call-in time and status set
                    // above, and the work order type comes from fetchWorkOrderType. Without such a
                    // row, the values are read from databaserow again. The empty catch leaves the
                    // earlier values in place if anything here throws.
                    try
                    {
                        ICursor detail = baseObj.fetchTicketDetailNew();
                        if (detail != null)
                        {
                            if (detail.Count > 0)
                            {
                                detail.MoveToFirst();
                                editTextCallinDateTime.Text = detail.GetString(detail.GetColumnIndexOrThrow("TicketCreatedDateTime"));
                                editTextStatus.Text = detail.GetString(detail.GetColumnIndexOrThrow("Status"));

                                editWorkOrderType.Text = baseObj.fetchWorkOrderType();
                            }
                            else
                            {
                                // Reads the still-open databaserow, which is why it is closed only
                                // after this try block.
                                editTextCallinDateTime.Text = databaserow.GetString(databaserow.GetColumnIndexOrThrow("TicketCreatedDateTime"));

                                editTextStatus.Text = databaserow.GetString(databaserow.GetColumnIndexOrThrow("Status"));
                            }

                            detail.Close();
                        }
                    }
                    catch (Exception)
                    {


                    }
                    // Closed last because the fallback branch above reads from it.
                    if (databaserow != null)
                    {
                        databaserow.Close();
                    }


                    // Values from the mobile save table take precedence over the barcode and metal
                    // restored above. An empty column clears both the field and the matching
                    // Global value.
                    if (cr != null)
                    {
                        if (cr.Count > 0)
                        {
                            cr.MoveToFirst();
                            // Setting edittextbarcode.Text below re-runs checkTextCHangeInBarcode
                            // and then copies the result into Global.barcode.
                            string ChangeInBarCode = cr.GetString(cr.GetColumnIndexOrThrow("ChangeInBarCode"));
                            if (ChangeInBarCode.Length > 0)
                            {
                                edittextbarcode.Text = ChangeInBarCode;
                            }
                            else
                            {
                                // Clears Global first so the stored value is empty even before the
                                // text handler copies the empty field.
                                CyvoLio.database.Global.barcode = "";
                                edittextbarcode.Text = CyvoLio.database.Global.barcode;
                            }

                            string ChangeInMetalTag = cr.GetString(cr.GetColumnIndexOrThrow("ChangeInMetalTag"));
                            if (ChangeInMetalTag.Length > 0)
                            {
                                edittextmetal.Text = ChangeInMetalTag;
                            }
                            else
                            {
                                CyvoLio.database.Global.metal = "";
                                edittextmetal.Text = CyvoLio.database.Global.metal;
                            }
                            // When the barcode ends up empty, another validation handler is
                            // attached next to the one from above, so later edits call
                            // checkTextCHangeInBarcode from both.
                            if (edittextbarcode.Text == "")
                            {
                                // The extra delegate only validates; it does not update
                                // Global.barcode itself.
                                edittextbarcode.AfterTextChanged += delegate { checkTextCHangeInBarcode(edittextbarcode); };
                            }
                        }
                        cr.Close();
                    }



                }


                // Each click inflates a fresh ReasonCode view, reassigns the dialog fields, wires
                // search and selection, loads the full reason list and shows the dialog. Any
                // exception is swallowed, so no dialog appears.
                btnPrimaryReason.Click += delegate
                {
                    try
                    {
                        // Inflated with a null parent because the view is placed into the
                        // AlertDialog, not into the fragment hierarchy.
                        View promptsView = Activity.LayoutInflater.Inflate(Resource.Layout.ReasonCode, null);
                        edittextSearchName = promptsView.FindViewById<EditText>(Resource.Id.edittextSearchName);
                        lstPartName = promptsView.FindViewById<ListView>(Resource.Id.lstPartName);
                        edittextSearchName.AfterTextChanged += edittextSearchName_AfterTextChanged;

                        lstPartName.ItemClick += lstPartName_Clicked;
                        // Must run after lstPartName is assigned from the new view, because it
                        // sets that list's adapter.
                        GetCursorViewPartName();
                        Android.App.AlertDialog.Builder localBuilder = new Android.App.AlertDialog.Builder(v.Context);

                        // alertView is kept so lstPartName_Clicked can dismiss the dialog after a
                        // pick.
                        alertView = localBuilder.Create();
                        alertView.SetView(promptsView);
                        alertView.Show();

                    }
                    catch
                    {

                    }

                };

                // Mirrors the primary button, but uses the SecReasonCode layout, the ...1 fields
                // and the secondary reason queries.
                btnSecondaryReason.Click += delegate
                {
                    try
                    {
                        View promptsView = Activity.LayoutInflater.Inflate(Resource.Layout.SecReasonCode, null);
                        edittextSearchName1 = promptsView.FindViewById<EditText>(Resource.Id.edittextSearchName);
                        lstPartName1 = promptsView.FindViewById<ListView>(Resource.Id.lstPartName);
                        edittextSearchName1.AfterTextChanged += edittextSearchName1_AfterTextChanged;

                        lstPartName1.ItemClick += lstPartName1_Clicked;
                        GetCursorViewPartName1();
                        Android.App.AlertDialog.Builder localBuilder = new Android.App.AlertDialog.Builder(v.Context);

                        alertView1 = localBuilder.Create();
                        alertView1.SetView(promptsView);
                        alertView1.Show();

                    }
                    catch
                    {

                    }

                };



                return v;
            }



            /// <summary>
            /// Refilters the primary-reason list on every keystroke. Non-empty text queries
            /// matching reasons, and empty text reloads the full list through
            /// GetCursorViewPartName. It is marked async but awaits nothing, so it runs
            /// synchronously.
            /// </summary>
            async void edittextSearchName_AfterTextChanged(object sender, EventArgs eventArgs)
            {
                // Empty text reloads the full list instead of querying with an empty filter here.
                if (edittextSearchName.Text.Length > 0)
                {
                    ICursor databaserow = baseObj.FetchPrimaryReasonCode(edittextSearchName.Text);
                    if (databaserow != null)
                    {
                        try
                        {
                            databaserow.MoveToFirst();

                            // Setup mapping from cursor to view fields:
                            String[] fromFieldNames = new String[] { "PRIMARYREASONNAME", "PRIMARYREASONCODE" };
                            int[] toViewIDs = new int[] { Resource.Id.textctrspinnerbooster, Resource.Id.textctrspinnerboostercode };

                            // The old adapter's cursor is closed before it is replaced, so each
                            // refresh releases the previous query. This is skipped on the first
                            // fill of a newly inflated list.
                            if (lstPartName.Adapter != null)
                            {
                                ((SimpleCursorAdapter)lstPartName.Adapter).Cursor.Close();
                            }
                            // Both branches of the height check build the same adapter over the
                            // AssetOutList row layout.
                            TicketDetail.flval1 = this.Resources.Configuration.ScreenHeightDp;
                            if (TicketDetail.flval1 >= CyvoLio.database.Global.flval)
                            {
                                // Create adapter to may columns of the DB onto elemesnt in the UI.
                                Android.Widget.SimpleCursorAdapter adapter = new Android.Widget.SimpleCursorAdapter(
            v.Context,
          Resource.Layout.AssetOutList,
           databaserow,
          fromFieldNames,
          toViewIDs);
                                // Set the adapter for the list view
                                lstPartName.Adapter = adapter;
                            }
                            else
                            {
                                SimpleCursorAdapter adapter = new SimpleCursorAdapter(
            v.Context,
          Resource.Layout.AssetOutList,
           databaserow,
          fromFieldNames,
          toViewIDs);
                                // Set the adapter for the list view
                                lstPartName.Adapter = adapter;
                            }

                        }
                        catch (Exception)
                        {

                        }


                    }
                }
                else
                {
                    // Clearing the search box restores the unfiltered list.
                    GetCursorViewPartName();

                }

            }
            /// <summary>
            /// The tapped row holds the reason name and code in the two text views that the adapter
            /// mapped from PRIMARYREASONNAME and PRIMARYREASONCODE, so the code is read back from
            /// the row rather than from the cursor.
            /// </summary>
            void lstPartName_Clicked(object sender, AdapterView.ItemClickEventArgs e)
            {
                // These IDs must match toViewIDs in the adapter builders; otherwise FindViewById
                // returns null and the next lines throw.
                TextView txtReasonCode = e.View.FindViewById<TextView>(Resource.Id.textctrspinnerboostercode);
                TextView txtReasonName = e.View.FindViewById<TextView>(Resource.Id.textctrspinnerbooster);

                btnPrimaryReason.Text = txtReasonName.Text;
                strPrimaryReasonCode = txtReasonCode.Text;
                CyvoLio.database.Global.strPrimaryReasonCode = txtReasonCode.Text;
                CyvoLio.database.Global.strPrimaryReasonName = txtReasonName.Text;
                // Closes the dialog after the choice has been stored locally and in Global.
                alertView.Dismiss();

            }

            /// <summary>
            /// Loads every primary reason by passing an empty filter, and binds the names and codes
            /// to lstPartName through a SimpleCursorAdapter. The adapter keeps the cursor open; it
            /// is closed on the next refresh.
            /// </summary>
            void GetCursorViewPartName()
            {
                // An empty string asks FetchPrimaryReasonCode for the unfiltered list.
                ICursor databaserow = baseObj.FetchPrimaryReasonCode("");
                if (databaserow != null)
                {
                    try
                    {
                        databaserow.MoveToFirst();

                        // Setup mapping from cursor to view fields:
                        String[] fromFieldNames = new String[] { "PRIMARYREASONNAME", "PRIMARYREASONCODE" };
                        int[] toViewIDs = new int[] { Resource.Id.textctrspinnerbooster, Resource.Id.textctrspinnerboostercode };

                        // Releases the cursor of any earlier adapter before binding the new one.
                        if (lstPartName.Adapter != null)
                        {
                            ((SimpleCursorAdapter)lstPartName.Adapter).Cursor.Close();
                        }
                        TicketDetail.flval1 = this.Resources.Configuration.ScreenHeightDp;
                        if (TicketDetail.flval1 >= CyvoLio.database.Global.flval)
                        {
                            // Create adapter to may columns of the DB onto elemesnt in the UI.
                            Android.Widget.SimpleCursorAdapter adapter = new Android.Widget.SimpleCursorAdapter(
        v.Context,
        Resource.Layout.AssetOutList,
       databaserow,
        fromFieldNames,
        toViewIDs);
                            // Set the adapter for the list view
                            lstPartName.Adapter = adapter;
                        }
                        else
                        {
                            SimpleCursorAdapter adapter = new SimpleCursorAdapter(
        v.Context,
         Resource.Layout.AssetOutList,
           databaserow,
          fromFieldNames,
          toViewIDs);
                            // Set the adapter for the list view
                            lstPartName.Adapter = adapter;
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
            }

            /// <summary>
            /// Secondary-reason counterpart of edittextSearchName_AfterTextChanged. It filters
            /// REASONMASTERNAME/REASONMASTERCODE rows into lstPartName1, and reloads the full list
            /// when the box is empty.
            /// </summary>
            async void edittextSearchName1_AfterTextChanged(object sender, EventArgs eventArgs)
            {
                if (edittextSearchName1.Text.Length > 0)
                {
                    ICursor databaserow = baseObj.FetchSecondaryReasonCode(edittextSearchName1.Text);
                    if (databaserow != null)
                    {
                        try
                        {
                            databaserow.MoveToFirst();

                            // Setup mapping from cursor to view fields:
                            String[] fromFieldNames = new String[] { "REASONMASTERNAME", "REASONMASTERCODE" };
                            int[] toViewIDs = new int[] { Resource.Id.textctrspinnerbooster, Resource.Id.textctrspinnerboostercode };

                            if (lstPartName1.Adapter != null)
                            {
                                ((SimpleCursorAdapter)lstPartName1.Adapter).Cursor.Close();
                            }
                            TicketDetail.flval1 = this.Resources.Configuration.ScreenHeightDp;
                            if (TicketDetail.flval1 >= CyvoLio.database.Global.flval)
                            {
                                // Create adapter to may columns of the DB onto elemesnt in the UI.
                                Android.Widget.SimpleCursorAdapter adapter = new Android.Widget.SimpleCursorAdapter(
            v.Context,
          Resource.Layout.AssetOutList,
           databaserow,
          fromFieldNames,
          toViewIDs);
                                // Set the adapter for the list view
                                lstPartName1.Adapter = adapter;
                            }
                            else
                            {
                                SimpleCursorAdapter adapter = new SimpleCursorAdapter(
            v.Context,
          Resource.Layout.AssetOutList,
           databaserow,
          fromFieldNames,
          toViewIDs);
                                // Set the adapter for the list view
                                lstPartName1.Adapter = adapter;
                            }

                        }
                        catch (Exception)
                        {

                        }


                    }
                }
                else
                {
                    GetCursorViewPartName1();

                }

            }
            /// <summary>
            /// Stores the tapped secondary reason's name and code on the button, locally and in
            /// Global, then closes alertView1.
            /// </summary>
            void lstPartName1_Clicked(object sender, AdapterView.ItemClickEventArgs e)
            {
                TextView txtReasonCode = e.View.FindViewById<TextView>(Resource.Id.textctrspinnerboostercode);
                TextView txtReasonName = e.View.FindViewById<TextView>(Resource.Id.textctrspinnerbooster);

                btnSecondaryReason.Text = txtReasonName.Text;
                strSecReasonCode = txtReasonCode.Text;
                CyvoLio.database.Global.strSecondaryReasonCode = txtReasonCode.Text;
                CyvoLio.database.Global.strSecondaryReasonName = txtReasonName.Text;
                alertView1.Dismiss();
            }

            /// <summary>
            /// Loads every secondary reason into lstPartName1, closing the cursor held by any
            /// previous adapter first.
            /// </summary>
            void GetCursorViewPartName1()
            {
                ICursor databaserow = baseObj.FetchSecondaryReasonCode("");
                if (databaserow != null)
                {
                    try
                    {
                        databaserow.MoveToFirst();

                        // Setup mapping from cursor to view fields:
                        String[] fromFieldNames = new String[] { "REASONMASTERNAME", "REASONMASTERCODE" };
                        int[] toViewIDs = new int[] { Resource.Id.textctrspinnerbooster, Resource.Id.textctrspinnerboostercode };

                        if (lstPartName1.Adapter != null)
                        {
                            ((SimpleCursorAdapter)lstPartName1.Adapter).Cursor.Close();
                        }
                        TicketDetail.flval1 = this.Resources.Configuration.ScreenHeightDp;
                        if (TicketDetail.flval1 >= CyvoLio.database.Global.flval)
                        {
                            // Create adapter to may columns of the DB onto elemesnt in the UI.
                            Android.Widget.SimpleCursorAdapter adapter = new Android.Widget.SimpleCursorAdapter(
        v.Context,
        Resource.Layout.AssetOutList,
       databaserow,
        fromFieldNames,
        toViewIDs);
                            // Set the adapter for the list view
                            lstPartName1.Adapter = adapter;
                        }
                        else
                        {
                            SimpleCursorAdapter adapter = new SimpleCursorAdapter(
        v.Context,
         Resource.Layout.AssetOutList,
           databaserow,
          fromFieldNames,
          toViewIDs);
                            // Set the adapter for the list view
                            lstPartName1.Adapter = adapter;
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
            }


            /// <summary>
            /// The selected position indexes arrSubStatusCode, which must therefore match the
            /// current adapter. After the fallback branch above it has one element, so position 0
            /// maps to the restored code.
            /// </summary>
            public void spinnerSubStatus_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
                // For example, selecting position 2 stores arrSubStatusCode[2] as
                // Global.strSubStatusCode.
                CyvoLio.database.Global.strSubStatusCode = arrSubStatusCode[e.Position].ToString();
                CyvoLio.database.Global.spinnerSubStatusValue = new string[] { spinner.SelectedItem.ToString() };
            }

            /// <summary>
            /// Stores the chosen work-status code and its display text in Global. From the second
            /// event on, it refills the sub-status spinner filtered by that code.
            /// </summary>
            public void spinnerWorkStatus_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
                CyvoLio.database.Global.strWorkStatusCode = arrWorkStatusCode[e.Position].ToString();
                CyvoLio.database.Global.spinnerWorkStatusValue = new string[] { spinner.SelectedItem.ToString() };

                // The first event comes from the initial selection. Skipping it keeps the
                // sub-status list and the sub-status selection restored from the saved ticket;
                // refilling would install a new adapter that starts at position 0.
                if (intFirst != 0)
                {
                    filSubSpinnerStatus(CyvoLio.database.Global.strWorkStatusCode);
                }
                else
                {
                    intFirst++;
                }
            }


            /// <summary>
            /// Stores the code for the chosen yes/no item; arCode must have at least as many
            /// entries as the spinner.
            /// </summary>
            public void spinnerCaseSolved_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
                CyvoLio.database.Global.strCaseSolved = arCode[e.Position].ToString();
            }


            /// <summary>
            /// Builds the sub-status name and code arrays from the master list for a work-status
            /// code, with "" as the initial call, and installs a new spinner adapter. If the cursor
            /// is null or empty, the old arrays and adapter stay unchanged.
            /// </summary>
            void filSubSpinnerStatus(string strstatusCode)
            {
                ICursor databaserow = baseObj.FetchSubStatusMaster(strstatusCode);
                int i = 0;
                if (databaserow != null)
                {
                    if (databaserow.Count > 0)
                    {
                        // Arrays are sized from Count before iterating, so the do/while fills
                        // exactly Count slots: 3 rows give indices 0, 1 and 2.
                        arrSubStatusCode = new string[databaserow.Count];
                        arrSubStatusName = new string[databaserow.Count];

                        databaserow.MoveToFirst();

                        // A do/while is correct here because MoveToFirst on a non-empty cursor has
                        // already positioned the first row.
                        do
                        {

                            arrSubStatusName[i] = databaserow.GetString(databaserow.GetColumnIndexOrThrow("SubStatusName"));
                            arrSubStatusCode[i] = databaserow.GetString(databaserow.GetColumnIndexOrThrow("SubStatusCode"));
                            i++;


                        } while (databaserow.MoveToNext());




                        ArrayAdapter<string> adap = new ArrayAdapter<string>(v.Context, Android.Resource.Layout.SimpleSpinnerItem, arrSubStatusName);

                        adap.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                        spinnerSubStatus.Adapter = adap;
                        // Closed only after the arrays are copied; the ArrayAdapter holds the
                        // strings, not the cursor.
                        databaserow.Close();

                    }
                }
            }
            /// <summary>
            /// Loads the work-status master into arrWorkStatusName/arrWorkStatusCode and the
            /// spinner, using the same pattern as filSubSpinnerStatus without a filter.
            /// </summary>
            void fillWorkStatus()
            {
                ICursor databaserow = baseObj.FetchWorkStatusMaster();
                int i = 0;
                if (databaserow != null)
                {
                    if (databaserow.Count > 0)
                    {
                        arrWorkStatusCode = new string[databaserow.Count];
                        arrWorkStatusName = new string[databaserow.Count];

                        databaserow.MoveToFirst();

                        do
                        {

                            arrWorkStatusName[i] = databaserow.GetString(databaserow.GetColumnIndexOrThrow("StatusName"));
                            arrWorkStatusCode[i] = databaserow.GetString(databaserow.GetColumnIndexOrThrow("StatusCode"));
                            i++;


                        } while (databaserow.MoveToNext());




                        ArrayAdapter<string> adap = new ArrayAdapter<string>(v.Context, Android.Resource.Layout.SimpleSpinnerItem, arrWorkStatusName);

                        adap.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                        spinnerWorkStatus.Adapter = adap;
                        databaserow.Close();

                    }
                }
            }

            /// <summary>
            /// Fills the case-solved spinner from the yes/no list, keeping the names for display
            /// and the codes in arCode at the same positions.
            /// </summary>
            void fillYesNO()
            {
                ICursor databaserow = baseObj.fetchYesNo();
                int i = 0;
                if (databaserow != null)
                {
                    if (databaserow.Count > 0)
                    {
                        arName = new string[databaserow.Count];
                        arCode = new string[databaserow.Count];

                        databaserow.MoveToFirst();

                        do
                        {

                            arName[i] = databaserow.GetString(databaserow.GetColumnIndexOrThrow("Name"));
                            arCode[i] = databaserow.GetString(databaserow.GetColumnIndexOrThrow("Code"));
                            i++;


                        } while (databaserow.MoveToNext());




                        ArrayAdapter<string> adap = new ArrayAdapter<string>(v.Context, Android.Resource.Layout.SimpleSpinnerItem, arName);

                        adap.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                        spinnerCaseSolved.Adapter = adap;
                        databaserow.Close();

                    }
                }
            }

            /// <summary>
            /// Only non-empty text is copied, so clearing the field leaves the previous
            /// Global.strOTP in place. It runs synchronously because it awaits nothing.
            /// </summary>
            async void editTextOTP_AfterTextChanged(object sender, EventArgs eventArgs)
            {
                if (editTextOTP.Text.Length > 0)
                {
                    CyvoLio.database.Global.strOTP = editTextOTP.Text;
                }

            }

            /// <summary>
            /// Returns the position of the first spinner item whose text equals myString, or 0 when
            /// none match, so 0 also means not found.
            /// </summary>
            private int getIndex(Spinner spinner, string myString)
            {
                int index = 0;

                for (int i = 0; i < spinner.Count; i++)
                {
                    if (spinner.GetItemAtPosition(i).ToString().Equals(myString))
                    {
                        index = i;
                        // Setting i to Count ends the loop after the first match, so the first
                        // match wins.
                        i = spinner.Count;//will stop the loop
                    }
                }
                return index;
            }




            /// <summary>
            /// Returns the last index whose code equals myString, because the loop does not stop at
            /// a match. It returns 0 for no match or a null array. For example, ["A","B","A"] with
            /// "A" gives 2.
            /// </summary>
            private int getIndexar(string[] strArr, string myString)
            {
                int index = 0;
                if (strArr != null)
                {
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        // String == compares values, and a null myString matches only null
                        // entries.
                        if (strArr[i] == myString)
                        {
                            index = i;
                        }
                    }

                    return index;
                }
                // A null array occurs when the matching fill method found no rows.
                return 0;
            }

            /// <summary>
            /// Checks the barcode field and stores it in Global.barcode when valid. The first
            /// character must be A or V in either case, and the rest must convert to a decimal. An
            /// invalid tail is trimmed by one character, and a wrong first letter clears the field.
            /// </summary>
            public void checkText()
            {

                try
                {
                    if (edittextbarcode.Text.Length > 0)
                    {
                        // A single letter such as "A" passes without any numeric check and is not
                        // stored here.
                        if (edittextbarcode.Text[0] == 'v' || edittextbarcode.Text[0] == 'a' || edittextbarcode.Text[0] == 'V' || edittextbarcode.Text[0] == 'A')
                        {

                            if (edittextbarcode.Text.Length > 1)
                            {
                                try
                                {
                                    // Convert.ToDecimal accepts more than digits, following the
                                    // current culture, so "A1.5" can pass this check and be
                                    // stored.
                                    Decimal deci = Convert.ToDecimal(edittextbarcode.Text.Substring(1, edittextbarcode.Text.Length - 1));
                                    CyvoLio.database.Global.barcode = edittextbarcode.Text.ToString();
                                }
                                catch (Exception)
                                {

                                    // Removes only the last character, assuming the most recent
                                    // keystroke made the text invalid. "A12x" becomes "A12" with
                                    // the caret at the end.
                                    int length = edittextbarcode.Text.Length;
                                    length = length - 1;
                                    edittextbarcode.Text = edittextbarcode.Text.Substring(0, length);
                                    edittextbarcode.SetSelection(length);
                                    Android.Widget.Toast.MakeText(v.Context, "Please Input numeric character.", ToastLength.Long).Show();

                                }
                            }


                        }

                        else
                        {
                            // Clearing the text re-raises AfterTextChanged on the field with an
                            // empty string, which this check ignores.
                            edittextbarcode.Text = "";
                            Android.Widget.Toast.MakeText(v.Context, "first charecter has to start with A or V", ToastLength.Long).Show();
                        }
                    }
                }
                catch (Exception ex)
                {

                    Android.Widget.Toast.MakeText(v.Context, ex.Message, ToastLength.Long).Show();
                }

            }

            /// <summary>
            /// Validates the given barcode field as it is edited, but never stores it; the caller
            /// copies the text to Global. Any character after the first that is not a digit clears
            /// the whole field. For example, "V123" passes, while "V12-3" and "B1" are both
            /// cleared.
            /// </summary>
            public void checkTextCHangeInBarcode(EditText barcode)
            {

                try
                {
                    if (barcode.Text.Length > 0)
                    {
                        if (barcode.Text[0] == 'v' || barcode.Text[0] == 'a' || barcode.Text[0] == 'V' || barcode.Text[0] == 'A')
                        {
                            if (barcode.Text.Length > 1)
                            {
                                // This check runs before the decimal conversion, so signs,
                                // separators and spaces clear the field and return early.
                                if (TextUtils.IsDigitsOnly(barcode.Text.Substring(1, barcode.Text.Length - 1)) == false)
                                {
                                    barcode.Text = "";
                                    Android.Widget.Toast.MakeText(v.Context, "Please enter numeric character after first letter.", ToastLength.Long).Show();
                                    return;
                                }
                            }

                            if (barcode.Text.Length > 1)
                            {
                                try
                                {
                                    // The digit check has already passed, so this conversion fails
                                    // only when the number exceeds decimal's range of about 29
                                    // digits. The catch then trims one digit.
                                    Decimal deci1 = Convert.ToDecimal(barcode.Text.Substring(1, barcode.Text.Length - 1));

                                }
                                catch (Exception)
                                {

                                    // The text is shortened by one and the caret is moved to the
                                    // new end. The assignment re-enters this method with the
                                    // shorter text.
                                    int length = barcode.Text.Length;
                                    length = length - 1;
                                    barcode.Text = barcode.Text.Substring(0, length);
                                    barcode.SetSelection(length);
                                    Android.Widget.Toast.MakeText(v.Context, "Please Input numeric character.", ToastLength.Long).Show();
                                }
                            }


                        }

                        else
                        {
                            // Any other first letter clears the field, and the resulting
                            // AfterTextChanged with empty text does nothing further.
                            barcode.Text = "";
                            Android.Widget.Toast.MakeText(v.Context, "first charecter has to start with A or V", ToastLength.Long).Show();
                        }
                    }
                }
                catch (Exception ex)
                {

                    // Any unexpected failure during validation is shown to the user as a toast
                    // carrying the exception message.
                    Android.Widget.Toast.MakeText(v.Context, ex.Message, ToastLength.Long).Show();
                }

            }
        }


    }
}
