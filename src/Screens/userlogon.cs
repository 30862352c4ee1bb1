/*
 * A login screen that checks the entered username and password in one of two ways, chosen by
 * database.Global.intLoginType. In single-user mode the check is made at once against credentials
 * already held in database.Global. In any other mode the check goes to baseObj.syncConfigInfo on a
 * background thread, and RegisterFinish handles the reply on the UI thread. Both successful paths
 * set database.Global.intSyncType, open dealerMain and close this activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyvoLio.Screens;
using System;
using Android.Views.InputMethods;

namespace CyvoLio.Screens
{
    [Activity (Label = "User Logon", NoHistory = true, ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class userlogon : Activity
	{
		
		/// <summary>
		/// Set in OnCreate to the screen height in dp; it is public and static, so other code can
		/// read it after this screen has been created.
		/// </summary>
		public static float flval1 = 0;

		database baseObj = new database ();
		EditText editTextUsername;
		TextView  textViewAppNameVersion,txtWindowtitle;
		ProgressDialog progressDialog;
		string result;	

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			flval1=Resources.Configuration.ScreenHeightDp;

			SetContentView (Resource.Layout.userlogon);


			textViewAppNameVersion = FindViewById<TextView> (Resource.Id.textViewAppNameVersion);
			editTextUsername = FindViewById<EditText> (Resource.Id.editTextUsername);

			textViewAppNameVersion.Text = database.Global.appNameVersion;
			// The username box is prefilled with the last logged username before any typing
			// happens.
			editTextUsername.Text = baseObj.getLastLogUsername();
			baseObj.checkConfigInfo();

			var buttonLogin = FindViewById<Button> (Resource.Id.buttonLogin);
			buttonLogin.Click += delegate 
			{
				//hide keyboard
				HideKeyboard(FindViewById<EditText> (Resource.Id.editTextUsername));
				HideKeyboard(FindViewById<EditText> (Resource.Id.editTextPassword));


				string strUser = FindViewById<EditText> (Resource.Id.editTextUsername).Text;
				string strPassword= FindViewById<EditText> (Resource.Id.editTextPassword).Text;
				// A value of 1 means the local check; any other value sends the credentials to
				// syncConfigInfo.
				if (database.Global.intLoginType == 1)
				{
                    //single user mode
					if (database.Global.intUserBlocked==1)
					{
						Toast.MakeText (BaseContext,"Your userid is Blocked", ToastLength.Long).Show ();
					}
					else
					{

						HideKeyboard(FindViewById<EditText> (Resource.Id.editTextPassword));

						// Only the username is compared case-insensitively; "Admin" matches
						// "ADMIN", but the password must match exactly.
						if (strUser.ToUpper()==database.Global.strUserId.ToUpper() && strPassword==database.Global.strUserPassword )
						{
							//single user
							//let it work offline
							database.Global.intSyncType = 0;
							//
							database.Global.userAuthenticated=true;

							//update Log
							baseObj.updateLogUserLogon();

							StartActivity(typeof(dealerMain));
							Finish();
						}
						else
						{
							Toast.MakeText (BaseContext, "Wrong username or password", ToastLength.Long).Show ();
						}

					}

				}
				else
				{
                    //multi user mode, need to validate from dms
     
					//show progress dialog
					progressDialog = new ProgressDialog(this)
					{
						Indeterminate = true
					};
					progressDialog.SetTitle("Info...");
					progressDialog.SetMessage("Validating...");
					progressDialog.SetCancelable(false);

					// The result field is cleared before the thread starts because the thread
					// writes it and the UI thread reads it later.
					result = "";
					progressDialog.Show();
					// syncConfigInfo runs off the UI thread so the screen stays responsive.
					// RunOnUiThread is needed because RegisterFinish dismisses the dialog and
					// starts an activity.
					new System.Threading.Thread(new System.Threading.ThreadStart(() =>
						{
							result = baseObj.syncConfigInfo(strUser,strPassword);
							RunOnUiThread (()=> {
								RegisterFinish(result);
									
								}
							); 
						}
					)).Start();
				}
			};

			var buttonExit = FindViewById<Button> (Resource.Id.buttonExit);
			buttonExit.Click += delegate
			{
				Finish ();
			};

			var buttonForgetPassword = FindViewById<Button> (Resource.Id.buttonForgetPassword);
			buttonForgetPassword.Click += delegate
			{
			};

			txtWindowtitle=FindViewById<TextView>(Resource.Id.textViewWindowtitle); 
			txtWindowtitle.Text = "CyvoLio Login";


		}

		public static void HideKeyboard(View pView)
		{
			InputMethodManager inputMethodManager = (InputMethodManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.InputMethodService);
			// The NotAlways flag skips hiding if the user opened the keyboard explicitly.
			inputMethodManager.HideSoftInputFromWindow (pView.WindowToken, HideSoftInputFlags.NotAlways);

		}


		void RegisterFinish(string result)
		{
			try
			{
				progressDialog.Dismiss();
				// Success requires this exact text; any other reply, including an error message,
				// is shown unchanged in the alert.
				if (result == "Login Successfull.")
				{
				
					// Set to 1 here, whereas the single-user path sets it to 0.
					database.Global.intSyncType = 1;
					StartActivity(typeof(dealerMain));
					Finish();
				}
				else
				{
					//message
					AlertDialog.Builder alert = new AlertDialog.Builder(this);
					alert.SetTitle("Info");
					alert.SetMessage(result);
					alert.SetCancelable(false);
					alert.SetPositiveButton("OK", delegate {
						return;
					});
					alert.Create().Show();

				}
			}
			catch (Exception ex)
			{
				var kk = ex.Message;
			}
		}

	}
}
