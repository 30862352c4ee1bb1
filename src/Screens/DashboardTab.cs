/*
 * Shows a list of tickets from the local database, filtered by area and work-order type, with a
 * free-text ticket search and a searchable area picker. The activity only sets its layout. Its
 * nested PageFragment inflates the dashboard view, and on each resume it looks up the widgets,
 * fills the type spinner and loads the ticket list. It also wires the event handlers, but only
 * once for each inflated view. The chosen area and type are kept in static Global fields so they
 * are restored when the fragment resumes again. Picking a ticket writes its id to Global and opens
 * the Tab activity; pressing back returns to Dashboard.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Graphics;
using Android.Content.PM;
using static CyvoLio.database;
namespace CyvoLio.Screens
{
	/// <summary>
	/// Orientation is locked to portrait, and orientation changes are handled in place rather than
	/// by recreating the activity.
	/// </summary>
	[Activity(Label = "Business List", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
	public class DashboardTab : Android.Support.V4.App.FragmentActivity
	{
		/// <summary>
		/// Static, so every method here reads and overwrites the same screen-height value (in dp)
		/// before comparing it with database.Global.flval.
		/// </summary>
		public static float flval1;
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			flval1 = Resources.Configuration.ScreenHeightDp;
			// Both branches set the same layout, so the screen comes out the same whichever way
			// the comparison goes.
			if (flval1 >= database.Global.flval) {

				SetContentView (Resource.Layout.LayoutTabDashboard);

			} else {

				SetContentView (Resource.Layout.LayoutTabDashboard);
			}

		}


		/// <summary>
		/// Hides the soft keyboard for the window that pView belongs to, so pView must already be
		/// attached or its WindowToken is null.
		/// </summary>
		public static void HideKeyboard(View pView)
		{
			var imm = Application.Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
			imm.HideSoftInputFromWindow(pView.WindowToken, HideSoftInputFlags.None);
		}
		public override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
		}
		/// <summary>
		/// Opens Dashboard and finishes this activity, so back does not leave the ticket list on
		/// the stack.
		/// </summary>
		public override void OnBackPressed()
		{

			Intent i = new Intent(this, typeof(Dashboard));
			StartActivity(i);
			this.Finish();
		}
		public class PageFragment : Android.Support.V4.App.Fragment
		{
			/// <summary>
			/// Page number read from the arguments bundle; it defaults to 1 when no arguments were
			/// supplied.
			/// </summary>
			int _num;
			EditText EditPendingCall,EditSearchCase;
			EditText EditDate;
			Spinner spType;
			string[] arArea,arType;
			ListView lstTicket;
			Button btnArea;
			database baseObj = new database();
			string strArea = "";
			string strType="";
			EditText edittextSearchName;
			ListView lstAreaName;

			private Android.App.AlertDialog alertView;
			private Android.Content.Context mContext;
			/// <summary>
			/// v is the root view from OnCreateView; handlersOn remembers which root view already
			/// has handlers attached.
			/// </summary>
			private Android.Views.View v, handlersOn;

			/// <summary>
			/// The framework recreates fragments through the parameterless constructor, so the page
			/// number has to travel in Arguments rather than in a field.
			/// </summary>
			public PageFragment()
			{
			}
			public PageFragment(int num)
			{
				Bundle argss = new Bundle();
				argss.PutInt("num", num);
				this.Arguments = argss;
			}
			public override void OnCreate(Bundle savedInstanceState)
			{

				base.OnCreate(savedInstanceState);

				_num = this.Arguments != null ? Arguments.GetInt("num") : 1;

			}
			public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
											  Bundle savedInstanceState)
			{
				// The context is taken from container, so this code expects a non-null parent
				// view.
				mContext = container.Context;
				DashboardTab.flval1 = Resources.Configuration.ScreenHeightDp;
				if (DashboardTab.flval1 >= database.Global.flval) {
					v = inflater.Inflate (Resource.Layout.TotalDashboard, container, false);
				}else  {
					v = inflater.Inflate (Resource.Layout.TotalDashboard, container, false);
				}
				return v;

			}
			public override void OnResume()
			{

				base.OnResume();

				try
				{
					// Views are looked up on every resume because v can be a new inflation after
					// the view is recreated.
					EditPendingCall = v.FindViewById<EditText>(Resource.Id.editPendingCall);
					EditSearchCase = v.FindViewById<EditText>(Resource.Id.editsearchcase);
					EditDate= v.FindViewById<EditText>(Resource.Id.editDate);
					btnArea = v.FindViewById<Button>(Resource.Id.btnArea);
					spType= v.FindViewById<Spinner>(Resource.Id.spType);
					lstTicket = v.FindViewById<ListView> (Resource.Id.lstTicket);

					EditPendingCall.Enabled = false;

					// The type spinner is filled before the saved position is applied, so
					// SetSelection has items to index into.
					filSpinnerType();

					// Global.COUNT of 0 means no filter has been chosen yet in this process, so
					// the list loads with "Select" and an empty type. Later resumes reuse the
					// saved values; for example, a saved area X and type position 2 put X on the
					// button and select item 2.
					if (Global.COUNT == 0) {
						btnArea.Text= "Select";
						strArea = "Select";
						GetCursorViewArea (strArea,strType);
						Global.COUNT++;
					} else {
						btnArea.Text= Global.AREA;
						spType.SetSelection (Global.INTTYPE);
						GetCursorViewArea (Global.AREA,Global.TYPE);
						strArea = Global.AREA;
						strType = Global.TYPE;
					}

					// This runs after GetCursorViewArea, so on resume the box shows
					// fetchTicketCount's value instead of the filtered row count.
					string strCount = (baseObj.fetchTicketCount ()); 
					EditPendingCall.Text = strCount;
					// Handlers are added only once per view; without this check, each resume would
					// stack duplicate handlers on the same widgets.
					if (handlersOn == v) return;
					handlersOn = v;
					spType.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs> (spType_ItemSelected);
					EditSearchCase.AfterTextChanged += EditSearchCase_AfterTextChanged;
					lstTicket.ItemClick += lstTicket_Clicked;
					// Each click inflates a new dialog view and points edittextSearchName and
					// lstAreaName at it, so the handlers below always see the dialog that is
					// currently open.
					btnArea.Click += delegate(object sender, EventArgs e) {
						try {
							var promptsView1 = Activity.LayoutInflater.Inflate (Resource.Layout.SearchListView, null);

							edittextSearchName = promptsView1.FindViewById<EditText> (Resource.Id.edittextSearchName);
							lstAreaName = promptsView1.FindViewById<ListView> (Resource.Id.listSearchName);
							TextView tvClose = promptsView1.FindViewById<TextView> (Resource.Id.textView5);
							promptsView1.FindViewById<TextView> (Resource.Id.textView4).Text = "Area";
							edittextSearchName.Hint = "Search Area...";
							tvClose.Text = "Please select area list.";

							edittextSearchName.AfterTextChanged += edittextSearchName_AfterTextChanged;
							lstAreaName.ItemClick += lstAreaName_Clicked;


							filSpinnerArea ();

							// The dialog is stored in alertView so that lstAreaName_Clicked can
							// dismiss it after a pick.
							AlertDialog.Builder alert = new AlertDialog.Builder (v.Context);
							alertView = alert.Create ();
							alertView.SetView (promptsView1);
							alertView.Show ();
						} catch {
						}
					};
				} catch (Exception ex) {

					// Any failure while setting up the screen is shown to the user as a long
					// toast.
					Toast.MakeText (v.Context, ex.Message, ToastLength.Long).Show ();
				}

			}
			/// <summary>
			/// Non-empty text rebinds the area list to the matching rows from fetchAreasearch;
			/// cleared text reloads the full area list.
			/// </summary>
			async void edittextSearchName_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
			{
				if (edittextSearchName.Text.Length > 0) {
					Android.Database.ICursor valueCursor = baseObj.fetchAreasearch (edittextSearchName.Text);
					if (valueCursor != null) {
						try {
							valueCursor.MoveToFirst ();
							string[] from = new string[] {
								"AREA","AREA"
							};

							// Fields on the UI to which we map
							int[] to = new int[] { Resource.Id.tvArea,Resource.Id.altArea };


							// The old adapter's cursor is closed before a new adapter takes over,
							// so only one cursor stays open for this list.
							if (lstAreaName.Adapter != null) ((SimpleCursorAdapter)lstAreaName.Adapter).Cursor.Close ();
							DashboardTab.flval1 = Resources.Configuration.ScreenHeightDp;
							if (DashboardTab.flval1 >= database.Global.flval) {
								var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView, valueCursor, from, to);

								lstAreaName.Adapter = adapter;


							} else {
								var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView, valueCursor, from, to);

								lstAreaName.Adapter = adapter;
							}

						} catch (Exception e) {

						}
					}
				} else {
					filSpinnerArea ();
				}
			}
			/// <summary>
			/// Stores the picked area in the field, on the button and in Global.AREA, then reloads
			/// the tickets with the current type.
			/// </summary>
			void lstAreaName_Clicked (object sender, AdapterView.ItemClickEventArgs e)
			{
				// altArea is bound to the AREA column, so it holds the area name for the tapped
				// row.
				TextView txtArea = e.View.FindViewById<TextView>(Resource.Id.altArea);
				strArea = txtArea.Text;
				btnArea.Text = txtArea.Text;
				Global.AREA = strArea;
				alertView.Dismiss ();
				GetCursorViewArea (strArea,strType);
			}
			/// <summary>
			/// Searches tickets within the current area and type filter; clearing the text brings
			/// back the plain filtered list.
			/// </summary>
			async void EditSearchCase_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
			{
				if (EditSearchCase.Text.Length > 0) {
					Android.Database.ICursor valueCursor = baseObj.fetchTicketMastersearchNew(EditSearchCase.Text, strArea,strType);
					if (valueCursor != null) {
						try {
							valueCursor.MoveToFirst ();
							string[] from = new string[] {
								"TicketId","MetalTagId","OutletNameAlias", "TicketCreatedDateTime", "AREA","BARCODE"
							};


							// Fields on the UI to which we map
							int[] to = new int[] { Resource.Id.altName,Resource.Id.altMTag,Resource.Id.altAdd,Resource.Id.altDate,Resource.Id.altArea,Resource.Id.altBarcode };


							if (lstTicket.Adapter != null) ((SimpleCursorAdapter)lstTicket.Adapter).Cursor.Close ();
							DashboardTab.flval1 = Resources.Configuration.ScreenHeightDp;
							if (DashboardTab.flval1 >= database.Global.flval) {
								var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView1, valueCursor, from, to);
								lstTicket.Adapter = adapter;
							
							} else {
								var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView1, valueCursor, from, to);

								lstTicket.Adapter = adapter;
							}

						} catch (Exception e) {
						}
					}
				} else {
					GetCursorViewArea (strArea, strType);
				}
			}
			/// <summary>
			/// Fills the dialog's area list with every area; lstAreaName must already point at the
			/// dialog's list view.
			/// </summary>
			private void filSpinnerArea()
			{
				Android.Database.ICursor cs = baseObj.fetchArea();
				if (cs != null)
				{

					try
					{
						cs.MoveToFirst();
						string[] from = new string[] { "AREA", "AREA" };


						// Fields on the UI to which we map
						int[] to = new int[] { Resource.Id.tvArea,Resource.Id.altArea };

						if (lstAreaName.Adapter != null) ((SimpleCursorAdapter)lstAreaName.Adapter).Cursor.Close ();
						DashboardTab.flval1 = Resources.Configuration.ScreenHeightDp;
						if (DashboardTab.flval1 >= database.Global.flval) {
							var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView, cs, from, to);
							lstAreaName.Adapter = adapter;

						} else {
							var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView, cs, from, to);
							lstAreaName.Adapter = adapter;
						}
					}
					catch (Exception ex)
					{ }


				}
			}

			/// <summary>
			/// Copies each WorkOrderTypeId into arType in cursor order, so spinner position n
			/// matches arType[n]. With a null or empty cursor the spinner is left unchanged.
			/// </summary>
			private void filSpinnerType()
			{
				Android.Database.ICursor cs = baseObj.fetchType();
				int i = 0;
				if (cs != null && cs.Count>0)
				{
					arType = new string[cs.Count];
					cs.MoveToFirst();
					do
					{

						arType[i] = cs.GetString(cs.GetColumnIndexOrThrow("WorkOrderTypeId"));
						i++;
					} while (cs.MoveToNext());

					ArrayAdapter<string> adapter;
					adapter = new ArrayAdapter<string>(v.Context,
						Android.Resource.Layout.SimpleSpinnerItem, arType);
					adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

					spType.Adapter = adapter;

					// The cursor can be closed here because the adapter holds copied strings, not
					// the cursor itself.
					cs.Close();
				}
			}
			// Ticket List Click
			void lstTicket_Clicked (object sender, AdapterView.ItemClickEventArgs e)
			{
				// altName is bound to the TicketId column, so this reads the id of the tapped
				// ticket.
				TextView txtTicketId = e.View.FindViewById<TextView>(Resource.Id.altName);
				Intent i = new Intent (this.v.Context, typeof(Tab));
				Global.strCurrentTicketNo = Convert.ToString (txtTicketId.Text);
				// Clears the reason, metal, barcode and OTP state so that Tab starts fresh for the
				// newly selected ticket.
				Global.strPrimaryReasonCode = "";
				Global.strSecondaryReasonCode = "";
				Global.strPrimaryReasonName = "";
				Global.strSecondaryReasonName = "";
				Global.metal = "";
				Global.barcode = "";
				Global.strOTP = "";
				Global.isMobile = false;

				StartActivity (i);
				// Finishes the host activity, so returning from Tab does not come back to this
				// list.
				this.Activity.Finish ();
			}
			/// <summary>
			/// Loads every ticket with no area or type filter, using the same column-to-view
			/// mapping as the filtered list.
			/// </summary>
			private void GetCursorView()
			{
				Android.Database.ICursor valueCursor = baseObj.fetchTicketMasterNew();

				if (valueCursor != null) {
					try {
						valueCursor.MoveToFirst ();
						string[] from = new string[] {
							"TicketId","MetalTagId","OutletNameAlias", "TicketCreatedDateTime", "AREA","BarCode"
						};


						// Fields on the UI to which we map
						int[] to = new int[] { Resource.Id.altName,Resource.Id.altMTag,Resource.Id.altAdd,Resource.Id.altDate,Resource.Id.altArea,Resource.Id.altBarcode };


						if (lstTicket.Adapter != null) ((SimpleCursorAdapter)lstTicket.Adapter).Cursor.Close ();
						DashboardTab.flval1 = Resources.Configuration.ScreenHeightDp;
						if (DashboardTab.flval1 >= database.Global.flval) {
							var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView1, valueCursor, from, to);

							lstTicket.Adapter = adapter;
						} else {
							var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView1, valueCursor, from, to);

							lstTicket.Adapter = adapter;
						}

					} catch (Exception ex) {
					}
				}

			}
			/// <summary>
			/// Main list loader. The six columns map by position to the six view ids, for example
			/// TicketId to altName and BarCode to altBarcode. Any exception during binding is
			/// swallowed, which leaves the previous list in place.
			/// </summary>
			private void GetCursorViewArea(string strAreaR,string strTypeR)
			{
				Android.Database.ICursor valueCursor = baseObj.fetchTicketMasterAreaNew(strAreaR,strTypeR);
				if (valueCursor != null) {
					try {
						valueCursor.MoveToFirst ();
						string[] from = new string[] {
							"TicketId","MetalTagId","OutletNameAlias", "TicketCreatedDateTime", "AREA","BarCode"
						};


						// Fields on the UI to which we map
						int[] to = new int[] { Resource.Id.altName,Resource.Id.altMTag,Resource.Id.altAdd,Resource.Id.altDate,Resource.Id.altArea,Resource.Id.altBarcode };


						if (lstTicket.Adapter != null) ((SimpleCursorAdapter)lstTicket.Adapter).Cursor.Close ();
						DashboardTab.flval1 = Resources.Configuration.ScreenHeightDp;
						if (DashboardTab.flval1 >= database.Global.flval) {
							var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView1, valueCursor, from, to);

							lstTicket.Adapter = adapter;
							// The pending-call box shows the number of rows in the filtered
							// result.
							EditPendingCall.Text = System.Convert.ToString (valueCursor.Count);
						} else {
							var adapter = new SimpleCursorAdapter (v.Context, Resource.Layout.NoticeView1, valueCursor, from, to);

							lstTicket.Adapter = adapter;
							EditPendingCall.Text = System.Convert.ToString (valueCursor.Count);
						}

					} catch (Exception ex) {
					}
				}
			}
			/// <summary>
			/// Saves the chosen position in Global.INTAREA and reloads the tickets using the area
			/// at that position together with the current type.
			/// </summary>
			public void spArea_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
			{
				Spinner spinner = (Spinner)sender;

				strArea = arArea[e.Position];
				Global.INTAREA = e.Position;
				GetCursorViewArea(strArea,strType);
			}
			/// <summary>
			/// Saves the type and its position in Global so OnResume can restore them; the reload
			/// uses Global.AREA. For example, position 1 stores arType[1].
			/// </summary>
			public void spType_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
			{
				try {
				Spinner spinner = (Spinner)sender;

						strType = arType [e.Position];
						Global.TYPE = strType;
						Global.INTTYPE = e.Position;
						GetCursorViewArea (Global.AREA,Global.TYPE);
				} catch (Exception ex) {
				}


			}

		}

	}
}
