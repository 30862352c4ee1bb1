/*
 * Shows one asset's details in read-only form, filled from several local database queries. The
 * AssetDetail activity sets its layout in OnCreate, using the screen height compared with a shared
 * threshold. Its title becomes "Ticket Detail" once the window is attached, and the back key
 * always leads to Dashboard. The nested PageFragment inflates the same layout and locks every
 * field. It then fills the fields from up to five cursors in a fixed order, so a later query
 * overwrites values set by an earlier one. Coordinates is a separate immutable latitude/longitude
 * pair.
 */
using System.Collections.Generic;
using Android.Util;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Database;
using Android.Support.V4.App;
using Android.Webkit;
using Android.Content.PM;
using Android.Runtime;
using Android.Locations;
using Android.Provider;
using Android.Media;
using Java.IO;
using Android.Views.InputMethods;
using System.Net.NetworkInformation;
using Android.Support.V4.View;

namespace CyvoLio.Screens
{
    /// <summary>
    /// Besides locking portrait, listing Orientation in ConfigurationChanges makes the system hand
    /// orientation changes to the running activity instead of destroying and recreating it.
    /// </summary>
    [Activity(Label = "Business List", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class AssetDetail : FragmentActivity
    {
        /// <summary>
        /// Static, so one value is shared by the activity and PageFragment; each overwrites it with
        /// the current screen height before comparing it against database.Global.flval, and the
        /// last writer wins.
        /// </summary>
        public static float flval1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // ScreenHeightDp is the usable height in density-independent pixels, for example 640
            // on a common phone, which is then compared with the threshold.
            flval1 = Resources.Configuration.ScreenHeightDp;
            if (flval1 >= CyvoLio.database.Global.flval)
            {
                SetContentView(Resource.Layout.AssetDetail);
            }
            else
            {
                SetContentView(Resource.Layout.AssetDetail);
            }
        }

        /// <summary>
        /// Can be called from any screen because it uses the application context; pView must
        /// already be attached to a window, or its WindowToken is null and nothing is hidden.
        /// Passing 0 sets no HIDE_IMPLICIT_ONLY flag, so a keyboard the user opened explicitly is
        /// hidden too.
        /// </summary>
        public static void HideKeyboard(View pView)
        {
            InputMethodManager imm = Application.Context.GetSystemService(Activity.InputMethodService) as InputMethodManager;
            imm.HideSoftInputFromWindow(pView.WindowToken, 0);
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Runs after the window exists and replaces the "Business List" label from the
            // Activity attribute with this title.
            this.Window.SetTitle("Ticket Detail");
        }

        /// <summary>
        /// Starts a fresh Dashboard and finishes this activity, so pressing back never returns here
        /// from Dashboard.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(Dashboard));
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Builds the read-only detail view. OnCreateView must look up every field before the
        /// cursor blocks run, because those blocks write straight into the fields.
        /// </summary>
        public class PageFragment : Android.Support.V4.App.Fragment
        {
            /// <summary>
            /// Page number taken from the arguments bundle in OnCreate; it is 1 when no arguments
            /// were given.
            /// </summary>
            int _num;
            TextView shAssetDetail;
            EditText editAssetId, editTextAssetBarcode, editTextAssetModelCode, editTextWorrantyExpiry, editTextMetalTag, editTextModelDescription;
            EditText editTextSerialNo, editTextEquipmentGroup, editTextYear, editTextAssetStatus, editTextEquipmentDescription, editTextGraphics, editTextRemark;

            /// <summary>
            /// cursor is reused: it first holds the ticket-detail query and then the asset-detail
            /// query, and it is closed after each read.
            /// </summary>
            ICursor cursor, cursorTicket;
            database baseObj = new database();
            View v;

            /// <summary>
            /// Android recreates fragments through the no-argument constructor and then restores
            /// Arguments, so this constructor is required even though it does nothing.
            /// </summary>
            public PageFragment()
            {
            }

            /// <summary>
            /// num goes into Arguments rather than a plain field, so it survives the fragment being
            /// recreated after a process or state restore.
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
                _num = this.Arguments != null ? this.Arguments.GetInt("num") : 1;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                AssetDetail.flval1 = Resources.Configuration.ScreenHeightDp;
                if (AssetDetail.flval1 >= CyvoLio.database.Global.flval)
                {
                    v = inflater.Inflate(Resource.Layout.AssetDetail, container, false);
                }
                else
                {
                    v = inflater.Inflate(Resource.Layout.AssetDetail, container, false);
                }
                shAssetDetail = v.FindViewById<TextView>(Resource.Id.shAssetDetail);
                editAssetId = v.FindViewById<EditText>(Resource.Id.editAssetId);
                editTextAssetBarcode = v.FindViewById<EditText>(Resource.Id.editTextAssetBarcode);
                editTextAssetModelCode = v.FindViewById<EditText>(Resource.Id.editTextAssetModelCode);
                editTextWorrantyExpiry = v.FindViewById<EditText>(Resource.Id.editTextWorrantyExpiry);
                editTextMetalTag = v.FindViewById<EditText>(Resource.Id.editTextMetalTag);
                editTextModelDescription = v.FindViewById<EditText>(Resource.Id.editTextModelDescription);
                editTextEquipmentGroup = v.FindViewById<EditText>(Resource.Id.editTextEquipmentGroup);
                editTextSerialNo = v.FindViewById<EditText>(Resource.Id.editTextSerialNo);
                editTextYear = v.FindViewById<EditText>(Resource.Id.editTextYear);
                editTextAssetStatus = v.FindViewById<EditText>(Resource.Id.editTextAssetStatus);
                editTextEquipmentDescription = v.FindViewById<EditText>(Resource.Id.editTextEquipmentDescription);
                editTextGraphics = v.FindViewById<EditText>(Resource.Id.editTextGraphics);
                editTextRemark = v.FindViewById<EditText>(Resource.Id.editTextRemark);

                // Every detail field is disabled, so the screen only displays data and accepts no
                // edits.
                editAssetId.Enabled = false;
                editTextAssetBarcode.Enabled = false;
                editTextAssetModelCode.Enabled = false;
                editTextAssetStatus.Enabled = false;
                editTextEquipmentDescription.Enabled = false;
                editTextEquipmentGroup.Enabled = false;
                editTextGraphics.Enabled = false;
                editTextMetalTag.Enabled = false;
                editTextModelDescription.Enabled = false;
                editTextRemark.Enabled = false;
                editTextSerialNo.Enabled = false;
                editTextWorrantyExpiry.Enabled = false;
                editTextYear.Enabled = false;

                if (this.baseObj != null)
                {
                    // The first source is the ticket-detail query, which supplies only Remarks;
                    // ticket-master data further down may replace it.
                    if ((cursor = this.baseObj.fetchTicketDetail()) != null)
                    {
                        if (cursor != null)
                        {
                            if (cursor.Count > 0)
                            {
                                // Only the first row is read. GetColumnIndexOrThrow throws if the
                                // named column is missing from the result, rather than returning
                                // -1.
                                cursor.MoveToFirst();
                                editTextRemark.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("Remarks"));
                            }
                            cursor.Close();
                        }
                    }
                }

                if (this.baseObj != null)
                {
                    // Both cursors are fetched before either is read. cursorTicket fills the
                    // identity fields (id, barcode, metal tag, model), and cursor fills the
                    // warranty, serial, group, purchase year, status, equipment type and graphics
                    // fields.
                    cursor = baseObj.fetchAssetDetail();
                    cursorTicket = baseObj.fetchAssetDetailNew();
                    if (cursorTicket != null)
                    {
                        if (cursorTicket.Count > 0)
                        {
                            cursorTicket.MoveToFirst();
                            editAssetId.Text = cursorTicket.GetString(cursorTicket.GetColumnIndexOrThrow("AssetsId"));
                            editTextAssetBarcode.Text = cursorTicket.GetString(cursorTicket.GetColumnIndexOrThrow("BarCode"));
                            editTextMetalTag.Text = cursorTicket.GetString(cursorTicket.GetColumnIndexOrThrow("MetalTagId"));
                            editTextAssetModelCode.Text = cursorTicket.GetString(cursorTicket.GetColumnIndexOrThrow("ModelNo"));
                            editTextModelDescription.Text = cursorTicket.GetString(cursorTicket.GetColumnIndexOrThrow("ModelDescription"));
                        }
                        cursorTicket.Close();
                    }
                    // A cursor with zero rows leaves these fields untouched but is still closed.
                    if (cursor != null)
                    {
                        if (cursor.Count > 0)
                        {
                            cursor.MoveToFirst();
                            editTextWorrantyExpiry.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("WARRANTYEXPIREDATE"));
                            editTextSerialNo.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("SUPPLIERSERIALNO"));
                            editTextEquipmentGroup.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("EQUIPMENTGROUPNAME"));
                            editTextYear.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("PURCHASEDATE"));
                            editTextAssetStatus.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("ASSETSTATUSNAME"));
                            editTextEquipmentDescription.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("EquipmentTypeName"));
                            editTextGraphics.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("GRAPHICSNAME"));
                        }
                        cursor.Close();
                    }
                    // This query runs last, so any row it returns wins. For example, a barcode
                    // already set from fetchAssetDetailNew is replaced by this cursor's BarCode,
                    // and the same happens to group, id, metal tag, model, description, remark and
                    // serial number.
                    var cursorNew = baseObj.fetchAssetDetailTicketMasterNew();
                    if (cursorNew != null)
                    {
                        if (cursorNew.Count > 0)
                        {
                            cursorNew.MoveToFirst();
                            editTextEquipmentGroup.Text = cursorNew.GetString(cursorNew.GetColumnIndexOrThrow("EquipmentGroupName"));
                            editAssetId.Text = cursorNew.GetString(cursorNew.GetColumnIndexOrThrow("AssetsId"));
                            editTextAssetBarcode.Text = cursorNew.GetString(cursorNew.GetColumnIndexOrThrow("BarCode"));
                            editTextMetalTag.Text = cursorNew.GetString(cursorNew.GetColumnIndexOrThrow("MetalTagId"));
                            editTextAssetModelCode.Text = cursorNew.GetString(cursorNew.GetColumnIndexOrThrow("ModelNo"));
                            editTextModelDescription.Text = cursorNew.GetString(cursorNew.GetColumnIndexOrThrow("ModelDescription"));
                            editTextRemark.Text = cursorNew.GetString(cursorNew.GetColumnIndexOrThrow("Remarks"));
                            editTextSerialNo.Text = cursorNew.GetString(cursorNew.GetColumnIndexOrThrow("SUPPLIERSERIALNO"));
                            // The equipment type lookup happens only when the ticket-master row
                            // exists. It then overrides the EquipmentTypeName written from
                            // fetchAssetDetail.
                            var cursorNewTicket = baseObj.fetchAssetDetailNewTicket();
                            if (cursorNewTicket != null && cursorNewTicket.Count > 0)
                            {
                                cursorNewTicket.MoveToFirst();
                                editTextEquipmentDescription.Text = cursorNewTicket.GetString(cursorNewTicket.GetColumnIndexOrThrow("EquipmentTypeName"));
                            }
                            // The close check is separate from the row check, so a cursor that
                            // returns zero rows is still released.
                            if (cursorNewTicket != null)
                            {
                                cursorNewTicket.Close();
                            }
                        }
                        cursorNew.Close();
                    }
                }

                return v;
            }

        }
    }

    /// <summary>
    /// Immutable once built, since the private setters are assigned only in the constructor.
    /// </summary>
    class Coordinates
    {
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }

        public Coordinates(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
