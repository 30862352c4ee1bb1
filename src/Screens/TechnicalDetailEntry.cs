/*
 * Android portrait activity where a technician records inspection readings for the current ticket,
 * picks appearance items and used parts, captures a location and opens a photo screen for up to
 * five images. OnCreate loads saved values through the database object into the form, wires every
 * handler and gates saving on either a captured latitude or a count of location attempts, with
 * rules that differ between the modes selected by database.Global.isMobile. Range checks run in
 * AfterTextChanged handlers, five spinners share one code list held in parallel arrays, and the
 * list dialogs are bound to database cursors through SimpleCursorAdapter. Location comes from
 * last-known fixes of the LocationManager plus a Geocoder lookup, with strLat and strLong held at
 * "0" until a fix is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Locations;
using Android.Util;
using Android.Database;
namespace CyvoLio.Screens
{
    /// <summary>
    /// Orientation is fixed to portrait, and listing Orientation in ConfigurationChanges hands
    /// orientation changes to the running activity instead of recreating it, so the loading and
    /// handler wiring in OnCreate do not run a second time.
    /// </summary>
    [Activity(Label = "CyvoLio Application", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class TechnicalDetailEntry : Activity, ILocationListener
    {
        /// <summary>
        /// Every read and write of ticket data goes through this object; OnCreate creates it, and
        /// OnResume creates a new one only when it is null.
        /// </summary>
        database baseObj;
        EditText edittextInspectRatio, editTextTestedRatio, edittextInspectSyrup, editTextTestedSyrup, edittextInspectSyrupAge, editTextTestedSyrupAge, editTextTemprature, editTextpressure, editTextGasVolume, editTextInSpec, editTextTested;
        Spinner spinnerWater, spinnerDegree, spinnerSensory, spinnerChlorine, spinnerAlkalinity;
        /// <summary>
        /// Codes for the five spinners: first filled from the load cursors, then overwritten by the
        /// ItemSelected handlers with entries of arCode, and finally passed to the insert calls on
        /// Save and on opening an image.
        /// </summary>
        string strWater, strSensory, strDEgree, strChlorine, strAlkalinity;
        EditText editTextOldCompressor, editTextNewCompressor;
        string strNewCompressor;
        string strOldCompressor;
        /// <summary>
        /// Screen height in dp, rewritten before each layout or adapter choice and compared with
        /// database.Global.flval; because it is static, every instance of this activity shares it.
        /// </summary>
        public static float flval1;
        /// <summary>
        /// arName and arCode are filled row by row from the same cursor, so index i in both arrays
        /// describes one row; spinner positions index into arCode.
        /// </summary>
        private string[] arName;
        private string[] arCode;
        /// <summary>
        /// Remembers that the screen was in mobile mode while Save temporarily sets
        /// database.Global.isMobile to false; the image handlers and the dialog buttons use it to
        /// set the global back to true.
        /// </summary>
        bool isMobileLocal;

        Button btnAPPearances, btnImage, btnImage1, btnImage2, btnImage3, btnImage4, btnAddImage;
        EditText editTextWeightage, editTextRemark;
        /// <summary>
        /// "0" serves as the marker for no location yet; OnCreate checks strLat against it to pick
        /// the GPS button background, and Save checks the latitude text box against it.
        /// </summary>
        string strLat = "0";
        string strLong = "0";
       
        Button btnPartUsed;
        ListView lstPartDetail;
        ListView lstApperance;
        Spinner spPartName;
        EditText editPartQty;
        Button btnSave;
        private string[] arPartName;
        private string[] arPartCode;
        /// <summary>
        /// Code of the part last picked in the part search dialog; the parts OK handler does not
        /// clear it, so a second OK with a quantity reuses the previous part.
        /// </summary>
        string strPartCode;

        EditText editTextLat,editTextLong;
        Button btnGPS;
        /// <summary>
        /// Assigned only in InitializeLocationManager from the provider's last known location; the
        /// geocoding methods return early when it is null.
        /// </summary>
        Location _currentLocation;
        LocationManager _locationManager;
        string strLocationProvider;
        string strAddress;
        static readonly string LogTag = "";

        Button btnPartName;
        EditText edittextSearchName;
        ListView lstPartName;
        /// <summary>
        /// Holds the part search view inflated by btnPartName_OnClick; the btnPartUsed handler
        /// declares its own local variable with the same name for the part entry dialog.
        /// </summary>
        View updatePartView;
        /// <summary>
        /// The part search dialog is kept here so that lstPartName_Clicked can dismiss it once a
        /// part is picked.
        /// </summary>
        AlertDialog alertView;

        EditText inputApperance;
        bool isOnline;
        /// <summary>
        /// In mobile mode this counts GPS button presses; a value of 4 satisfies the Save gate, and
        /// the TicketCreate extra or any finished Save dialog sets it to 4 directly.
        /// </summary>
        int clickCount;
        /// <summary>
        /// Deserialized from the Model extra; when it is set, a mobile Save first creates the
        /// ticket status and ticket master rows before writing the technician entry.
        /// </summary>
        DataModel ticketModel;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            flval1 = this.Resources.Configuration.ScreenHeightDp;
            if (flval1 >= database.Global.flval)
            {
                SetContentView(Resource.Layout.TechnicalDetailEntry);
            }
            else
            {
                SetContentView(Resource.Layout.TechnicalDetailEntry);
            }
            try
            {
                // The Model and TicketCreate extras are read only in mobile mode; any TicketCreate
                // value, even an empty string, sets clickCount to 4, so Save skips the location
                // attempt check for a newly created ticket.
                if (database.Global.isMobile)
                {
                    if (Intent.GetStringExtra("Model") != null)
                    {
                        // Newtonsoft maps the JSON string of the Model extra onto DataModel;
                        // malformed JSON throws, and the outer catch then shows the exception in a
                        // dialog and skips all later setup.
                        ticketModel = Newtonsoft.Json.JsonConvert.DeserializeObject<DataModel>(Intent.GetStringExtra("Model"));
                    }

                    clickCount = 0;
                    if (Intent.GetStringExtra("TicketCreate") != null)
                    {
                        clickCount = 4;
                    }
                }
                baseObj = new database();
                // Each opening of the screen overwrites the shared database.Global.CreatedDate
                // with the current UTC time as text: two-digit day, three-letter month, four-digit
                // year and a 24-hour clock.
                database.Global.CreatedDate = System.DateTime.UtcNow.ToString("dd-MMM-yyyy HH:mm:ss");

                // The header shows the current ticket number and the user name, separated by " /
                // ", both taken from the shared globals.
                FindViewById<TextView>(Resource.Id.shAssetDetail).Text = database.Global.strCurrentTicketNo + " / " + database.Global.struserName;

                edittextInspectRatio = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_InspectRatio);
                editTextTestedRatio = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_TestedRatio);
                edittextInspectSyrup = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_InspectSyrup);
                editTextTestedSyrup = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_TestedSyrup);
                edittextInspectSyrupAge = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_InspectSyrupAge);
                editTextTestedSyrupAge = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_TestedSyrupAge);
                editTextTemprature = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_Temprature);
                btnImage = FindViewById<Button>(Resource.Id.btnImage);
                btnImage1 = FindViewById<Button>(Resource.Id.btnImage1);
                btnImage2 = FindViewById<Button>(Resource.Id.btnImage2);
                btnImage3 = FindViewById<Button>(Resource.Id.btnImage3);
                btnImage4 = FindViewById<Button>(Resource.Id.btnImage4);
                btnAddImage = FindViewById<Button>(Resource.Id.TECHNICALDETAIL_button_AddImage);
                btnGPS = FindViewById<Button>(Resource.Id.btnGPS);
                editTextLat = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_Lat);
                editTextLong = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_Long);

                editTextOldCompressor = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_OldCom);
                editTextNewCompressor = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_NewCom);
                              
                // The latitude and longitude boxes are disabled, so they are filled only by code:
                // the stored detail, the last known fixes, getLocation, or the GPS button.
                btnGPS.Click += btnGPS_OnClick;              
                editTextLat.Enabled = false;
                editTextLong.Enabled = false;
                editTextpressure = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_pressure);
                editTextGasVolume = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_GasVolume);
                editTextInSpec = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_InSpec);
                editTextTested = FindViewById <EditText>(Resource.Id.TECHNICALDETAIL_edittext_Tested);
                spinnerWater = FindViewById<Spinner>(Resource.Id.TECHNICALDETAIL_spiner_Water);
                spinnerDegree = FindViewById<Spinner>(Resource.Id.TECHNICALDETAIL_spiner_Degree);
                spinnerSensory = FindViewById<Spinner>(Resource.Id.TECHNICALDETAIL_spiner_Sensory);
                spinnerChlorine = FindViewById<Spinner>(Resource.Id.TECHNICALDETAIL_spiner_Chlorine);
                spinnerAlkalinity = FindViewById<Spinner>(Resource.Id.TECHNICALDETAIL_spiner_Alkalinity);
                btnSave = FindViewById<Button>(Resource.Id.TECHNICALDETAIL_iconbutton_Save);
                // fillYesNO has to run before the ItemSelected handlers and the SetSelection calls
                // further down, because both depend on the shared adapter and on arCode being
                // filled.
                fillYesNO();

                spinnerWater.ItemSelected += spinnerWater_ItemSelected;
                spinnerDegree.ItemSelected += spinnerDegree_ItemSelected;
                spinnerSensory.ItemSelected += spinnerSensory_ItemSelected;
                spinnerChlorine.ItemSelected += spinnerChlorine_ItemSelected;
                spinnerAlkalinity.ItemSelected += spinnerAlkalinity_ItemSelected;

                editTextWeightage = FindViewById<EditText>(Resource.Id.TECHNICALDETAIL_iconEditText_Weightage);
                editTextRemark = FindViewById<EditText>(Resource.Id.TECHNICALDETAIL_edittext_remark);
                btnAPPearances = FindViewById<Button>(Resource.Id.TECHNICALDETAIL_button_Appearance);
                btnPartUsed = FindViewById<Button>(Resource.Id.TECHNICALDETAIL_button_PartUsed);
                lstPartDetail = FindViewById<ListView>(Resource.Id.TECHNICALDETAIL_listview_PartDetail);

                // Tapping a row of the used parts list asks whether to delete that part (see
                // lstPartDetail_Clicked).
                lstPartDetail.ItemClick += lstPartDetail_Clicked;

                // All five image buttons start hidden and disabled; they appear only when the
                // saved ticket has a technician code or when a Save succeeds. btnAddImage is not
                // shown anywhere in this class.
                btnAPPearances.Focusable = true;
                btnImage.Enabled = false;
                btnImage.Visibility = ViewStates.Gone;
                btnImage1.Enabled = false;
                btnImage1.Visibility = ViewStates.Gone;
                btnImage2.Enabled = false;
                btnImage2.Visibility = ViewStates.Gone;
                btnImage3.Enabled = false;
                btnImage3.Visibility = ViewStates.Gone;
                btnImage4.Enabled = false;
                btnImage4.Visibility = ViewStates.Gone;
                btnAddImage.Enabled = false;
                btnAddImage.Visibility = ViewStates.Gone;

                var activeConnection = ((Android.Net.ConnectivityManager)GetSystemService(ConnectivityService)).ActiveNetworkInfo;
                // isOnline is true only when there is an active network and it reports itself as
                // connected; a missing network yields false.
                isOnline = (activeConnection != null) && activeConnection.IsConnected;
                // InitializeLocationManager must run before getLocation, because getLocation
                // geocodes _currentLocation, which only InitializeLocationManager assigns.
                InitializeLocationManager();
                btnGPS.Enabled = true;
                // Resets the shared SIGNCOUNT counter to 0 each time this screen is created.
                database.Global.SIGNCOUNT = 0;

                try
                {
                    // The pattern match also acts as a null check, so the inner null test never
                    // sees null; a row fills the boxes from the Lat and Long columns, an empty
                    // cursor sets both to "0", and the blocks below may overwrite either value.
                    if (baseObj != null && baseObj.fetchLatLongDetail() is ICursor cursor)
                    {
                        if (cursor != null)
                        {
                            if (cursor.Count > 0)
                            {
                                cursor.MoveToFirst();
                                editTextLat.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("Lat"));
                                editTextLong.Text = cursor.GetString(cursor.GetColumnIndexOrThrow("Long"));
                            }
                            else {
                                editTextLat.Text = "0";
                                editTextLong.Text = "0";
                            }
                            cursor.Close();
                          
                        }
                        else
                        {
                            editTextLat.Text = "0";
                            editTextLong.Text = "0";
                        }
                    }
                }
                catch (Exception exp)
                {

                }
                
                // A last known GPS fix wins over the stored values; if there is none, a network
                // fix is used; with neither, the stored values stay. For example, stored "0" with
                // no GPS fix and a network fix at 12.5 / 77.3 leaves "12.5" and "77.3" in the
                // boxes and in strLat and strLong.
                LocationManager locationManager = (LocationManager)GetSystemService(Context.LocationService);
                Android.Locations.Location locationgps = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
                if (locationgps != null)
                {
                    double latitude = locationgps.Latitude;
                    double longitude = locationgps.Longitude;
                    editTextLat.Text = latitude.ToString();
                    editTextLong.Text = longitude.ToString();  //this will give you last known user location ..
                    strLat = latitude.ToString();
                    strLong = longitude.ToString();
                }
                else {

                    locationgps = locationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
                    if (locationgps != null)
                    {
                        double latitude = locationgps.Latitude;
                        double longitude = locationgps.Longitude;
                        editTextLat.Text = latitude.ToString();
                        editTextLong.Text = longitude.ToString();  //this will give you last known user location ..

                        strLat = latitude.ToString();
                        strLong = longitude.ToString();

                    }
                }



                   
                // The part of getLocation before its await runs at once: when the latitude box is
                // not "0", it copies the boxes into strLat and strLong and turns the button green,
                // so the check below already sees that value. When the box is "0", the geocoder
                // result arrives later and may turn the button green after the check below has set
                // the disabled drawable.
                getLocation();
                if (strLat.Equals("0"))
                {
                    btnGPS.SetBackgroundResource(Resource.Drawable.gps_disabled);
                }
                else
                {
                    btnGPS.SetBackgroundColor(Android.Graphics.Color.Green);
                }
              
                try
                {
                    // show data of current ticket
                    if (baseObj != null)
                    {
                        // Two sources are read: the saved ticket, then the newer technician entry.
                        // When the second has a row, its values replace those of the first in
                        // every field, but only the first decides whether the image buttons appear
                        // and whether the form is locked as approved.
                        ICursor cursordata = baseObj.fetchSaveTicket();
                        ICursor cursordataNew = baseObj.fetchTechnicianEntryNew();
                        
                        if (cursordata != null)
                        {
                            if (cursordata.Count > 0)
                            {
                                cursordata.MoveToFirst();
                                // A TechnicianCode longer than one character reveals the five
                                // image buttons; a null value throws here, and the silent catch
                                // below then skips the rest of this load.
                                if (cursordata.GetString(cursordata.GetColumnIndexOrThrow("TechnicianCode")).Length > 1)
                                {
                                    btnImage.Visibility = ViewStates.Visible;
                                    btnImage.Enabled = true;
                                    btnImage1.Visibility = ViewStates.Visible;
                                    btnImage1.Enabled = true;
                                    btnImage2.Visibility = ViewStates.Visible;
                                    btnImage2.Enabled = true;
                                    btnImage3.Visibility = ViewStates.Visible;
                                    btnImage3.Enabled = true;
                                    btnImage4.Visibility = ViewStates.Visible;
                                    btnImage4.Enabled = true;
                                }

                                edittextInspectRatio.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("RatioInspect"));
                                editTextTestedRatio.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("RatioTested"));
                                edittextInspectSyrup.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Syrup_Press_Inspect"));
                                editTextTestedSyrup.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Syrup_Press_Tested"));
                                edittextInspectSyrupAge.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Syrup_Age_Inspect"));
                                editTextTestedSyrupAge.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Syrup_Age_Tested"));
                                editTextTemprature.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Ratio_Temprature"));
                                editTextpressure.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Ratio_Pressure"));
                                editTextGasVolume.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Ratio_Gas_Volume"));
                                editTextInSpec.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Purity_In_Spec"));
                                editTextTested.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Purity_Tested"));
                                editTextWeightage.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Weight"));
                                editTextRemark.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("remark"));
                                btnAPPearances.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("ApperanceText"));

                                // The Degrees column is held in strSensory and the Sensory column
                                // in strDEgree; the SetSelection calls below cross them back, so
                                // spinnerDegree is positioned from the Degrees column and
                                // spinnerSensory from the Sensory column.
                                strWater = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Water"));
                                strSensory = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Degrees"));
                                strDEgree = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Sensory"));
                                strChlorine = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Chlorine"));
                                strAlkalinity = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Alkininity"));
                                strNewCompressor = cursordata.GetString(cursordata.GetColumnIndexOrThrow("New_Compressor"));
                                strOldCompressor = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Old_Compressor"));

                                // "-1" in a reading column is shown as a blank box, and "0" in the
                                // weight or compressor boxes is also blanked; Save writes "0" back
                                // into an empty weight box before inserting.
                                if (edittextInspectRatio.Text.ToString() == "-1")
                                {
                                    edittextInspectRatio.Text = "";
                                }
                                if (editTextTestedRatio.Text.ToString() == "-1")
                                {
                                    editTextTestedRatio.Text = "";
                                }
                                if (edittextInspectSyrup.Text.ToString() == "-1")
                                {
                                    edittextInspectSyrup.Text = "";
                                }
                                if (editTextTestedSyrup.Text.ToString() == "-1")
                                {
                                    editTextTestedSyrup.Text = "";
                                }

                                if (edittextInspectSyrupAge.Text.ToString() == "-1")
                                {
                                    edittextInspectSyrupAge.Text = "";
                                }
                                if (editTextTestedSyrupAge.Text.ToString() == "-1")
                                {
                                    editTextTestedSyrupAge.Text = "";
                                }
                                if (editTextTemprature.Text.ToString() == "-1")
                                {
                                    editTextTemprature.Text = "";
                                }
                                if (editTextpressure.Text.ToString() == "-1")
                                {
                                    editTextpressure.Text = "";
                                }

                                if (editTextGasVolume.Text.ToString() == "-1")
                                {
                                    editTextGasVolume.Text = "";
                                }
                                if (editTextInSpec.Text.ToString() == "-1")
                                {
                                    editTextInSpec.Text = "";
                                }
                                if (editTextTested.Text.ToString() == "-1")
                                {
                                    editTextTested.Text = "";
                                }
                                if (editTextWeightage.Text.ToString() == "0")
                                {
                                    editTextWeightage.Text = "";
                                }

                                if (editTextOldCompressor.Text.ToString() == "0")
                                {
                                    editTextOldCompressor.Text = "";
                                }
                                if (editTextNewCompressor.Text.ToString() == "0")
                                {
                                    editTextNewCompressor.Text = "";
                                }
                                // getIndex turns the stored codes "0", "1" and "2" into spinner
                                // positions; selecting a position raises ItemSelected, which
                                // replaces the str fields with the matching arCode entry.
                                spinnerWater.SetSelection(getIndex(spinnerWater, strWater));
                                spinnerDegree.SetSelection(getIndex(spinnerDegree, strSensory));
                                spinnerSensory.SetSelection(getIndex(spinnerSensory, strDEgree));
                                spinnerChlorine.SetSelection(getIndex(spinnerChlorine, strChlorine));
                                spinnerAlkalinity.SetSelection(getIndex(spinnerAlkalinity, strAlkalinity));
                                // Turns the image buttons green for each slot that already has a
                                // stored image (see setButtonColor).
                                setButtonColor();
                                // An Approved value of "1" locks every input and hides Save; the
                                // image buttons and the GPS button keep the state they already
                                // had.
                                if (cursordata.GetString(cursordata.GetColumnIndexOrThrow("Approved")) == "1")
                                {
                                    edittextInspectRatio.Enabled = false;
                                    editTextTestedRatio.Enabled = false;
                                    edittextInspectSyrup.Enabled = false;
                                    editTextTestedSyrup.Enabled = false;
                                    edittextInspectSyrupAge.Enabled = false;
                                    editTextTestedSyrupAge.Enabled = false;
                                    editTextTemprature.Enabled = false;
                                    editTextpressure.Enabled = false;
                                    editTextGasVolume.Enabled = false;
                                    editTextInSpec.Enabled = false;
                                    editTextTested.Enabled = false;
                                    editTextWeightage.Enabled = false;
                                    editTextRemark.Enabled = false;
                                    btnAPPearances.Enabled = false;
                                    spinnerWater.Enabled = false;
                                    spinnerDegree.Enabled = false;
                                    spinnerSensory.Enabled = false;
                                    spinnerChlorine.Enabled = false;
                                    spinnerAlkalinity.Enabled = false;
                                    btnAPPearances.Enabled = false;
                                    btnPartUsed.Enabled = false;
                                    btnSave.Enabled = false;
                                    editTextRemark.Enabled = false;
                                    btnSave.Visibility = ViewStates.Gone;
                                }
                            }
                           
                            cursordata.Close();
                           
                        }


                        // The newer entry also fills the compressor boxes directly from its
                        // columns, which the saved ticket block above does not do.
                        if (cursordataNew != null)
                        {
                            if (cursordataNew.Count > 0)
                            {
                                cursordataNew.MoveToFirst();

                                edittextInspectRatio.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("RatioInspect"));
                                editTextTestedRatio.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("RatioTested"));
                                edittextInspectSyrup.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Syrup_Press_Inspect"));
                                editTextTestedSyrup.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Syrup_Press_Tested"));
                                edittextInspectSyrupAge.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Syrup_Age_Inspect"));
                                editTextTestedSyrupAge.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Syrup_Age_Tested"));
                                editTextTemprature.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Ratio_Temprature"));
                                editTextpressure.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Ratio_Pressure"));
                                editTextGasVolume.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Ratio_Gas_Volume"));
                                editTextInSpec.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Purity_In_Spec"));
                                editTextTested.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Purity_Tested"));
                                editTextWeightage.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Weight"));
                                editTextRemark.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("remark"));
                                btnAPPearances.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("ApperanceText"));

                                strWater = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Water"));
                                strSensory = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Degrees"));
                                strDEgree = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Sensory"));
                                strChlorine = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Chlorine"));
                                strAlkalinity = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Alkininity"));

                                spinnerWater.SetSelection(getIndex(spinnerWater, strWater));
                                spinnerDegree.SetSelection(getIndex(spinnerDegree, strSensory));
                                spinnerSensory.SetSelection(getIndex(spinnerSensory, strDEgree));
                                spinnerChlorine.SetSelection(getIndex(spinnerChlorine, strChlorine));
                                spinnerAlkalinity.SetSelection(getIndex(spinnerAlkalinity, strAlkalinity));

                                strNewCompressor = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("New_Compressor"));
                                strOldCompressor = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Old_Compressor"));

                                editTextNewCompressor.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("New_Compressor"));
                                editTextOldCompressor.Text = cursordataNew.GetString(cursordataNew.GetColumnIndexOrThrow("Old_Compressor"));

                                if (edittextInspectRatio.Text.ToString() == "-1")
                                {
                                    edittextInspectRatio.Text = "";
                                }
                                if (editTextTestedRatio.Text.ToString() == "-1")
                                {
                                    editTextTestedRatio.Text = "";
                                }
                                if (edittextInspectSyrup.Text.ToString() == "-1")
                                {
                                    edittextInspectSyrup.Text = "";
                                }
                                if (editTextTestedSyrup.Text.ToString() == "-1")
                                {
                                    editTextTestedSyrup.Text = "";
                                }

                                if (edittextInspectSyrupAge.Text.ToString() == "-1")
                                {
                                    edittextInspectSyrupAge.Text = "";
                                }
                                if (editTextTestedSyrupAge.Text.ToString() == "-1")
                                {
                                    editTextTestedSyrupAge.Text = "";
                                }
                                if (editTextTemprature.Text.ToString() == "-1")
                                {
                                    editTextTemprature.Text = "";
                                }
                                if (editTextpressure.Text.ToString() == "-1")
                                {
                                    editTextpressure.Text = "";
                                }

                                if (editTextGasVolume.Text.ToString() == "-1")
                                {
                                    editTextGasVolume.Text = "";
                                }
                                if (editTextInSpec.Text.ToString() == "-1")
                                {
                                    editTextInSpec.Text = "";
                                }
                                if (editTextTested.Text.ToString() == "-1")
                                {
                                    editTextTested.Text = "";
                                }
                                if (editTextWeightage.Text.ToString() == "0")
                                {
                                    editTextWeightage.Text = "";
                                }

                                if (editTextOldCompressor.Text.ToString() == "0")
                                {
                                    editTextOldCompressor.Text = "";
                                }
                                if (editTextNewCompressor.Text.ToString() == "0")
                                {
                                    editTextNewCompressor.Text = "";
                                }
                            }
                            cursordataNew.Close();
                        }

                    }
                }
                catch (Exception exp)
                {

                }
                // Runs after both loads, so when the appearance detail has a row, its text and
                // weight replace those just loaded from the ticket.
                UpdateApperance();
                // Appearance rows are inserted for the ticket before the dialog opens, so the list
                // has entries to show; in mobile mode the equipment group code in the shared
                // globals selects which rows are inserted.
                btnAPPearances.Click += delegate
                {
                    if (database.Global.isMobile)
                    {
                        baseObj.InsertTicketApperanceEntryMobile(database.Global.EQUIPMENTGROUPCODE_MOBILE);
                    }
                    else
                    {
                        baseObj.InsertTicketApperanceEntry();
                    }
                    // A fresh view is inflated on each click, so the item-click and text handlers
                    // attached below are added to new views and do not pile up on old ones.
                    View updateApperView = LayoutInflater.Inflate(Resource.Layout.ticketapperanceentry, null);
                    inputApperance = updateApperView.FindViewById<EditText>(Resource.Id.APPERANCELIST_edittext_SearchApperance);
                    lstApperance = updateApperView.FindViewById<ListView>(Resource.Id.APPERANCELIST_listview_ApperanceName);
                    lstApperance.ItemClick += lstApperance_Clicked;
                    inputApperance.AfterTextChanged += edittextApperanceName_AfterTextChanged;
                    GetCursorView();
                    AlertDialog.Builder Builder = new AlertDialog.Builder(this);
                    Builder.SetView(updateApperView);
                    // OK re-reads the appearance summary, so the button text and weight show what
                    // was toggled in the list.
                    Builder.SetPositiveButton("OK", (a, v) =>
                    {
                        UpdateApperance();
                    });
                    Builder.Create().Show();
                };

                btnPartUsed.Click += delegate
                {
                    // A new part entry view is inflated on each click; btnPartName opens a second,
                    // nested dialog for picking the part.
                    View updatePartView = LayoutInflater.Inflate(Resource.Layout.ticketpartentry, null);
                    btnPartName = updatePartView.FindViewById<Button>(Resource.Id.PARTENTRY_spiner_PartName);
                    editPartQty = updatePartView.FindViewById<EditText>(Resource.Id.PARTENTRY_edittext_Quantity);
                    btnPartName.Click += btnPartName_OnClick;

                    GetCursorViewPart();
                    AlertDialog.Builder Builder = new AlertDialog.Builder(this);
                    Builder.SetView(updatePartView);
                    Builder.SetPositiveButton("OK", (a, v) =>
                    {
                        // An empty quantity inserts nothing. Otherwise the part code chosen last
                        // in this screen is inserted, the parts list is rebound, and any non-empty
                        // text returned by insertAccessoryPart is shown as a toast.
                        if (editPartQty.Text != "")
                        {
                            string strReturn = baseObj.insertAccessoryPart(strPartCode, editPartQty.Text);
                            GetCursorViewPart();
                            if (strReturn != "")
                            {
                                Toast.MakeText(this, strReturn,ToastLength.Long).Show();
                            }
                        }
                    });
                    Builder.Create().Show();
                };

                // Each image button first saves the form, then sets the slot code and the extra
                // and replaces this screen with ImagePhoto: btnImage uses "01" and image1,
                // btnImage1 "02" and image2, btnImage2 "03" and image3, btnImage3 "04" and image4,
                // btnImage4 "05" and image5. The same codes are matched by setButtonColor.
                btnImage.Click += delegate
                {
                    try
                    {
                        // After a mobile Save that set the global to false, this puts mobile mode
                        // back before saving and leaving the screen.
                        if (isMobileLocal)
                        {
                            database.Global.isMobile = true;
                        }
                        saveTechnicianEntryOnImage();
                        Intent screen = new Intent(this, typeof(ImagePhoto));
                        database.Global.strCurrentImageValue = "01";
                        screen.PutExtra("image", "image1");
                        StartActivity(screen);
                        // Finishing removes this screen, so the form's values survive only through
                        // the save just made; the empty catch hides any failure in saving or in
                        // starting ImagePhoto.
                        this.Finish();
                    }
                    catch
                    {
                    
                    }
                };

                // Same flow as btnImage, for slot "02" and extra image2.
                btnImage1.Click += delegate
                {
                    try
                    {
                        if (isMobileLocal)
                        {
                            database.Global.isMobile = true;
                        }
                        saveTechnicianEntryOnImage();
                        Intent screen = new Intent(this, typeof(ImagePhoto));
                        database.Global.strCurrentImageValue = "02";
                        screen.PutExtra("image", "image2");
                        StartActivity(screen);
                        this.Finish();
                    }
                    catch
                    {
                    
                    }
                };

                // Same flow, for slot "03" and extra image3.
                btnImage2.Click += delegate
                {
                    try
                    {
                        if (isMobileLocal)
                        {
                            database.Global.isMobile = true;
                        }
                        saveTechnicianEntryOnImage();
                        Intent screen = new Intent(this, typeof(ImagePhoto));
                        database.Global.strCurrentImageValue = "03";
                        screen.PutExtra("image", "image3");
                        StartActivity(screen);
                        this.Finish();
                    }
                    catch
                    {
                    
                    }
                };

                // Same flow, for slot "04" and extra image4.
                btnImage3.Click += delegate
                {
                    try
                    {
                        if (isMobileLocal)
                        {
                            database.Global.isMobile = true;
                        }
                        saveTechnicianEntryOnImage();
                        Intent screen = new Intent(this, typeof(ImagePhoto));
                        database.Global.strCurrentImageValue = "04";
                        screen.PutExtra("image", "image4");
                        StartActivity(screen);
                        this.Finish();
                    }
                    catch
                    {
                    
                    }
                };
                // Same flow, for slot "05" and extra image5.
                btnImage4.Click += delegate
                {
                    try
                    {
                        if (isMobileLocal)
                        {
                            database.Global.isMobile = true;
                        }
                        saveTechnicianEntryOnImage();
                        Intent screen = new Intent(this, typeof(ImagePhoto));
                        database.Global.strCurrentImageValue = "05";
                        screen.PutExtra("image", "image5");
                        StartActivity(screen);
                        this.Finish();
                    }
                    catch
                    {
                    
                    }
                };

                btnSave.Click += delegate
                {
                    // count takes the Count column of the stored location detail and is used only
                    // by the non-mobile gate below; with no row it stays 0.
                    int count = 0;
                    ICursor cursordata = baseObj.fetchLatLongDetail();
                    if (cursordata != null && cursordata.Count > 0 )
                    {
                        cursordata.MoveToFirst();
                        count = cursordata.GetInt(cursordata.GetColumnIndexOrThrow("Count"));
                    }
                    cursordata.Close();
                    if (database.Global.isMobile)
                    {

                        if (isMobileLocal)
                        {
                            database.Global.isMobile = true;
                        }

                        // The mobile gate opens when four GPS attempts were made or a latitude is
                        // present. For example, clickCount 2 with latitude "0" shows a toast
                        // saying the current attempt time is '2', and nothing is saved.
                        if (clickCount == 4 || (editTextLat.Text != "0"))
                        {

                            // The global stays false for as long as the confirmation dialogs are
                            // open; each button path of these dialogs sets it, and isMobileLocal,
                            // back to true.
                            database.Global.isMobile = false;
                            isMobileLocal = true;
                            database.Global.strSubStatusCode = "1";
                            database.Global.strWorkStatusCode = "1";
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle("Info");
                            alert.SetMessage("Are you sure to save entry !");
                            alert.SetCancelable(false);
                            alert.SetPositiveButton("OK", (a, id) =>
                            {
                                string strReturn = "";
                                if (editTextWeightage.Text == "")
                                {
                                    editTextWeightage.Text = "0";
                                }
                                // With a ticket model, the status row is written first. A numeric
                                // return, e.g. "57", leads on to the master insert, whose text
                                // replaces strReturn. Non-numeric text skips the master insert and
                                // is shown as the error below. An empty return does not parse, so
                                // strReturn stays "" and the technician entry is written without a
                                // master insert.
                                if (ticketModel != null)
                                {
                               
                                    strReturn = baseObj.InsertTicketStatusMobile("", strLat, strLong); 
                                    int status;
                                    if (int.TryParse(strReturn, out status))
                                    {
                                        strReturn = baseObj.InsertTicketMasterMobile(ticketModel.textCaseNo, database.Global.DATAAREAID, "", ticketModel.ModelNumberData, ticketModel.ModelDescription, ticketModel.EquipmentGroupCode, ticketModel.EquipmentName, 1, ticketModel.BarCode, ticketModel.ChangeInBarCode, ticketModel.MetalTagNumber, ticketModel.ChangeInMetalTag, ticketModel.SupplierSerialNumber, ticketModel.UnitCode, ticketModel.Name, ticketModel.City, ticketModel.Address, ticketModel.Contact, ticketModel.Remark, ticketModel.workOrderTypeID, 0);
                                    }

                                }

                                // The technician entry is written only when no earlier step
                                // returned text; that includes the case where there was no ticket
                                // model.
                                if (strReturn == "")
                                {
                                    strReturn = baseObj.InsertTechnicianEntry(edittextInspectRatio.Text, editTextTestedRatio.Text, edittextInspectSyrup.Text, editTextTestedSyrup.Text, edittextInspectSyrupAge.Text, editTextTestedSyrupAge.Text, editTextTemprature.Text, editTextpressure.Text, editTextGasVolume.Text, editTextInSpec.Text, editTextTested.Text, strWater, strDEgree, strSensory, strChlorine, strAlkalinity, btnAPPearances.Text, editTextWeightage.Text, editTextRemark.Text, editTextLat.Text, editTextLong.Text, editTextNewCompressor.Text, editTextOldCompressor.Text);
                                }

                                // Success reveals the image buttons and sets clickCount to 4, so
                                // later Saves on this screen skip the attempt check.
                                if (strReturn == "")
                                {
                                    alert = new AlertDialog.Builder(this);
                                    alert.SetTitle("Info");
                                    alert.SetMessage("Entry Save");
                                    alert.SetCancelable(false);
                                    alert.SetPositiveButton("OK", (o, v) =>
                                    {
                                        btnImage.Visibility = ViewStates.Visible;
                                        btnImage.Enabled = true;
                                        btnImage1.Visibility = ViewStates.Visible;
                                        btnImage1.Enabled = true;
                                        btnImage2.Visibility = ViewStates.Visible;
                                        btnImage2.Enabled = true;
                                        btnImage3.Visibility = ViewStates.Visible;
                                        btnImage3.Enabled = true;
                                        btnImage4.Visibility = ViewStates.Visible;
                                        btnImage4.Enabled = true;
                                        clickCount = 4;
                                        btnGPS.Enabled = true;
                                        database.Global.isMobile = true;
                                        isMobileLocal = true;
                                    });
                                    alert.Create().Show();
                                }
                                else
                                {
                                    alert = new AlertDialog.Builder(this);
                                    alert.SetTitle("Info");
                                    alert.SetMessage(strReturn);
                                    alert.SetCancelable(false);
                                    alert.SetPositiveButton("OK", (s, d) =>
                                    {
                                        clickCount = 4;
                                        btnGPS.Enabled = true;
                                        database.Global.isMobile = true;
                                        isMobileLocal = true;
                                    });
                                    alert.Create().Show();
                                }
                            });
                            // Cancel also sets the attempt counter to 4 and restores mobile mode,
                            // so the next Save asks for confirmation without a new location check.
                            alert.SetNegativeButton("CANCEL", (a, g) =>
                            {
                                clickCount = 4;
                                btnGPS.Enabled = true;
                                database.Global.isMobile = true;
                                isMobileLocal = true;
                            });
                            alert.Create().Show();
                        }
                        else
                        {
                            Toast.MakeText(this, "location not capture please try minimum 4 times your current attempt time is '" + clickCount + "'",ToastLength.Long).Show();
                        }
                    }
                    else
                    {
                        // The non-mobile gate opens on a latitude, or on a stored attempt count of
                        // at least 4. For example, latitude "0" with Count 3 shows the toast with
                        // '3'.
                        if ((editTextLat.Text != "0") || count >= 4)
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle("Info");
                            alert.SetMessage("Are you sure to save entry !");
                            alert.SetCancelable(false);
                            alert.SetPositiveButton("OK", (a, id) =>
                            {
                                if (editTextWeightage.Text == "")
                                {
                                    editTextWeightage.Text = "0";
                                }
                                string strReturn = baseObj.InsertTechnicianEntryNonMobile(edittextInspectRatio.Text, editTextTestedRatio.Text, edittextInspectSyrup.Text, editTextTestedSyrup.Text, edittextInspectSyrupAge.Text, editTextTestedSyrupAge.Text, editTextTemprature.Text, editTextpressure.Text, editTextGasVolume.Text, editTextInSpec.Text, editTextTested.Text, strWater, strDEgree, strSensory, strChlorine, strAlkalinity, btnAPPearances.Text, editTextWeightage.Text, editTextRemark.Text, editTextLat.Text, editTextLong.Text, editTextNewCompressor.Text, editTextOldCompressor.Text);
                                // updateTicketMaster runs whatever InsertTechnicianEntryNonMobile
                                // returned; only the message shown afterward depends on that
                                // result.
                                baseObj.updateTicketMaster();
                                if (strReturn == "")
                                {
                                    alert = new AlertDialog.Builder(this);
                                    alert.SetTitle("Info");
                                    alert.SetMessage("Entry Save");
                                    alert.SetCancelable(false);
                                    alert.SetPositiveButton("OK", (o, v) =>
                                    {
                                        btnImage.Visibility = ViewStates.Visible;
                                        btnImage.Enabled = true;
                                        btnImage1.Visibility = ViewStates.Visible;
                                        btnImage1.Enabled = true;
                                        btnImage2.Visibility = ViewStates.Visible;
                                        btnImage2.Enabled = true;
                                        btnImage3.Visibility = ViewStates.Visible;
                                        btnImage3.Enabled = true;
                                        btnImage4.Visibility = ViewStates.Visible;
                                        btnImage4.Enabled = true;
                                    });
                                    alert.Create().Show();
                                }
                                else
                                {
                                    alert = new AlertDialog.Builder(this);
                                    alert.SetTitle("Info");
                                    alert.SetMessage(strReturn);
                                    alert.SetCancelable(false);
                                    alert.SetPositiveButton("OK", (s, d) =>
                                    {
                                    });
                                    alert.Create().Show();
                                }
                            });
                            alert.SetNegativeButton("CANCEL", (a, e) =>
                            {
                            });
                            alert.Create().Show();
                        }
                        else
                        {
                            Toast.MakeText(this, "location not capture please try minimum 4 times your current attempt time is '" + count + "'",ToastLength.Long).Show();
                        }
                    }
                };

                GetCursorViewPart();

                editTextpressure.AfterTextChanged += editTextpressure_AfterTextChanged;
                editTextGasVolume.AfterTextChanged += editTextGasVolume_AfterTextChanged;
                editTextInSpec.AfterTextChanged += editTextInSpec_AfterTextChanged;
                editTextTested.AfterTextChanged += editTextTested_AfterTextChanged;

                editTextTemprature.AfterTextChanged += editTextTemprature_AfterTextChanged;


                edittextInspectRatio.AfterTextChanged += edittextInspectRatio_AfterTextChanged;
                editTextTestedRatio.AfterTextChanged += editTextTestedRatio_AfterTextChanged;
                edittextInspectSyrup.AfterTextChanged += edittextInspectSyrup_AfterTextChanged;
                editTextTestedSyrup.AfterTextChanged += editTextTestedSyrup_AfterTextChanged;
                edittextInspectSyrupAge.AfterTextChanged += edittextInspectSyrupAge_AfterTextChanged;
                editTextTestedSyrupAge.AfterTextChanged += editTextTestedSyrupAge_AfterTextChanged;

            }
            catch (SQLException exp)
            {
                AlertDialog.Builder err = new AlertDialog.Builder(this);
                err.SetMessage(exp.ToString());
                err.SetPositiveButton("OK", (a, e) =>
                {
                });
                err.Create().Show();
            }
            catch (Exception ex)
            {
                AlertDialog.Builder err = new AlertDialog.Builder(this);
                err.SetMessage(ex.ToString());
                err.SetPositiveButton("OK", (a, e) =>
                {
                });
                err.Create().Show();
            }
        }
        /// <summary>
        /// Every stored image row ends its TicketId with the two-digit slot code, so a row ending
        /// in "03" turns btnImage2 green; slots without a row keep their background.
        /// </summary>
        private void setButtonColor()
        {
            ICursor cursordata = baseObj.fetchTicketImages();
            if (cursordata != null && cursordata.Count > 0)
            {
                cursordata.MoveToFirst();
                do
                {
                    string str = cursordata.GetString(cursordata.GetColumnIndexOrThrow("TicketId"));
                    // A TicketId shorter than two characters makes Substring throw, and the
                    // exception goes to the caller; in OnCreate, the silent catch around the load
                    // receives it.
                    var strImageValue = str.Substring(str.Length - 2);
                    if (strImageValue =="01")
                    {
                        btnImage.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    if (strImageValue == "02")
                    {
                        btnImage1.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    if (strImageValue == "03")
                    {
                        btnImage2.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    if (strImageValue == "04")
                    {
                        btnImage3.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    if (strImageValue == "05")
                    {
                        btnImage4.SetBackgroundColor(Android.Graphics.Color.Green);
                    }

                   
                } while (cursordata.MoveToNext());
            }
            cursordata.Close();
        }
       
        /// <summary>
        /// Writes the current form through the same insert as a mobile Save and ignores its return
        /// text, so a failed write still lets the image screen open; an empty weight is first set
        /// to "0".
        /// </summary>
        private void saveTechnicianEntryOnImage()
        {
            if (editTextWeightage.Text == "")
            {
                editTextWeightage.Text = "0";
            }
            baseObj.InsertTechnicianEntry(edittextInspectRatio.Text, editTextTestedRatio.Text, edittextInspectSyrup.Text, editTextTestedSyrup.Text, edittextInspectSyrupAge.Text, editTextTestedSyrupAge.Text, editTextTemprature.Text, editTextpressure.Text, editTextGasVolume.Text, editTextInSpec.Text, editTextTested.Text, strWater, strDEgree, strSensory, strChlorine, strAlkalinity, btnAPPearances.Text, editTextWeightage.Text, editTextRemark.Text, editTextLat.Text, editTextLong.Text, editTextNewCompressor.Text, editTextOldCompressor.Text);
        }
        /// <summary>
        /// The tapped row's hidden accessory code identifies the part to delete; the list is
        /// rebound only when deleteAccessoryPart returns an empty string.
        /// </summary>
        private void lstPartDetail_Clicked(object sender, AdapterView.ItemClickEventArgs e)
        {

            TextView txtviewAccessoryCode = e.View.FindViewById<TextView>(Resource.Id.ACCESSORY_item_AccessoryCode);
            TextView txtviewPartName = e.View.FindViewById<TextView>(Resource.Id.ACCESSORY_item_PartName);
            AlertDialog.Builder Builder = new AlertDialog.Builder(this);
            Builder.SetTitle("Info");
            Builder.SetMessage("Are you want to delete Part Name - " + txtviewPartName.Text);
            Builder.SetPositiveButton("OK", (a, v) =>
            {
                String strReturn = baseObj.deleteAccessoryPart(txtviewAccessoryCode.Text);
                if (strReturn == "")
                {
                    GetCursorViewPart();
                }
            });
            Builder.SetNegativeButton("CANCEL", (a, v) =>
            {
            });
            Builder.Create().Show();
        }

        /// <summary>
        /// The picked row's name becomes the button text, and its code becomes strPartCode, which
        /// the part entry OK handler inserts.
        /// </summary>
        private void lstPartName_Clicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            TextView txtviewAccessoryCode = e.View.FindViewById<TextView>(Resource.Id.PARTLIST_item_AccessoryCode);
            TextView txtviewPartName = e.View.FindViewById<TextView>(Resource.Id.PARTLIST_item_PartName);

            btnPartName.Text = txtviewPartName.Text;
            strPartCode = txtviewAccessoryCode.Text;
            alertView.Dismiss();
        }

        /// <summary>
        /// The search view is inflated fresh for each opening, and the dialog is kept in alertView
        /// so the list click can close it; any failure leaves no dialog and no message.
        /// </summary>
        private void btnPartName_OnClick(object sender, EventArgs eventArgs)
        {
           
            try
            {
                updatePartView = LayoutInflater.Inflate(Resource.Layout.ticketpartslist, null);
                edittextSearchName = updatePartView.FindViewById<EditText>(Resource.Id.PARTLIST_edittext_SearchPartName);
                lstPartName = updatePartView.FindViewById<ListView>(Resource.Id.PARTLIST_listview_PartName);
                edittextSearchName.AfterTextChanged += edittextSearchName_AfterTextChanged;
                lstPartName.ItemClick += lstPartName_Clicked;

                GetCursorViewPartName();
                AlertDialog.Builder Builder = new AlertDialog.Builder(this);
                alertView = Builder.Create();
                alertView.SetView(updatePartView);
                alertView.Show();
            } 
            catch 
            {
            }
        }


        /// <summary>
        /// Marked async but contains no await, so it runs to completion on the UI thread; non-empty
        /// text filters parts through FetchPartName, while empty text rebinds the full list.
        /// </summary>
        private async void edittextSearchName_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (edittextSearchName.Text.Length > 0)
            {
                ICursor cursordata = baseObj.FetchPartName(edittextSearchName.Text);
                if (cursordata != null)
                {
                    try
                    {
                        cursordata.MoveToFirst();
                        // from and to are matched by position: the ACCESSORYNAME column goes to
                        // the part name view and ACCESSORYCODE to the hidden code view read by
                        // lstPartName_Clicked.
                        string[] from = new string[] { "ACCESSORYNAME", "ACCESSORYCODE" };
                        int[] to = new int[] { Resource.Id.PARTLIST_item_PartName, Resource.Id.PARTLIST_item_AccessoryCode };
                        flval1 = this.Resources.Configuration.ScreenHeightDp;
                        if (flval1 >= database.Global.flval)
                        {
                            SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketpartslistitem, cursordata, from, to);
                            lstPartName.Adapter = Adapter;
                        }
                        else
                        {
                            SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketpartslistitem, cursordata, from, to);
                            lstPartName.Adapter = Adapter;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            else
            {
                GetCursorViewPartName();
            }
        }

        /// <summary>
        /// Filters the appearance list by the typed text using the non-mobile query; clearing the
        /// box goes through GetCursorView, which picks the mobile query in mobile mode.
        /// </summary>
        private async void edittextApperanceName_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (inputApperance.Text.Length > 0)
            {
                ICursor cursordata = baseObj.fetchApperanceMaster(inputApperance.Text);
                if (cursordata != null)
                {
                    try
                    {
                        cursordata.MoveToFirst();
                        string[] from = new string[] { "TicketId", "APPEARANCECODE", "APPEARANCENAME", "Status" };
                        int[] to = new int[] { Resource.Id.APPERANCE_item_AccessoryCode, Resource.Id.APPERANCE_item_TechinicanCode, Resource.Id.APPERANCE_item_TechinicanName, Resource.Id.appearance_item_Status };
                        flval1 = this.Resources.Configuration.ScreenHeightDp;
                        if (flval1 >= database.Global.flval)
                        {
                            SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketapperanceentryitem, cursordata, from, to);
                            lstApperance.Adapter = Adapter;
                        }
                        else
                        {
                            SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketapperanceentryitem, cursordata, from, to);
                            lstApperance.Adapter = Adapter;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            else
            {
                GetCursorView();
            }

        }


        /// <summary>
        /// Each reading box accepts whole numbers from 0 to 10: "7" stays, while "11" is cleared
        /// with a toast. Setting Text to "" raises this handler again, and the length check stops
        /// that second pass. Text that is not a whole number makes Convert.ToInt32 throw.
        /// </summary>
        private async void edittextInspectRatio_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (edittextInspectRatio.Text.Length > 0)
            {
                if (Convert.ToInt32(edittextInspectRatio.Text) < 0 || Convert.ToInt32(edittextInspectRatio.Text) > 10)
                {
                    edittextInspectRatio.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.",ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// Same 0 to 10 whole-number rule for the tested ratio.
        /// </summary>
        private async void editTextTestedRatio_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (editTextTestedRatio.Text.Length > 0)
            {
                if (Convert.ToInt32(editTextTestedRatio.Text) < 0 || Convert.ToInt32(editTextTestedRatio.Text) > 10)
                {
                    editTextTestedRatio.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.",ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// Same 0 to 10 rule for the inspected syrup value.
        /// </summary>
        private async void edittextInspectSyrup_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (edittextInspectSyrup.Text.Length > 0)
            {
                if (Convert.ToInt32(edittextInspectSyrup.Text) < 0 || Convert.ToInt32(edittextInspectSyrup.Text) > 10)
                {
                    edittextInspectSyrup.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.",ToastLength.Long).Show();
                }
            }
        }
        /// <summary>
        /// Same 0 to 10 rule for the tested syrup value.
        /// </summary>
        private async void editTextTestedSyrup_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (editTextTestedSyrup.Text.Length > 0)
            {
                if (Convert.ToInt32(editTextTestedSyrup.Text) < 0 || Convert.ToInt32(editTextTestedSyrup.Text) > 10)
                {
                    editTextTestedSyrup.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.", ToastLength.Long).Show();
                }
            }
        }
        /// <summary>
        /// Same 0 to 10 rule for the inspected syrup age.
        /// </summary>
        private async void edittextInspectSyrupAge_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (edittextInspectSyrupAge.Text.Length > 0)
            {
                if (Convert.ToInt32(edittextInspectSyrupAge.Text) < 0 || Convert.ToInt32(edittextInspectSyrupAge.Text) > 10)
                {
                    edittextInspectSyrupAge.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.",ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// Same 0 to 10 rule for the tested syrup age.
        /// </summary>
        private async void editTextTestedSyrupAge_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (editTextTestedSyrupAge.Text.Length > 0)
            {
                if (Convert.ToInt32(editTextTestedSyrupAge.Text) < 0 || Convert.ToInt32(editTextTestedSyrupAge.Text) > 10)
                {
                    editTextTestedSyrupAge.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.",ToastLength.Long).Show();
                }
            }
        }
        /// <summary>
        /// Temperature accepts 2 to 60, judged after every keystroke. For example, "5" stays, and
        /// adding "0" gives "50", which also stays; "7" stays, but "70" is cleared.
        /// </summary>
        private async void editTextTemprature_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (editTextTemprature.Text.Length > 0)
            {
                if (Convert.ToInt32(editTextTemprature.Text) < 2 || Convert.ToInt32(editTextTemprature.Text) > 60)
                {
                    // "-1" is also let through unchanged; it is the same value that loading shows
                    // as a blank box.
                    if (editTextTemprature.Text != "-1" && editTextTemprature.Text != "1") // "1" may still become 10 to 19
                    {
                        editTextTemprature.Text = "";
                        Toast.MakeText(this, "please input between 2 To 60.", ToastLength.Long).Show();
                    }
                }
            }
        }

        /// <summary>
        /// Pressure accepts whole numbers from 0 to 100; "100" stays and "101" is cleared.
        /// </summary>
        private async void editTextpressure_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (editTextpressure.Text.Length > 0)
            {
                if (Convert.ToInt32(editTextpressure.Text) < 0 || Convert.ToInt32(editTextpressure.Text) > 100)
                {
                    editTextpressure.Text = "";
                    Toast.MakeText(this, "please input between 0 To 100.",ToastLength.Long).Show();
                }
            }
        }
        private async void editTextGasVolume_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            // Gas volume is parsed as a decimal, and a lone "." is skipped because it cannot be
            // converted yet. For example, "2.5" stays, while "12" is cleared.
            if (editTextGasVolume.Text.Length > 0 && editTextGasVolume.Text != ".")
            {
                if (Convert.ToDecimal(editTextGasVolume.Text) < 0m || Convert.ToDecimal(editTextGasVolume.Text) > 10)
                {
                    editTextGasVolume.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.",ToastLength.Long).Show();
                }
            }
        }
        /// <summary>
        /// Same 0 to 10 whole-number rule for the purity in-spec value.
        /// </summary>
        private async void editTextInSpec_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (editTextInSpec.Text.Length > 0)
            {
                if (Convert.ToInt32(editTextInSpec.Text) < 0 || Convert.ToInt32(editTextInSpec.Text) > 10)
                {
                    editTextInSpec.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.",ToastLength.Long).Show();
                }
            }
        }
        /// <summary>
        /// Same 0 to 10 rule for the purity tested value.
        /// </summary>
        private async void editTextTested_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {
            if (editTextTested.Text.Length > 0)
            {
                if (Convert.ToInt32(editTextTested.Text) < 0 || Convert.ToInt32(editTextTested.Text) > 10)
                {
                    editTextTested.Text = "";
                    Toast.MakeText(this, "please input between 0 To 10.",ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// In mobile mode, a press only counts attempts; outside mobile mode, it tries to fill the
        /// latitude and longitude from _currentLocation. The empty catch hides geocoder failures.
        /// </summary>
        private async void btnGPS_OnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                if (database.Global.isMobile)
                {
                    // Presses 1, 2 and 3 raise the count; the fourth makes it 4 and disables the
                    // button, which then satisfies the mobile Save gate.
                    if (clickCount != 4)
                    {
                        clickCount = clickCount + 1;
                        if (clickCount == 4)
                        {
                            btnGPS.Enabled = false;
                        }
                    }
                    
                }
                else
                {
                    btnGPS.Enabled = true;
                    if (editTextLat.Text == "0")
                    {

                        // updateTicketStatusCount runs on every press while the latitude is "0",
                        // before checking whether a location exists, so presses that find no
                        // location also reach it.
                        baseObj.updateTicketStatusCount();

                        if (_currentLocation == null)
                        {
                            strAddress = "Can't determine the current address."; // no Location found.
                            Toast.MakeText(this, strAddress, ToastLength.Long).Show();
                            return;
                        }
                        Geocoder geocoder = new Geocoder(this.ApplicationContext, Java.Util.Locale.Default);
                        var addresses = await geocoder.GetFromLocationAsync(_currentLocation.Latitude, _currentLocation.Longitude, 10);
                        // Only the presence of at least one geocoder result matters; the address
                        // itself is not read, and the boxes receive the raw coordinates of
                        // _currentLocation.
                        if (addresses.FirstOrDefault() != null)
                        {
                            string latitude = _currentLocation.Latitude.ToString();
                            string longitude = _currentLocation.Longitude.ToString();
                            editTextLat.Text = latitude;
                            editTextLong.Text = longitude;
                            strLat = latitude;
                            strLong = longitude;
                        }
                        else
                        {
                            strAddress = "Unable to determine the address.";
                            Toast.MakeText(this, strAddress, ToastLength.Long).Show();
                        }
                    }
                    else
                    {
                        // Once a latitude is present, further presses only show this toast and
                        // leave the coordinates as they are.
                        Toast.MakeText(this, "Address already determine.", ToastLength.Long).Show();
                    }
                   
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// When appearance details exist, the button shows the first row's Appernace text followed
        /// by " Selected" (for example "X Selected"), and the weight box takes that row's Weight;
        /// any error is ignored.
        /// </summary>
        private void UpdateApperance()
        {
            try
            {
                if (baseObj != null && baseObj.fetchApperanceDetail() is ICursor cursordata)
                {
                    if (cursordata != null && cursordata.Count > 0)
                    {
                        cursordata.MoveToFirst();
                        btnAPPearances.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Appernace")) + " Selected";
                        editTextWeightage.Text = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Weight"));
                    }
                    cursordata.Close();
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Fills the parallel arrays from fetchYesNoNew and binds one adapter showing arName to all
        /// five spinners; with no rows, the arrays and spinners stay empty, and any exception is
        /// ignored.
        /// </summary>
        private void fillYesNO()
        {
            try
            {
                ICursor cursordata = baseObj.fetchYesNoNew();
                int i = 0;
                if (cursordata != null && cursordata.Count > 0)
                {
                    arName = new string[cursordata.Count];
                    arCode = new string[cursordata.Count];
                    cursordata.MoveToFirst();

                    do
                    {
                        arName[i] = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Name"));
                        arCode[i] = cursordata.GetString(cursordata.GetColumnIndexOrThrow("Code"));
                        i++;
                    } while (cursordata.MoveToNext());
                    // A single adapter is shared, so the five spinners list the same names in the
                    // same order, and a position means the same arCode entry for each of them.
                    var adapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, arName);
                    adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                    spinnerWater.Adapter = adapter;
                    spinnerDegree.Adapter = adapter;
                    spinnerSensory.Adapter = adapter;
                    spinnerChlorine.Adapter = adapter;
                    spinnerAlkalinity.Adapter = adapter;

                    cursordata.Close();
                    
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The selected position indexes arCode, so the stored value is the row's code, not the
        /// displayed name.
        /// </summary>
        public void spinnerWater_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            strWater = arCode[e.Position].ToString();
           
        }

        public void spinnerDegree_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            strDEgree = arCode[e.Position].ToString();

        }

        public void spinnerSensory_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            strSensory = arCode[e.Position].ToString();

        }

        public void spinnerChlorine_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            strChlorine = arCode[e.Position].ToString();

        }

        public void spinnerAlkalinity_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            strAlkalinity = arCode[e.Position].ToString();

        }

        /// <summary>
        /// The code is read from the view mapped to APPEARANCECODE (the TechinicanCode id), and the
        /// status from the Status view; after UpdateApperanceStatus, the list is rebound so the new
        /// status shows.
        /// </summary>
        private void lstApperance_Clicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            TextView txtviewApperanceCode = e.View.FindViewById<TextView>(Resource.Id.APPERANCE_item_TechinicanCode);
            TextView txtStatus = e.View.FindViewById<TextView>(Resource.Id.appearance_item_Status);
            baseObj.UpdateApperanceStatus(txtviewApperanceCode.Text, txtStatus.Text);
            GetCursorView();
        }

        /// <summary>
        /// Builds parallel name and code arrays from the unfiltered part list and binds the names
        /// to spPartName; no rows leaves the arrays and spinner untouched.
        /// </summary>
        private void fillPartName()
        {
            ICursor cursordata = baseObj.FetchPartName("");
            int i = 0;
            if (cursordata != null && cursordata.Count > 0)
            {
                arPartName = new string[cursordata.Count];
                arPartCode = new string[cursordata.Count];
                cursordata.MoveToFirst();

                do
                {
                    arPartName[i] = cursordata.GetString(cursordata.GetColumnIndexOrThrow("ACCESSORYNAME"));
                    arPartCode[i] = cursordata.GetString(cursordata.GetColumnIndexOrThrow("ACCESSORYCODE"));
                    i++;
                } while (cursordata.MoveToNext());
                var adapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, arPartName);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spPartName.Adapter = adapter;

                cursordata.Close();

            }
        }

        /// <summary>
        /// Takes the part code at the same position as the selected name, since both arrays come
        /// from one cursor pass.
        /// </summary>
        public void spPartName_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            strPartCode = arPartCode[e.Position].ToString();
        }

        /// <summary>
        /// Stored codes are turned into display names first: "2" becomes "Pass", then the items are
        /// searched for that name. With items None, Fail and Pass this returns 2. An unmatched
        /// value returns 0, the first item.
        /// </summary>
        private int getIndex(Spinner spinner, string myString)
        {
            if (myString == "0")
            {
                myString = "None";
            }
            else if (myString == "1")
            {
                myString = "Fail";
            }
            else if (myString == "2")
            {
                myString = "Pass";
            }
            int index = 0;

            // Setting i to spinner.Count ends the loop after the first match, so duplicate names
            // resolve to the earliest position.
            for (int i = 0; i < spinner.Count; i++)
            {
                if (spinner.GetItemAtPosition(i).ToString().Equals(myString))
                {
                    index = i;
                    i = spinner.Count;
                }
            }
            return index;
        }
        
        /// <summary>
        /// In mobile mode, the list is filtered by the equipment group code in the shared globals;
        /// otherwise an empty filter loads all appearances. It is called when the dialog opens,
        /// after each status toggle and when the search box is cleared.
        /// </summary>
        private void GetCursorView()
        {
            ICursor cursordata;
            if (database.Global.isMobile)
            {
                cursordata = baseObj.fetchApperanceMasterMobile(database.Global.EQUIPMENTGROUPCODE_MOBILE);
            }
            else
            {
                cursordata = baseObj.fetchApperanceMaster("");
            }
            
            if (cursordata != null)
            {
                try
                {
                    cursordata.MoveToFirst();
                    // Matched by position: TicketId goes to the AccessoryCode view, APPEARANCECODE
                    // to TechinicanCode, APPEARANCENAME to TechinicanName, and Status to the
                    // status view that lstApperance_Clicked reads.
                    string[] from = new string[] { "TicketId", "APPEARANCECODE", "APPEARANCENAME", "Status" };
                    int[] to = new int[] { Resource.Id.APPERANCE_item_AccessoryCode, Resource.Id.APPERANCE_item_TechinicanCode, Resource.Id.APPERANCE_item_TechinicanName, Resource.Id.appearance_item_Status };
                    flval1 = this.Resources.Configuration.ScreenHeightDp;
                    if (flval1 >= database.Global.flval)
                    {
                        SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketapperanceentryitem, cursordata, from, to);
                        lstApperance.Adapter = Adapter;
                    }
                    else
                    {
                        SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketapperanceentryitem, cursordata, from, to);
                        lstApperance.Adapter = Adapter;
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Binds the full part list to the search dialog's list; it needs lstPartName, which
        /// btnPartName_OnClick assigns before calling it.
        /// </summary>
        private void GetCursorViewPartName()
        {
            if (baseObj != null)
            {
                ICursor cursordata = baseObj.FetchPartName("");
                if (cursordata != null)
                {
                    try
                    {
                        cursordata.MoveToFirst();
                        string[] from = new string[] { "ACCESSORYNAME", "ACCESSORYCODE" };
                        int[] to = new int[] { Resource.Id.PARTLIST_item_PartName, Resource.Id.PARTLIST_item_AccessoryCode };
                        flval1 = this.Resources.Configuration.ScreenHeightDp;
                        if (flval1 >= database.Global.flval)
                        {
                            SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketpartslistitem, cursordata, from, to);
                            lstPartName.Adapter = Adapter;
                        }
                        else
                        {
                            SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketpartslistitem, cursordata, from, to);
                            lstPartName.Adapter = Adapter;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Rebinds the used parts list from fetchPartEntry; it runs at the end of OnCreate and
        /// after every part insert or delete. The hidden AccessoryCode view it fills is what
        /// lstPartDetail_Clicked deletes by.
        /// </summary>
        private void GetCursorViewPart()
        {
            if (baseObj != null)
            {
                if (baseObj.fetchPartEntry() is ICursor cursordata)
                {
                    if (cursordata != null)
                    {
                        try
                        {
                            cursordata.MoveToFirst();
                            // Matched by position to the item views for ticket id, accessory code,
                            // quantity and part name.
                            string[] from = new string[] { "TicketId", "AccessoryCode", "Quantity", "ACCESSORYNAME" };
                            int[] to = new int[] { Resource.Id.ACCESSORY_item_TicketId, Resource.Id.ACCESSORY_item_AccessoryCode, Resource.Id.ACCESSORY_item_Quantity, Resource.Id.ACCESSORY_item_PartName };
                            flval1 = this.Resources.Configuration.ScreenHeightDp;
                            if (flval1 >= database.Global.flval)
                            {
                                SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketpartdetailitem, cursordata, from, to);

                                lstPartDetail.Adapter = Adapter;
                            }
                            else
                            {
                                SimpleCursorAdapter Adapter = new SimpleCursorAdapter(this, Resource.Layout.ticketpartdetailitem, cursordata, from, to);

                                lstPartDetail.Adapter = Adapter;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Back always opens the Tab screen and finishes this one, whatever screen was open before.
        /// </summary>
        public override void OnBackPressed()
        {

            Intent screen = new Intent(this, typeof(Tab));
            StartActivity(screen);
            this.Finish();
        }

        /// <summary>
        /// Same lookup as getLocation, but it only sets strLat and strLong from _currentLocation
        /// when the geocoder finds an address; it touches no view and shows no message.
        /// </summary>
        async void GetLocation()
        {
            try
            {
                if (_currentLocation == null)
                {
                    strAddress = "Can't determine the current address."; // no Location found.
                    return;
                }
                Geocoder geoCoder = new Geocoder(this.ApplicationContext, Java.Util.Locale.Default);
                Address address = (await geoCoder.GetFromLocationAsync(_currentLocation.Latitude, _currentLocation.Longitude, 10)).FirstOrDefault();

                if (address != null)
                {
                    StringBuilder deviceAddress = new StringBuilder();
                    StringBuilder deviceAddress1 = new StringBuilder();
                    deviceAddress.Append(_currentLocation.Latitude.ToString());
                    deviceAddress1.Append(_currentLocation.Longitude.ToString());
                    strLat = deviceAddress.ToString();
                    strLong = deviceAddress1.ToString();
                }
                else
                {
                    strAddress = "Unable to determine the address.";
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Picks the first enabled provider that meets fine accuracy, or an empty name when there
        /// is none, then registers for updates and reads that provider's last known location into
        /// _currentLocation. If any step throws, the empty catch leaves _currentLocation null.
        /// </summary>
        private void InitializeLocationManager()
        {
            try
            {
                _locationManager = (LocationManager)GetSystemService(LocationService);
                Criteria criteriaForLocationService = new Criteria
                {
                    Accuracy = Accuracy.Fine
                };
                IList<string> acceptableLocationProviders = _locationManager.GetProviders(criteriaForLocationService, true);

                if (acceptableLocationProviders.Any())
                {
                    strLocationProvider = acceptableLocationProviders.First();
                }
                else
                {
                    strLocationProvider = string.Empty;
                }
                // Updates are requested at most every 120000 ms (two minutes) and after at least
                // 10 metres of movement.
                _locationManager.RequestLocationUpdates(strLocationProvider, 120000, 10, this);

                if (_locationManager != null)
                {
                    _currentLocation = _locationManager.GetLastKnownLocation(strLocationProvider);
                }
                Log.Debug(LogTag, "Using " + strLocationProvider + ".");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only logs the provider name and its new availability; any logging error is swallowed.
        /// </summary>
        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
            try
            {
                Log.Debug(LogTag, "{0}, {1}", provider, status);
            }
            catch
            {
            }
        }

        public void OnProviderEnabled(string provider)
        {           
        }

        /// <summary>
        /// On resume, updates are requested for the same provider with no minimum time or distance;
        /// baseObj is recreated if it was lost. Errors, including a null location manager, are
        /// ignored.
        /// </summary>
        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                _locationManager.RequestLocationUpdates(strLocationProvider, 0l, 0f, this);
                Log.Debug(LogTag, "Listening for location updates using " + strLocationProvider + ".");
                if (baseObj == null)
                {
                    baseObj = new database();
                }
            }
            catch 
            {
                
            }
        }

        /// <summary>
        /// Removes this activity as a location listener while it is paused; OnResume registers it
        /// again.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                _locationManager.RemoveUpdates(this);
                Log.Debug(LogTag, "No longer listening for location updates.");
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// When the latitude box is "0", it calls updateTicketStatusCount, then geocodes
        /// _currentLocation and, if an address is found, fills the boxes and fields with its
        /// coordinates and turns the GPS button green. Otherwise, it copies the boxes into strLat
        /// and strLong and turns the button green at once.
        /// </summary>
        public async void getLocation() 
        {
            try
            {
                if (editTextLat.Text == "0")
                {
                    baseObj.updateTicketStatusCount();

                    if (_currentLocation == null)
                    {
                        strAddress = "Can't determine the current address."; // no Location found.
                        Toast.MakeText(this, strAddress, ToastLength.Long).Show();
                        return;
                    }
                    Geocoder geoCoder = new Geocoder(this.ApplicationContext, Java.Util.Locale.Default);

                    Address address = (await geoCoder.GetFromLocationAsync(_currentLocation.Latitude, _currentLocation.Longitude, 10)).FirstOrDefault();

                    if (address != null)
                    {
                        StringBuilder deviceAddress = new StringBuilder();
                        StringBuilder deviceAddress1 = new StringBuilder();
                        deviceAddress.Append(_currentLocation.Latitude.ToString());
                        deviceAddress1.Append(_currentLocation.Longitude.ToString());

                        editTextLat.Text = deviceAddress.ToString();
                        editTextLong.Text = deviceAddress1.ToString();

                        strLat = deviceAddress.ToString();
                        strLong = deviceAddress1.ToString();
                        btnGPS.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else
                    {
                        strAddress = "Unable to determine the address.";
                    }
                }
                else
                {
                    strLat = editTextLat.Text;
                    strLong = editTextLong.Text;
                    btnGPS.SetBackgroundColor(Android.Graphics.Color.Green);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fixes delivered here are not stored, so _currentLocation keeps the value read in
        /// InitializeLocationManager.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            
        }

        public void OnProviderDisabled(string provider)
        {
        }
        
    }
}
