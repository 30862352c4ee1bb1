/*
 * Shows a form of asset fields and lets the user pick a warranty expiry date. OnCreate sets the
 * layout and looks up each field. Tapping the expiry date field opens a DatePickerDialog whose
 * listener is this activity, and OnDateSet writes the chosen date back into that field. The back
 * key always opens MasterTab.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CyvoLio.Screens
{
    [Activity(Label = "CreateTicketMobile", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class CreateTicketMobile : Activity, DatePickerDialog.IOnDateSetListener
    {
        EditText editTextModelDescription, edittextEquipmentGroupCode, edittextAssetStatus;
        TextView editTextWarrantyExpiryDate;
        EditText editTextBarCode, edittextChangeInBarCode, editTextMetalTagNumber;
        EditText EditTextChangeInMetalTag, EditTextSupplierSerialNumber, EditTextUnitCode, EditTextUnitName;
        Button btnSave;


        /// <summary>
        /// A separate static from AssetDetail.flval1; it holds this screen's height in dp for the
        /// same threshold comparison.
        /// </summary>
        public static float flval1;
        database baseObj = new database();
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            flval1 = Resources.Configuration.ScreenHeightDp;
            if (flval1 >= CyvoLio.database.Global.flval)
            {
                SetContentView(Resource.Layout.CreateTicketMobile);
            }
            else
            {
                SetContentView(Resource.Layout.CreateTicketMobile);
            }
            try
            {
                editTextModelDescription = FindViewById<EditText>(Resource.Id.editTextModelDescription);
                edittextEquipmentGroupCode = FindViewById<EditText>(Resource.Id.edittextEquipmentGroupCode);
                edittextAssetStatus = FindViewById<EditText>(Resource.Id.edittextAssetStatus);
                editTextWarrantyExpiryDate = FindViewById<TextView>(Resource.Id.editTextWarrantyExpiryDate);
                editTextBarCode = FindViewById<EditText>(Resource.Id.editTextBarCode);
                edittextChangeInBarCode = FindViewById<EditText>(Resource.Id.edittextChangeInBarCode);
                editTextMetalTagNumber = FindViewById<EditText>(Resource.Id.editTextMetalTagNumber);
                EditTextChangeInMetalTag = FindViewById<EditText>(Resource.Id.EditTextChangeInMetalTag);
                EditTextSupplierSerialNumber = FindViewById<EditText>(Resource.Id.EditTextSupplierSerialNumber);
                EditTextUnitCode = FindViewById<EditText>(Resource.Id.EditTextUnitCode);
                EditTextUnitName = FindViewById<EditText>(Resource.Id.EditTextUnitName);
                btnSave = FindViewById<Button>(Resource.Id.btnSave);
                btnSave.Click += (sender, e) =>
                {
                };

                // The date field opens a picker on tap instead of accepting typed text.
                editTextWarrantyExpiryDate.Click += delegate
                {
                    OnClickDateEditText();
                };

            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// DatePickerDialog months run from zero, so the current month is passed minus one; for
        /// example, March (Month 3) is passed as 2 and the dialog opens on today.
        /// </summary>
        void OnClickDateEditText()
        {
            DateTime now = DateTime.Now;
            var dateDialog = new DatePickerDialog(this, this, now.Year, now.Month - 1, now.Day);
            dateDialog.Show();
        }
        /// <summary>
        /// Reverses the zero-based month, so a pick of month 2, day 15 becomes a DateTime in March.
        /// ToShortDateString formats it using the current culture.
        /// </summary>
        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            var selectedDate = new DateTime(year, month + 1, dayOfMonth);
            // Looks up the same view already held in editTextWarrantyExpiryDate and writes the
            // formatted date into it.
            TextView textView = FindViewById<EditText>(Resource.Id.editTextWarrantyExpiryDate);
            textView.Text = selectedDate.ToShortDateString();
        }

        /// <summary>
        /// Starts MasterTab and finishes this activity, so back never returns to this form.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(MasterTab));
            StartActivity(intent);
            Finish();
        }
    }

}
