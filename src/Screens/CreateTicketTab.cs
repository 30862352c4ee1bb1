/*
 * Collects the details of a new service case on a form, checks them, gathers customer details in a
 * dialog and passes everything as JSON to the next screen. The fragment finds its views in
 * OnCreateView, then in OnResume loads model codes and unit data from the local database and
 * attaches its event handlers once per inflated view. The case number comes from the company area
 * prefix, a timestamp and a random digit, and is rebuilt when the form loads, when the case field
 * is tapped and when the customer dialog closes. Saving needs the main form and the dialog to pass
 * their checks in turn, after which shared values on database.Global are set, a DataModel is
 * serialized and the hosting activity finishes.
 */
using System;
using System.Linq;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Util;
using Android.Support.V4.App;
using Android.Views;
using Android.OS;
using Android.Runtime;
using Android.Content.PM;
using System.Collections.Generic;
using Android.Database;
using Android.Text;
using Newtonsoft.Json;

namespace CyvoLio.Screens
{
	/// <summary>
	/// The activity is locked to portrait and handles orientation changes itself, so it is not
	/// recreated on rotation; its own OnCreate only calls the base.
	/// </summary>
	[Activity (Label = "", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]			

	public class CreateTicketTab : FragmentActivity
	{
		public static float flval1;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState); 

		}
		/// <summary>
		/// Holds all the form logic; it also serves as the date-set listener for the warranty
		/// picker and the dismiss listener for the customer dialog.
		/// </summary>
		public class PageFragment : Android.Support.V4.App.Fragment, DatePickerDialog.IOnDateSetListener, IDialogInterfaceOnDismissListener
		{
			/// <summary>
			/// Page number read from the arguments bundle, with 1 when no arguments exist.
			/// </summary>
			int _num;
			database  baseObj=new database();
			string  caseNo ="";
			string  ModelNumber = "";
			TextView edittextCaseNo;
			EditText editTextAssetID;
			EditText editTextModelDescription;
			EditText edittextEquipmentGroupCode;
			EditText editTextEquipmentName;
			EditText edittextAssetStatus;
			TextView editTextWarrantyExpiryDate;
			EditText editTextBarCode, edittextChangeInBarCode, editTextMetalTagNumber, EditTextChangeInMetalTag, EditTextSupplierSerialNumber;
			EditText  EditTextUnitCode, EditTextUnitName, EditTextRemark;
			string expiryDate= "";
			EditText editTextName, edittextCity, editTextAddress;
			EditText edittextServiceLocation, editTextContact;
			Button btnSave;
			AutoCompleteTextView AutoCompleteModelCode;
			string workOrderTypeID = "";
			Spinner spinnerWorkOrderType;
			public static float flval1;
			private static string[] workOrderTypeArray = new string[] {"FIELD REPAIR","FIELD PM","FIELD SANITISATION","SHOP REPAIR","EQUIPMENT CHECK","SHOP REFURBISHMENT","FIELD REFURBISHMENT"};
			public PageFragment ()
			{
			}

			/// <summary>
			/// Storing the number in the Arguments bundle rather than a field lets Android restore
			/// it when the fragment is rebuilt through the empty constructor.
			/// </summary>
			public PageFragment (int num)
			{
				Bundle args = new Bundle ();
				args.PutInt ("num", num);
				Arguments = args;
			}



			/// <summary>
			/// Resets database.Global.isMobile to false, so a fresh form builds its own case number
			/// instead of reusing a ticket number from an earlier save.
			/// </summary>
			public override void OnCreate (Bundle savedInstanceState)
			{
				base.OnCreate (savedInstanceState);
				_num = Arguments != null ? Arguments.GetInt ("num") : 1;
				database.Global.sendTODO = true;
				database.Global.isMobile = false;
			}

			/// <summary>
			/// Keeps the selected spinner text itself (for example "FIELD PM") as workOrderTypeID,
			/// not a numeric key.
			/// </summary>
			public void spinnerworkOrderTypeID_ItemSelected(object sender, Spinner.ItemSelectedEventArgs e)
			{
				Spinner spinner = (Spinner)sender;
				workOrderTypeID = spinner.GetItemAtPosition (e.Position).ToString();

			}
			
			/// <summary>
			/// Reloads the model list and unit data on every resume, but adds the click and text
			/// handlers only once per view.
			/// </summary>
			public override void OnResume ()
			{
				base.OnResume ();
				filSpinnerModel ();
				setUnitData ();
				// handlersOn starts null and is set to the current view v, so later resumes on the
				// same view return here and do not stack a second copy of every handler.
				if (handlersOn == v) return;
				handlersOn = v;
				spinnerWorkOrderType.ItemSelected += new EventHandler<Spinner.ItemSelectedEventArgs> (spinnerworkOrderTypeID_ItemSelected);
				AutoCompleteModelCode.ItemClick += (sender, e) => {
					var modelCode = (sender as AutoCompleteTextView).Text;
					ModelNumber = modelCode;
					setData (modelCode);
				};		
				// Emptying the model code clears the description, group code and equipment name
				// that setData filled from the database, so stale values cannot be saved with no
				// model.
				AutoCompleteModelCode.TextChanged += (sender, e) => {
					
					if((sender as AutoCompleteTextView).Text.Length==0){
						editTextEquipmentName.Enabled=false;
						editTextModelDescription.Text="";
						edittextEquipmentGroupCode.Text="";
						editTextModelDescription.Enabled=false;
						edittextEquipmentGroupCode.Enabled=false;
						editTextEquipmentName.Text="";
							
					}

				};	

				// Saving runs validation first; only a valid form opens the customer details
				// dialog, which is built fresh on each click.
				btnSave.Click += (sender, e) => {

					if(validation()){
						View v1 = Activity.LayoutInflater.Inflate(Resource.Layout.AddTicketCustomerDetails, null);
						EditText edittextCustCaseNo=v1.FindViewById<EditText>(Resource.Id.edittextCustCaseNo);
						edittextCustCaseNo.Enabled=false;
						editTextName=v1.FindViewById<EditText>(Resource.Id.editTextName);
						edittextCity=v1.FindViewById<EditText>(Resource.Id.edittextCity);
						editTextAddress=v1.FindViewById<EditText>(Resource.Id.editTextAddress);
						edittextServiceLocation=v1.FindViewById<EditText>(Resource.Id.edittextServiceLocation);
						editTextContact=v1.FindViewById<EditText>(Resource.Id.editTextContact);
						Button  nextButton=v1.FindViewById<Button>(Resource.Id.nextButton);
						Button  btnSave=v1.FindViewById<Button>(Resource.Id.btnSave);
						edittextCustCaseNo.Text=edittextCaseNo.Text;
						AlertDialog.Builder builder = new AlertDialog.Builder (v.Context);
						builder.SetOnDismissListener(this);
						builder.SetView(v1);
						AlertDialog customerDialog = null;
						// This is the dialog's own save button, which hides the form's btnSave
						// field inside this block; its checks run in order and stop at the first
						// empty field.
						btnSave.Click += (sender1, ee) => {
							if(edittextCustCaseNo.Text.Length==0){
								Toast.MakeText (v.Context, "Please fill Case NO.", ToastLength.Short).Show ();
							}else
							if(editTextName.Text.Length==0){
								Toast.MakeText (v.Context, "Please fill Name.", ToastLength.Short).Show ();

							}else
							if(edittextCity.Text.Length==0){
								Toast.MakeText (v.Context, "Please fill City.", ToastLength.Short).Show ();
							}else
							if(editTextAddress.Text.Length==0){
								Toast.MakeText (v.Context, "Please fill Address.", ToastLength.Short).Show ();
							}	else
							if(editTextContact.Text.Length==0){
								Toast.MakeText (v.Context, "Please fill Contact.", ToastLength.Short).Show ();
							}else
							if(editTextContact.Text.Length!=10){
								Toast.MakeText (v.Context, "Please fill valid contact number.", ToastLength.Short).Show ();
							}
							else{
								// isMobile true plus strCurrentTicketNo let OnDismiss and
								// setUnitData show this same case number instead of building a new
								// one; the reason code and name globals are cleared for the new
								// ticket.
								database.Global.isMobile=true;
								database.Global.strCurrentTicketNo=edittextCaseNo.Text;
								database.Global.EQUIPMENTGROUPCODE_MOBILE=edittextEquipmentGroupCode.Text;
								database.Global.strPrimaryReasonCode="";
								database.Global.strSecondaryReasonCode="";
								database.Global.strPrimaryReasonName="";
								database.Global.strSecondaryReasonName="";
								// Dismissing fires OnDismiss before setDataModel runs, and
								// setDataModel reads the dialog fields assigned to the fragment's
								// editTextName, edittextCity, editTextAddress and editTextContact
								// above.
								customerDialog.Dismiss ();
								setDataModel ();
							}
						};
						// customerDialog is assigned after the save handler is created, but that
						// handler can only run once the dialog is shown, so it is set by then.
						customerDialog = builder.Create();
						customerDialog.Show();
					}
				};	
				editTextWarrantyExpiryDate.Click += (sender, e) => {
					OnClickDateEditText();
				};	
				AutoCompleteModelCode.Click += (sender, e) => {
					filSpinnerModel ();
					AutoCompleteModelCode.ShowDropDown ();
				};
				// Tapping the case field builds a new case number and then disables the case and
				// asset fields.
				edittextCaseNo.Click += (sender, e) => {
					Random r = new Random();
					int n1 = r.Next(0, 10);
					DateTime dateTime = System.DateTime.Now;
					// The format is day, month, minute, second and milliseconds, with no year or
					// hour; on 5 March at 14:07:09.123 it gives "05030709123".
					string timeStamp = dateTime.ToString("ddMMmmssfff");
					string o=""; 
					// Area "1000" adds "IN", "2100" "NP" and "9200" "SL"; any other area leaves
					// the prefix empty, so with area "1000" and random digit 4 the example above
					// becomes "INCase-M050307091234".
					switch (database.Global.DATAAREAID)
					{
					case "1000":  o = "IN"; break;
					case "2100":  o = "NP"; break;
					case "9200":  o = "SL"; break;

					} 
					caseNo = o +"Case-M"+timeStamp+n1;
					edittextCaseNo.Text=caseNo;
					edittextCaseNo.Enabled=false;
					editTextAssetID.Enabled=false;
				};

				}
			/// <summary>
			/// Validates the change-in-barcode field: the first letter must be A or V in either
			/// case and the rest must be digits, so "V1234" stays while "B12" or "V12a" is cleared.
			/// </summary>
			public void checkTextCHangeInBarcode (EditText barcode)
			{ 
				try {
					if (barcode.Text.Length > 0) {
						if (barcode.Text [0] == 'v' || barcode.Text [0] == 'a' || barcode.Text [0] == 'V' || barcode.Text [0] == 'A') {
							// Setting Text here fires AfterTextChanged again; the empty text fails
							// the length check above, which ends the cycle.
							if (barcode.Text.Length > 1 && TextUtils.IsDigitsOnly (barcode.Text.Substring (1, barcode.Text.Length - 1)) != true) {
								barcode.Text = "";
								Toast.MakeText (v.Context, "Please enter numeric character after first letter.", ToastLength.Short).Show ();			
							} else if (barcode.Text.Length > 1) {
								// When digit-only text still cannot be converted to a decimal, the
								// last character is dropped and the cursor placed at the new end.
								try {
									Convert.ToDecimal (barcode.Text.Substring (1, barcode.Text.Length - 1));
								} catch (Exception) {
									int temp = barcode.Text.Length;
									temp = temp - 1;
									barcode.Text = barcode.Text.Substring (0, temp);
									barcode.SetSelection (temp);
									Toast.MakeText (v.Context, "Please Input numeric character.", ToastLength.Short).Show ();
								}
							}
						} else {
							barcode.Text = "";
							Toast.MakeText (v.Context, "first charecter has to start with A or V", ToastLength.Short).Show ();
						}
					}
				} catch (Exception e) {
					Toast.MakeText (v.Context, e.Message, ToastLength.Short).Show ();		

				}		

			}		
			/// <summary>
			/// Makes the same first-letter and digits check as checkTextCHangeInBarcode and is
			/// wired to the main barcode field.
			/// </summary>
			public void checkText (EditText barcode)
			{ 
				try {
					if (barcode.Text.Length > 0) {
						if (barcode.Text [0] == 'v' || barcode.Text [0] == 'a' || barcode.Text [0] == 'V' || barcode.Text [0] == 'A') {
							if (barcode.Text.Length > 1 && TextUtils.IsDigitsOnly (barcode.Text.Substring (1, barcode.Text.Length - 1)) != true) {
								barcode.Text = "";
								Toast.MakeText (v.Context, "Please enter numeric character after first letter.", ToastLength.Short).Show ();			
							} else if (barcode.Text.Length > 1) {
								try {
									Convert.ToDecimal (barcode.Text.Substring (1, barcode.Text.Length - 1));
								} catch (Exception) {
									int temp = editTextBarCode.Text.Length;
									temp = temp - 1;
									barcode.Text = barcode.Text.Substring (0, temp);
									barcode.SetSelection (temp);
									Toast.MakeText (v.Context, "Please Input numeric character.", ToastLength.Short).Show ();
								}
							}
						} else {
							barcode.Text = "";
							Toast.MakeText (v.Context, "first charecter has to start with A or V", ToastLength.Short).Show ();
						}
					}
				} catch (Exception e) {
					Toast.MakeText (v.Context, e.Message, ToastLength.Short).Show ();		
				}		
			}		

			/// <summary>
			/// v is the inflated form root that every Toast and dialog uses as its context;
			/// handlersOn records the view whose handlers OnResume has already attached.
			/// </summary>
			View v, handlersOn;
			/// <summary>
			/// Stores the screen height in dp in the static flval1, stamps the creation time, finds
			/// every field and sets up the work order spinner and barcode checks.
			/// </summary>
			public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
			{
				flval1 = Resources.Configuration.ScreenHeightDp;
				if (flval1 >= database.Global.flval) {
					v = inflater.Inflate (Resource.Layout.CreateWorkOrder, container, false);
				} else {
					v = inflater.Inflate (Resource.Layout.CreateWorkOrder, container, false);
				}


				// The creation time is taken in UTC as "yyyy-MM-dd HH:mm:ss", for example
				// "2024-03-05 08:37:09", each time the view is built.
				database.Global.TicketCreatedDateTime=System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

				try{
					edittextCaseNo=v.FindViewById<TextView>(Resource.Id.edittextCaseNo);
					editTextAssetID=v.FindViewById<EditText>(Resource.Id.editTextAssetID);
					editTextModelDescription=v.FindViewById<EditText>(Resource.Id.editTextModelDescription);
					edittextEquipmentGroupCode=v.FindViewById<EditText>(Resource.Id.edittextEquipmentGroupCode);
					editTextEquipmentName=v.FindViewById<EditText>(Resource.Id.editTextEquipmentName);
					edittextAssetStatus=v.FindViewById<EditText>(Resource.Id.edittextAssetStatus);
					editTextWarrantyExpiryDate=v.FindViewById<TextView>(Resource.Id.editTextWarrantyExpiryDate);
					editTextBarCode=v.FindViewById<EditText>(Resource.Id.editTextBarCode);
					edittextChangeInBarCode=v.FindViewById<EditText>(Resource.Id.edittextChangeInBarCode);
					editTextMetalTagNumber=v.FindViewById<EditText>(Resource.Id.editTextMetalTagNumber);
					EditTextChangeInMetalTag=v.FindViewById<EditText>(Resource.Id.EditTextChangeInMetalTag);
					EditTextSupplierSerialNumber=v.FindViewById<EditText>(Resource.Id.EditTextSupplierSerialNumber);
					EditTextUnitCode=v.FindViewById<EditText>(Resource.Id.EditTextUnitCode);
					EditTextUnitName=v.FindViewById<EditText>(Resource.Id.EditTextUnitName);
					EditTextRemark=v.FindViewById<EditText>(Resource.Id.EditTextRemark);
					btnSave=v.FindViewById<Button>(Resource.Id.btnSave);
					AutoCompleteModelCode=v.FindViewById<AutoCompleteTextView>(Resource.Id.AutoCompleteModelCode);
					spinnerWorkOrderType=v.FindViewById<Spinner>(Resource.Id.spinnerWorkOrderType);
					// The spinner lists the seven fixed workOrderTypeArray labels, and the chosen
					// label is what ends up in workOrderTypeID.
					var  spinnerArrayAdapter = new ArrayAdapter<string> (v.Context, Android.Resource.Layout.SimpleSpinnerItem, workOrderTypeArray);
					spinnerArrayAdapter.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
					spinnerWorkOrderType.Adapter = spinnerArrayAdapter;
					spinnerWorkOrderType.ItemSelected += new EventHandler<Spinner.ItemSelectedEventArgs> (spinnerworkOrderTypeID_ItemSelected);
					// Each edit checks the barcode and then copies whatever text is left into
					// database.Global.barcode, so a cleared field stores an empty string.
					editTextBarCode.AfterTextChanged += (sender, e) => {
						checkText (editTextBarCode);
						database.Global.barcode=editTextBarCode.Text.ToString();
					};	
					edittextChangeInBarCode.AfterTextChanged += (sender, e) => {
						checkTextCHangeInBarcode(edittextChangeInBarCode);
					};	
				}catch(Exception){}
				return v;
			}
		
			/// <summary>
			/// Returns the first position whose item text equals myString, or 0 when none matches;
			/// setting i to Count ends the loop after the first hit.
			/// </summary>
			int getIndex(Spinner spinner, string myString)
			{
				int index = 0;

				for (int i=0;i<spinner.Count;i++){
					if (spinner.GetItemAtPosition(i).ToString().Equals(myString)){
						index = i;
						i=spinner.Count;
					}
				}
				return index;
			}
			void OnClickDateEditText()
			{ 
				DateTime today = DateTime.Now;
				// DatePickerDialog months run 0 to 11, so the current month is passed minus one.
				DatePickerDialog dialog = new DatePickerDialog(v.Context,this,today.Year,today.Month - 1,today.Day);
				dialog.Show();
			}
			/// <summary>
			/// Adds one back to the zero-based month: picking 9 November gives month 10 and the
			/// text "yyyy-11-09" with the picked year; the same string is kept in expiryDate.
			/// </summary>
			public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth) 
			{
				TextView editTextExpiryDate=v.FindViewById<TextView>(Resource.Id.editTextWarrantyExpiryDate);
				editTextExpiryDate.Text=new DateTime(year, month + 1, dayOfMonth).ToString("yyyy-MM-dd");
				expiryDate=new DateTime(year, month + 1, dayOfMonth).ToString("yyyy-MM-dd");
			}		

			/// <summary>
			/// Copies the form and dialog fields into a DataModel; it must run after the customer
			/// dialog has set editTextName and the other customer fields.
			/// </summary>
			void setDataModel()
			{
				DataModel model = new DataModel ();
				model.textCaseNo=edittextCaseNo.Text;
				model.ModelNumberData=ModelNumber;
				model.ModelDescription=editTextModelDescription.Text;
				model.EquipmentGroupCode=edittextEquipmentGroupCode.Text;
				model.EquipmentName=editTextEquipmentName.Text;
				model.BarCode=editTextBarCode.Text;
				model.ChangeInBarCode=edittextChangeInBarCode.Text;
				model.MetalTagNumber=editTextMetalTagNumber.Text;
				model.ChangeInMetalTag=EditTextChangeInMetalTag.Text;
				model.SupplierSerialNumber=EditTextSupplierSerialNumber.Text;
				model.UnitCode=EditTextUnitCode.Text;
				model.Name=editTextName.Text;
				model.City=edittextCity.Text;
				model.Address=editTextAddress.Text;
				model.Contact=editTextContact.Text;
				model.Remark=EditTextRemark.Text;
				model.workOrderTypeID = workOrderTypeID;
				database.Global.metal=editTextMetalTagNumber.Text;
				// The JSON is passed in the "Model" extra, keyed by the DataModel property names.
				string jsonData = JsonConvert.SerializeObject(model);
				Intent i = new Intent (v.Context, typeof(TechnicalDetailEntry));
				i.PutExtra ("Model",jsonData);
				StartActivity (i);
				// Finishing the activity removes this form from the back stack, so going back from
				// TechnicalDetailEntry does not return to it.
				Activity.Finish ();

			}

			/// <summary>
			/// Checks fields in a fixed order and shows a Toast for the first problem only;
			/// Supplier serial number and the warranty date are never checked.
			/// </summary>
			bool validation()
			{
				if (edittextCaseNo.Text == "") {
					Toast.MakeText (v.Context, "Please fill case no.", ToastLength.Short).Show ();
					return false;
				} 
				else if (editTextModelDescription.Text == "") {
					Toast.MakeText (v.Context, "Please fill model description.", ToastLength.Short).Show ();
					return false;
				} else if (edittextEquipmentGroupCode.Text == "") {
					Toast.MakeText (v.Context, "Please fill equipment group code.", ToastLength.Short).Show ();
					return false;
				} else if (editTextEquipmentName.Text == "") {
					Toast.MakeText (v.Context, "Please fill equipment Name.", ToastLength.Short).Show ();
					return false;
				} else if(editTextBarCode.Text.Length>0&&editTextBarCode.Text.Length!=9){
					Toast.MakeText (v.Context, "Please enter valid barcode", ToastLength.Short).Show ();
					return false;
				} else if(edittextChangeInBarCode.Text.Length>0&&edittextChangeInBarCode.Text.Length!=9){
					Toast.MakeText (v.Context, "Please enter valid change in barcode", ToastLength.Short).Show ();
					return false;
				} else if (editTextMetalTagNumber.Text == "") {
					Toast.MakeText (v.Context, "Please fill metal tag number.", ToastLength.Short).Show ();
					return false;
				}
				else if (EditTextUnitCode.Text == "") {
					Toast.MakeText (v.Context, "Please fill unit code.", ToastLength.Short).Show ();
					return false;
				} else if (EditTextUnitName.Text == "") {
					Toast.MakeText (v.Context, "Please fill unit name.", ToastLength.Short).Show ();
					return false;
				} else if (EditTextRemark.Text == "") {
					Toast.MakeText (v.Context, "Please fill Remark.", ToastLength.Short).Show ();
					return false;
				} else if (workOrderTypeID == "") {
					Toast.MakeText (v.Context, "Please fill Work Order Type.", ToastLength.Short).Show ();
					return false;
				}
				else
					return true;
			}
			/// <summary>
			/// Looks up the chosen model code and fills and locks the name, group code and
			/// description fields from the first matching row.
			/// </summary>
			void setData(string value)
			{

				ICursor curModel = null;
				if (baseObj == null || (curModel = baseObj.fetchModelData(value)) == null)
				{
				}
				else{
					if (curModel != null)
					{
						// A new cursor sits before its first row, so MoveToNext moves onto the
						// first match.
						curModel.MoveToNext();

						String ModelName=curModel.GetString(curModel.GetColumnIndexOrThrow("MODELNAME"));
						String EQUIPMENTGROUPCODE=curModel.GetString(curModel.GetColumnIndexOrThrow("EQUIPMENTGROUPCODE"));
						String EQUIPMENTNAME=curModel.GetString(curModel.GetColumnIndexOrThrow("EQUIPMENTNAME"));
						editTextEquipmentName.Text=EQUIPMENTNAME;
						editTextEquipmentName.Enabled=false;
						editTextModelDescription.Text=ModelName;
						edittextEquipmentGroupCode.Text=EQUIPMENTGROUPCODE;
						editTextModelDescription.Enabled=false;
						edittextEquipmentGroupCode.Enabled=false;					
						curModel.Close();
					}
				}
			}
			/// <summary>
			/// Keeps the complete list in AllItems and the current filter result in MatchItems;
			/// Count, GetItem and GetView all read MatchItems, so the drop-down shows only the
			/// filtered entries.
			/// </summary>
			public class AutoAdapter : ArrayAdapter , IFilterable
			{
				LayoutInflater inflater;
				Filter filter;
				public string[] AllItems;
				public string[] MatchItems;
				public AutoAdapter(Activity context, int txtViewResourceId,string[] items)  : base(context, txtViewResourceId, items)
				{
					inflater = context.LayoutInflater;
					filter=new SuggestionsFilter(this);
					AllItems = items;
					MatchItems = items;
				}
				//GET ITEM COUNT
				public override int Count {
					get { return MatchItems.Length; }
				}
				public override Java.Lang.Object GetItem (int position) {
					return new Java.Lang.String(MatchItems[position]);
				}

				//Fill drop down view contents
				public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
				{
					View view = convertView;
					if (view == null){
						view = inflater.Inflate(Android.Resource.Layout.SimpleSpinnerItem, null);
					}
					view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = MatchItems[position];
					return view;
				}

				public override Filter Filter
				{
					get
					{
						return filter;
					}
				}

				/// <summary>
				/// Filtering runs in two steps: PerformFiltering stores the matching codes in
				/// matches, and PublishResults then moves them into the adapter.
				/// </summary>
				class SuggestionsFilter : Filter
				{
					AutoAdapter adapter;
					string[] matches;

					public SuggestionsFilter(AutoAdapter adapter)
					{
						this.adapter = adapter;
					}

					protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
					{
						FilterResults results = new FilterResults();
						if (constraint != null)
						{
							// The typed text is upper-cased and matched as a case-sensitive
							// substring, so typing "ab" finds "XAB1" but not "xab1".
							var searchFor = constraint.ToString().ToUpper();
							Console.WriteLine("searchFor:"+searchFor);
							var suggestions = new List<string>();
							foreach (var suggestion in adapter.AllItems.Where(i => i.Contains(searchFor)))
							{
								suggestions.Add(suggestion);
							}
							matches = suggestions.ToArray();
							Console.WriteLine("resultCount:"+suggestions.Count);
							Java.Lang.Object[] nsuggestions = new Java.Lang.Object[suggestions.Count];
							for (int i = 0; i < suggestions.Count; i++)
							{
								nsuggestions[i] = new Java.Lang.String(suggestions[i]);
							}
							results.Values = nsuggestions;
							results.Count = suggestions.Count;
						}
						return results;
					}

					/// <summary>
					/// A null constraint leaves MatchItems as it was; the adapter is refreshed
					/// either way.
					/// </summary>
					protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
					{
						if (constraint != null)
							adapter.MatchItems = matches;
						adapter.NotifyDataSetChanged();        
					}
				}
			}

			/// <summary>
			/// Fills and locks the unit code and name from the first unit row for the current user,
			/// then sets the case number.
			/// </summary>
			void setUnitData()
			{

				ICursor curUnitMaster = baseObj.fetchUnitMaster(database.Global.struserCode);
				if (curUnitMaster != null && curUnitMaster.Count>0)
				{
					curUnitMaster.MoveToFirst();
					String UNITCODE=curUnitMaster.GetString(curUnitMaster.GetColumnIndexOrThrow("UNITCODE"));
					String UNITNAME=curUnitMaster.GetString(curUnitMaster.GetColumnIndexOrThrow("UNITNAME"));
					EditTextUnitCode.Text=UNITCODE;
					EditTextUnitName.Text=UNITNAME;
					EditTextUnitCode.Enabled=false;
					EditTextUnitName.Enabled=false;					
				}
				if (curUnitMaster != null)
					curUnitMaster.Close();
				Random r = new Random();
				int n1 = r.Next(0, 10);
				DateTime dateTime = System.DateTime.Now;
				string timeStamp = dateTime.ToString("ddMMmmssfff");
				string o=""; 
				switch (database.Global.DATAAREAID)
				{
				case "1000":  o = "IN"; break;
				case "2100":  o = "NP"; break;
				case "9200":  o = "SL"; break;

				} 
				caseNo = o +"Case-M"+timeStamp+n1;
				// After a customer dialog save, isMobile is true and the stored ticket number is
				// shown again; otherwise the newly built caseNo is shown.
				if (database.Global.isMobile == true) {
					edittextCaseNo.Text = database.Global.strCurrentTicketNo;
				} else {
					edittextCaseNo.Text = caseNo;
				}
				edittextCaseNo.Enabled=false;
				editTextAssetID.Enabled=false;
			}
			/// <summary>
			/// Loads every MODELCODE into arModelCode and gives the autocomplete a new AutoAdapter;
			/// with no rows the old adapter stays.
			/// </summary>
			void filSpinnerModel()
			{
				ICursor cur1 = null;
				if (baseObj == null || (cur1 = baseObj.fetchModel()) == null)
				{
				}
				else{
					int i = 0;
					if (cur1 != null && cur1.Count > 0)
					{
						arModelCode = new String[cur1.Count];
						cur1.MoveToFirst();

						do
						{
							arModelCode[i] = cur1.GetString(cur1.GetColumnIndexOrThrow("MODELCODE"));
							i++;
						}
						while (cur1.MoveToNext());
						AutoCompleteModelCode.Adapter = new AutoAdapter (Activity, Android.Resource.Layout.SimpleSpinnerItem, arModelCode);
						// A threshold of 1 shows suggestions once one character is typed.
						AutoCompleteModelCode.Threshold = 1;
					}
					if (cur1 != null)
						cur1.Close();
				}
			}
			/// <summary>
			/// Runs each time the customer dialog closes, whether by its save button or by
			/// cancelling it; a cancel leaves isMobile false and brings a fresh case number, while
			/// a save keeps the saved one.
			/// </summary>
			public void OnDismiss(IDialogInterface dialog)
			{
				Random r = new Random();
				int n1 = r.Next(0, 10);
				DateTime dateTime = System.DateTime.Now;
				string timeStamp = dateTime.ToString("ddMMmmssfff");
				String o="";
				switch (database.Global.DATAAREAID)
				{
				case "1000":  o = "IN"; break;
				case "2100":  o = "NP"; break;
				case "9200":  o = "SL"; break;

				} 
				caseNo = o +"Case-M"+timeStamp+n1;
				if (database.Global.isMobile == true) {
					edittextCaseNo.Text = database.Global.strCurrentTicketNo;
				} else {
					edittextCaseNo.Text = caseNo;
				}
				edittextCaseNo.Enabled=false;
				editTextAssetID.Enabled=false;
			}

			/// <summary>
			/// Model codes read by filSpinnerModel, sized to the cursor's row count.
			/// </summary>
			private			string[] arModelCode;
		}

	}
	/// <summary>
	/// Carries the case data to the next screen as JSON; renaming a property changes the key it is
	/// written under.
	/// </summary>
	class DataModel
	{
		public string textCaseNo{ get; set;}
		public string ModelNumberData{ get; set;}
		public string ModelDescription{ get; set;}
		public string EquipmentGroupCode{ get; set;}
		public string EquipmentName{ get; set;}
		public string BarCode{ get; set;}
		public string ChangeInBarCode{ get; set;}

		public string MetalTagNumber{ get; set;}
		public string ChangeInMetalTag{ get; set;}
		public string SupplierSerialNumber{ get; set;}
		public string UnitCode{ get; set;}
		public string Contact{ get; set;}
		public string Address{ get; set;}
		public string City{ get; set;}
		public string Name{ get; set;}
		public string workOrderTypeID{ get; set;}
		public string Remark { get;set;}
	}
}
