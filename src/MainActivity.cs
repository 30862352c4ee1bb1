/*
 * Gates entry to the login screen. On create it stores the installed version name and the welcome
 * banner text in shared static state. It then checks, in order, the automatic time setting, the
 * GPS provider, the local database and the network. A failed check shows a non-cancelable alert
 * whose OK button closes this screen and, for the time and GPS checks, opens the matching system
 * settings. When online, it loads config and the server version name through the database object,
 * then compares that name with the installed version to either go to login or ask for an update.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Widget;
using System;
using System.Threading.Tasks;
using System.Security.Cryptography;
using Java.Security;
using System.Security;
using Android.Locations;
using Android.Content.PM;


namespace CyvoLio
{
    [Activity(Label = "CyvoLio", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/Theme")]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Single database helper used by both the startup database check and the version lookup.
        /// </summary>
        private database baseobj = new database();
        private ProgressDialog progressDialog;

        /// <summary>
        /// Closes the progress dialog, then replaces this screen with the login screen. If
        /// dismissing throws, a toast reports no connection, but the user still goes to login
        /// because navigation comes after the try/catch.
        /// </summary>
        private void RegisterFinish(string[] result)
        {
            try
            {
                
                progressDialog.Dismiss();
            }
            catch (Exception ex)
            {
                                
                Toast.MakeText(this, "Connection not established!", ToastLength.Long).Show();

            }

            // Finish only schedules this activity to close, so StartActivity below still runs from
            // its context.
            Finish();
            
            Intent i = new Intent(this, typeof(CyvoLio.Screens.userlogon));
            StartActivity(i);
        }
           
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);

            // All startup checks run from here, so a failed check leaves the user on the Main
            // layout with an alert.
            refreshAll();

        }

        private void refreshAll()
        {
            //checking network
            ConnectivityManager cm = (ConnectivityManager)GetSystemService(ConnectivityService);
            NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
            // A null active network counts as offline. Being offline does not block login; it only
            // skips the version check.
            bool isOnline = (activeNetwork != null) && activeNetwork.IsConnected;

            // Installed version name from the package; it overwrites the default in Global and is
            // compared with the server value below.
            database.Global.appNameVersionValue = this.BaseContext.PackageManager.GetPackageInfo(this.BaseContext.PackageName, 0).VersionName;

            // isLive only changes the banner wording; the Global default of true gives the Live
            // text.
            if (database.Global.isLive)
            {
                database.Global.appNameVersion = "Welcome to CyvoLio Live Mobile Application\n" + "(Version " + database.Global.appNameVersionValue + ")";
            }
            else
            {
                database.Global.appNameVersion = "Welcome to CyvoLio UAT Mobile Application\n" + "(Version " + database.Global.appNameVersionValue + ")";
            }
            // Automatic date/time must be on (value 1) before anything else is checked; any other
            // value shows the date settings prompt.
            if (Settings.System.GetInt(this.ContentResolver, Settings.System.AutoTime)==1)
            {

                //checking GPS enabled
                LocationManager lm = (LocationManager)this.GetSystemService(Context.LocationService);
                if (lm.IsProviderEnabled(LocationManager.GpsProvider))
                {

                    // With GPS enabled but no local database, the app cannot continue, so that
                    // alert only closes it.
                    if (baseobj.checkDatabase())
                    {

                        if (isOnline)
                        {
                            // Version contains no await, so both database calls finish
                            // synchronously before it returns, and strversionname is set before
                            // the comparison below.
                            Version(this, baseobj, progressDialog);

                            // Example: installed 2.1 and server 2.1 go to login. An empty server
                            // value means no server version is known, so the installed value is
                            // stored and login follows. Server 2.0 shows the update alert.
                            if (database.Global.appNameVersionValue == database.Global.strversionname)
                            {
                                Intent i = new Intent(this, typeof(CyvoLio.Screens.userlogon));
                                StartActivity(i);
                                Finish();
                            }
                            else if (database.Global.strversionname.Equals(""))
                            {
                                database.Global.strversionname = database.Global.appNameVersionValue;
                                Intent newIntent = new Intent(this, typeof(CyvoLio.Screens.userlogon));
                                StartActivity(newIntent);
                                Finish();
                            }
                            else
                            {
                                showVersionAlert(database.Global.appNameVersionValue);
                            }

                        }
                        else
                        {
                            // An offline start skips the version check and goes straight to login.
                            Intent i = new Intent(this, typeof(CyvoLio.Screens.userlogon));
                            StartActivity(i);
                            Finish();
                        }
                    }
                    else
                    {
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                        builder.SetTitle("Message");
                        builder.SetMessage("Database not Available!");
                        builder.SetCancelable(false);
                        builder.SetPositiveButton("OK", delegate
                        {

                            Finish();


                        });

                        builder.Create().Show();
                    }
                }
                else
                {
                    showGPSDisabledAlertToUser();
                }
            }
            else
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle("Message");
                builder.SetMessage("Please Enable AutoMaticDateTime Setting then Relogin !");
                builder.SetCancelable(false);
                builder.SetPositiveButton("OK", delegate
                {
                    Finish();

                    // Closes this screen and opens the system date settings, so the checks run
                    // again only on a fresh launch.
                    StartActivity(new Intent(Android.Provider.Settings.ActionDateSettings));

                });

                builder.Create().Show();
            }


        }



        /// <summary>
        /// Non-cancelable GPS prompt. OK closes this screen and opens location settings, so the
        /// checks rerun only when the app is launched again.
        /// </summary>
        private void showGPSDisabledAlertToUser()
        {

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle("Alert");
            builder.SetMessage("GPS is disabled in your device. Please enable!");
            builder.SetCancelable(false);
            builder.SetPositiveButton("OK", delegate
            {
                Finish();
                Intent callGPSSettingIntent = new Intent(
                        global::Android.Provider.Settings.ActionLocationSourceSettings);
                StartActivity(callGPSSettingIntent);
            });


            builder.Create().Show();
        }
        /// <summary>
        /// Keeps the user out of the app until they press OK, which closes this screen and opens
        /// the store listing for this package. The version passed in is appended directly to the
        /// message text.
        /// </summary>
        public void showVersionAlert(string version)
        {
            string packagename = this.BaseContext.PackageName;
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle("Alert");
            builder.SetMessage("Please Update to the latest version" + version);
            builder.SetCancelable(false);
            builder.SetPositiveButton("OK", delegate
            {
                Finish();

                // The market scheme needs a store app to handle it. If starting it throws, the web
                // store listing for the same package id is opened instead.
                try
                {
                    Intent callMarketIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + packagename));
                    StartActivity(callMarketIntent);
                }
                catch (Exception ex)
                {
                    Intent callMarketIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + packagename));
                    StartActivity(callMarketIntent);
                }
                
            });

            builder.Create().Show();
        }
        /// <summary>
        /// Blocks the calling thread for three seconds, then posts the version lookup to the UI
        /// thread. Called on the UI thread, it would freeze the screen for that time.
        /// </summary>
        private void SlowMethod()
        {
            System.Threading.Thread.Sleep(3000);
            RunOnUiThread(() =>
            {
                baseobj.getVersionName();
            });
        }

        private async Task Version(MainActivity ctx, database baseObj, ProgressDialog progressDialog)
        {
            baseObj.checkConfigInfo();
            baseObj.getVersionName();
        }


        /// <summary>
        /// AsyncTask form of the version check. The constructor shows the dialog on the calling
        /// thread, RunInBackground makes the two database calls off the UI thread, and
        /// OnPostExecute runs on the UI thread to dismiss the dialog and navigate.
        /// </summary>
        private class VersionTaskNew : AsyncTask<string, string, string>
        {
            database baseObj;
            ProgressDialog progressDialog;
            MainActivity ctx;

            public VersionTaskNew(MainActivity ctx, database baseObj, ProgressDialog progressDialog)
            {
                this.ctx = ctx;
                this.baseObj = baseObj;
                this.progressDialog = progressDialog;
                progressDialog.Show();
            }
            protected override string RunInBackground(params string[] @params)
            {


                progressDialog.Show();
                baseObj.checkConfigInfo();
                baseObj.getVersionName();

                // The result is not used; OnPostExecute reads the outcome from Global instead.
                return null;
            }

            protected override void OnPostExecute(string result)
            {
                base.OnPostExecute(result);

                progressDialog.Dismiss();

                // Unlike refreshAll, an empty server version gets no special case here, so it
                // leads to the update alert.
                if (database.Global.appNameVersionValue == database.Global.strversionname)
                {
                    Intent i = new Intent(ctx, typeof(CyvoLio.Screens.userlogon));
                    ctx.StartActivity(i);
                    ctx.Finish();
                }
                else
                {
                    ctx.showVersionAlert(database.Global.appNameVersionValue);
                }
            }
        }
    }
}
