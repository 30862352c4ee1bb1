/*
 * Drives the dealer home screen: it shows the app title and user name, sends taps to the master
 * and report screens, and runs data syncs through the shared database object. OnCreate may start a
 * sync by itself, either when intSyncType is 1 or when the stored last-sync date differs from
 * today. Two image taps start download-style and upload-style syncs on demand. Each sync shows a
 * non-cancelable progress dialog and runs the database calls on a new background thread. The
 * calls' returned messages build up in the result field, which goes to syncFinish or syncFinishNew
 * on the UI thread; these dismiss the dialog and pick an alert by exact string match.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;


using static Android.Widget.SeekBar;
using Java.IO;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;
using Android.Graphics;
using Android.Util;
using System.Data.SqlClient;
using Android.Database.Sqlite;
using Android.Net;
using Android.Provider;
using Android.Database;


using System.Runtime.InteropServices;

namespace CyvoLio.Screens
{
    /// <summary>
    /// The screen is portrait only. Because ScreenSize is listed in ConfigurationChanges, a
    /// screen-size change does not recreate the activity, so OnCreate and its automatic sync checks
    /// do not run again for that change.
    /// </summary>
    [Activity(Label = "CyvoLio Application", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
                 ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize)]
    public class dealerMain : Activity
    {
        /// <summary>
        /// Screen height in dp, read in OnCreate and in the master tap handler and compared with
        /// database.Global.flval. It is static, so every instance of this activity shares it.
        /// </summary>
        public static float flval1 = 0;
        /// <summary>
        /// The one database helper that every sync step uses, both from the UI thread and from the
        /// worker threads started below.
        /// </summary>
        database baseObj = new database();

        /// <summary>
        /// Every sync reuses this field: each start puts a new dialog in it, and syncFinish or
        /// syncFinishNew dismisses whichever dialog it holds at that moment.
        /// </summary>
        private ProgressDialog progressDialog;
        TextView textViewAppNameVersion;
        /// <summary>
        /// No code in this class assigns it, so the ?. calls that would colour it green are skipped
        /// while it is null.
        /// </summary>
        Button btnSyncStatus;
        TextView txtWindowtitle;
        /// <summary>
        /// deleteImage reuses these two for the picture folder and the current file, overwriting
        /// them on every row.
        /// </summary>
        Java.IO.File _dir;
        Java.IO.File _file;
        /// <summary>
        /// The worker thread builds this message and the UI thread reads it back. It is reset to an
        /// empty string before each sync starts.
        /// </summary>
        string result = "";
        /// <summary>
        /// syncFinishNew shows this as the Unsynched Images count. ImageUploadedCount replaces it
        /// with the row count from fetchImageDelete; if that cursor is null, the earlier value
        /// stays.
        /// </summary>
        int imageCount = 48;

        /// <summary>
        /// Builds the screen, refreshes shared global state and wires the click handlers. The
        /// automatic sync checks live here, so they run each time the activity is created but not
        /// when it resumes.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            flval1 = this.Resources.Configuration.ScreenHeightDp;
            // Both branches load the same Dealer layout, so the height comparison does not change
            // which view appears.
            if (flval1 >= database.Global.flval)
            {
                SetContentView(Resource.Layout.Dealer);
            }
            else
            {
                SetContentView(Resource.Layout.Dealer);
            }

            // Keeps the display on while this activity is visible, so the screen does not dim
            // during a long sync.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            textViewAppNameVersion = FindViewById<TextView>(Resource.Id.txtAppNameVersion);
            // Shows whatever appNameVersion held from before. The value is rebuilt below from the
            // package version and set on the label again.
            textViewAppNameVersion.Text = database.Global.appNameVersion;

            txtWindowtitle = FindViewById<TextView>(Resource.Id.txtWindowtitle);
            // The title bar shows the logged-in user's name from the shared global.
            txtWindowtitle.Text = database.Global.struserName;

            // Action for appname & version for app title
            database.Global.appNameVersionValue = this.BaseContext.PackageManager.GetPackageInfo(this.BaseContext.PackageName, 0).VersionName;
            // The two intuserType branches build identical strings; only isLive chooses between
            // the Live and UAT wording. For example, with version name 2.1 in live mode the label
            // reads the Live welcome line, a newline, then (Version 2.1).
            if (database.Global.intuserType == 0)
            {
                if (database.Global.isLive)
                {
                    database.Global.appNameVersion = "Welcome to CyvoLio Live Mobile Application" + "\n" + "(Version " + database.Global.appNameVersionValue + ")";
                }
                else
                {
                    database.Global.appNameVersion = "Welcome to CyvoLio UAT Mobile Application" + "\n" + "(Version " + database.Global.appNameVersionValue + ")";
                }
            }
            else
            {
                if (database.Global.isLive)
                {
                    database.Global.appNameVersion = "Welcome to CyvoLio Live Mobile Application" + "\n" + "(Version " + database.Global.appNameVersionValue + ")";
                }
                else
                {
                    database.Global.appNameVersion = "Welcome to CyvoLio UAT Mobile Application" + "\n" + "(Version " + database.Global.appNameVersionValue + ")";
                }
            }
            textViewAppNameVersion = FindViewById<TextView>(Resource.Id.txtAppNameVersion);
            textViewAppNameVersion.Text = database.Global.appNameVersion;
            // Resets the shared COUNT, AREA and TYPE globals to 0 and Select each time this screen
            // is created.
            database.Global.COUNT = 0;
            database.Global.AREA = "Select";
            database.Global.TYPE = "Select";

            // Master tap: a user whose intUserBlocked is not 0 gets a toast, and everyone else
            // goes to MasterTab.
            FindViewById<ImageView>(Resource.Id.lnlLayMaster).Click +=
            (object sender, EventArgs e) =>
            {
                if (database.Global.intUserBlocked == 0)
                {
                    {

                        Intent NewAct;
                        flval1 = this.Resources.Configuration.ScreenHeightDp;
                        // Both branches open MasterTab, so the height check has no effect on where
                        // the tap leads.
                        if (flval1 >= database.Global.flval)
                        {
                            NewAct = new Intent(this, typeof(MasterTab));

                        }
                        else
                        {
                            NewAct = new Intent(this, typeof(MasterTab));

                        }
                        // Finish comes after StartActivity, so pressing back from MasterTab does
                        // not return to this screen.
                        StartActivity(NewAct);
                        Finish();
                    }
                }
                else
                {
                    Toast.MakeText(this.BaseContext, "Your userid is Blocked", ToastLength.Long).Show();
                }
            };

            // Automatic sync runs only for unblocked users. intSyncType 1 forces a sync now, while
            // intSyncType 0 syncs at most once per calendar day, judged by the stored last-sync
            // string.
            if (database.Global.intUserBlocked == 0)
            {
                if (database.Global.intSyncType == 1)
                {
                    //Sync
                    try
                    {
                        // check internet is connected or not
                        var connectivityManager = (ConnectivityManager)GetSystemService(Android.Content.Context.ConnectivityService);
                        // ActiveNetworkInfo is null when no network is active, so the null test
                        // must come before IsConnected. Without a connection, this forced sync is
                        // skipped with no message.
                        var activeConnection = connectivityManager.ActiveNetworkInfo;
                        if ((activeConnection != null) && activeConnection.IsConnected)
                        {
                            // An indeterminate, non-cancelable dialog that stays up until
                            // syncFinish dismisses it on the UI thread.
                            progressDialog = new ProgressDialog(this) { Indeterminate = true };
                            progressDialog.SetTitle("Sync In Progress");
                            progressDialog.SetMessage("Working...");
                            progressDialog.SetCancelable(false);
                            result = "";
                            progressDialog.Show();
                            // Network and database work runs off the UI thread while the dialog
                            // stays visible. Only the action posted through RunOnUiThread touches
                            // views.
                            var thread = new Thread(() =>
                            {
                                string strSyncId;
                                // The sync id is the user id followed by the current day, month,
                                // four-digit year, 12-hour hour, minutes and seconds. Because the
                                // hour is 12-hour, 2 AM and 2 PM give the same hour digits.
                                strSyncId = database.Global.strUserId + DateTime.Now.ToString("ddMMyyyyhhmmss");
                                // Reset for this run before any step executes.
                                database.Global.syncErrorExists = false;
                                // The steps run in a fixed order: structures, then data, then the
                                // log insert. Their returned messages are concatenated into the
                                // exact strings that syncFinish compares against.
                                result = baseObj.syncTablesStructures();
                                result += baseObj.syncTablesData(strSyncId);
                                result += baseObj.insertSyncLog();
                                // Its return value is not added to result, so it never affects
                                // which alert is shown.
                                baseObj.updateLastSyncDate();

                                // Set back to 0 on the worker only after every step, so the next
                                // creation of this screen goes through the once-a-day check
                                // instead of forcing a sync.
                                database.Global.intSyncType = 0;
                                // The posted action reads the result field when it runs, which is
                                // after all steps have appended to it.
                                RunOnUiThread(() => syncFinish(result));
                            });
                            thread.Start();
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                }

                if (database.Global.intSyncType == 0)
                {
                    // Compares against today's date in dd-MMM-yyyy form, using the current
                    // culture's month abbreviation. A stored value in another format, or from
                    // another day, triggers the sync.
                    if (database.Global.strLastSyncdate != DateTime.Now.ToString("dd-MMM-yyyy"))
                    {
                        //Sync
                        try
                        {
                            // check internet is connected or not
                            var connectivityManager = (ConnectivityManager)GetSystemService(Android.Content.Context.ConnectivityService);
                            var activeConnection = connectivityManager.ActiveNetworkInfo;
                            if ((activeConnection != null) && activeConnection.IsConnected)
                            {
                                progressDialog = new ProgressDialog(this) { Indeterminate = true };
                                progressDialog.SetTitle("Sync In Progress");
                                progressDialog.SetMessage("Working...");
                                progressDialog.SetCancelable(false);
                                result = "";
                                progressDialog.Show();
                                var thread = new Thread(() =>
                                {
                                    string strSyncId;
                                    strSyncId = database.Global.strUserId + DateTime.Now.ToString("ddMMyyyyhhmmss");
                                    database.Global.syncErrorExists = false;
                                    result = baseObj.syncTablesStructures();
                                    result += baseObj.syncTablesData(strSyncId);
                                    result += baseObj.insertSyncLog();
                                    baseObj.updateLastSyncDate();
                                    RunOnUiThread(() => syncFinish(result));
                                });
                                thread.Start();
                            }
                            else
                            {
                                // Offline, the sync is skipped but updateLastSyncDate is still
                                // called even though no data was exchanged.
                                baseObj.updateLastSyncDate();
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }


            // Manual sync with the same steps as the automatic one. When offline it shows an Info
            // alert, and it leaves intSyncType unchanged.
            FindViewById<ImageView>(Resource.Id.imgSyncM).Click +=
            (object sender, EventArgs e) =>
            {
                // A blocked user gets only a toast; neither SlowMethod nor the sync starts.
                if (database.Global.intUserBlocked == 0)
                {
                    //Sync
                    ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object o) { SlowMethod(); }));
                    // SlowMethod was queued on a pool thread just before this point. It sleeps
                    // five seconds and posts an empty action, so it affects neither the dialog nor
                    // result.
                    try
                    {
                        // check internet is connected or not
                        var connectivityManager = (ConnectivityManager)GetSystemService(Android.Content.Context.ConnectivityService);
                        var activeConnection = connectivityManager.ActiveNetworkInfo;

                        // When offline, an Info alert is shown instead of starting the worker
                        // thread.
                        if ((activeConnection != null) && activeConnection.IsConnected)
                        {

                            progressDialog = new ProgressDialog(this) { Indeterminate = true };
                            progressDialog.SetTitle("Sync In Progress");
                            progressDialog.SetMessage("Working...");
                            progressDialog.SetCancelable(false);
                            result = "";
                            progressDialog.Show();

                            var thread = new Thread(() =>
                            {
                                string strSyncId;

                                strSyncId = database.Global.strUserId + DateTime.Now.ToString("ddMMyyyyhhmmss");
                                database.Global.syncErrorExists = false;
                                result = baseObj.syncTablesStructures();
                                result += baseObj.syncTablesData(strSyncId);
                                result += baseObj.insertSyncLog();
                                baseObj.updateLastSyncDate();

                                RunOnUiThread(() => syncFinish(result));

                            });
                            thread.Start();

                        }
                        else
                        {
                            // The OK handler is empty, so the button only closes the alert.
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            alert.SetTitle("Info");
                            alert.SetMessage("Please check Internet Connection.");
                            alert.SetCancelable(false);
                            alert.SetPositiveButton("OK", (a, b) =>
                            {
                            });
                            alert.Show();
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                else
                {
                    Toast.MakeText(this.BaseContext, "Your userid is Blocked", ToastLength.Long).Show();
                }
            };

            // Sync
            FindViewById<ImageView>(Resource.Id.imgSync).Click +=
            (object sender, EventArgs e) =>
            {
                //Sync By Image Data
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object o) { SlowMethod(); }));
                // Upload sync. Unlike imgSyncM it runs regardless of intUserBlocked, and it sends
                // local data and images before the log insert.
                try
                {
                    // check internet is connected or not
                    var connectivityManager = (ConnectivityManager)GetSystemService(Android.Content.Context.ConnectivityService);
                    var activeConnection = connectivityManager.ActiveNetworkInfo;

                    if ((activeConnection != null) && activeConnection.IsConnected)
                    {

                        progressDialog = new ProgressDialog(this) { Indeterminate = true };
                        progressDialog.SetTitle("Sync In Progress");
                        progressDialog.SetMessage("Working...");
                        progressDialog.SetCancelable(false);
                        result = "";
                        progressDialog.Show();

                        var thread = new Thread(() =>
                        {
                            string strSyncId;

                            strSyncId = database.Global.strUserId + DateTime.Now.ToString("ddMMyyyyhhmmss");
                            database.Global.syncErrorExists = false;
                            result = baseObj.syncTablesStructures();
                            // Calls syncTablesDataUpload where the other sync paths call
                            // syncTablesData.
                            result += baseObj.syncTablesDataUpload(strSyncId);

                            //0 Image generation
                           result += SyncImage();

                            //1 Sign image generation
                            result += SyncImageSignaturePad();
                            // Cleanup follows both image passes and covers posted tickets, claim
                            // photos on external storage and signature images. The string
                            // deleteImage returns is not added to result.
                            baseObj.deletePostedTicket();
                            deleteImage();
                            baseObj.DeleteSignatureImage();
                           
                            // If both image passes return empty strings, result holds only the
                            // table, upload and log messages, which are what syncFinishNew's fixed
                            // strings match. Any non-empty image message makes every comparison
                            // fail and sends result to the Sync Alert branch.
                            result += baseObj.insertSyncLog();
                            baseObj.updateLastSyncDate();
                            

                            // This runs on the worker before the post, so imageCount already holds
                            // the fresh count when syncFinishNew reads it.
                            ImageUploadedCount();
                            RunOnUiThread(() => syncFinishNew(result));

                        });
                        thread.Start();

                    }
                    else
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetTitle("Info");
                        alert.SetMessage("Please check Internet Connection.");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("OK", (a, b) =>
                        {
                        });
                        alert.Show();
                    }
                   
                }
                catch (Exception ex)
                {

                }
            };

            // Reports
            FindViewById<ImageView>(Resource.Id.imgReport).Click +=
           (object sender, EventArgs e) =>
           {

               // Reports open without a blocked-user check, and this screen is finished so back
               // does not return here.
               Intent NewAct = new Intent(this, typeof(ReportMaster));
               StartActivity(NewAct);
               Finish();
           };

        }

        /// <summary>
        /// Dismisses the progress dialog and maps the concatenated sync message to an alert.
        /// Matches are exact and case-sensitive, so one extra character or an appended error sends
        /// the text to the final Sync Alert branch. Every OK handler simply returns, which closes
        /// the alert.
        /// </summary>
        void syncFinish(string result)
        {
            try
            {
                // Runs first so the dialog closes whatever the message. If progressDialog is null,
                // the exception goes to the catch below instead.
                progressDialog.Dismiss();

                // Example: if the three steps return Table Synched., Master Information Sync
                // completed. and Log inserted., their concatenation equals this literal and the
                // plain success alert appears.
                if (result == "Table Synched.Master Information Sync completed.Log inserted.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Master Information Sync completed.Log inserted.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Master Information successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }

                else if (result == "Table Synched.Order Details Sync completed.Log inserted.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Order successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Data Sync completed.Log inserted.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Data Sync completed.")
                {
                    // Only this case colours btnSyncStatus, and only when that field holds a
                    // button.
                    btnSyncStatus?.SetBackgroundColor(Android.Graphics.Color.Green);
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Master data successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Synched.Table Data Sync completed.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Synched.Master Information Sync completed.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Synched.Order Details Sync completed.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Order Details Sync completed.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }

                else
                {
                    // Anything unmatched ends here, including an empty result, and the raw text
                    // becomes the alert message.
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Alert");
                    alert.SetMessage(result);
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
            }
            catch (Exception ex)
            {
                // These are case-sensitive substring tests on the exception message. A message
                // containing both texts shows two alerts, and one containing neither shows no
                // alert at all.
                if (ex.Message.Contains("object reference not"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Error");
                    alert.SetMessage("Due to Internet connectivity Sync not completed. Sync again.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                if (ex.Message.Contains("Error"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Error");
                    alert.SetMessage("Due to Internet connectivity Sync not completed. Sync again.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();
                }
            }
        }
        /// <summary>
        /// Back is overridden without calling the base method, so it never closes the screen
        /// directly. Only OK in this dialog calls Finish; Cancel leaves the screen as it is.
        /// </summary>
        public override void OnBackPressed()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Close");
            alert.SetMessage("Want to close Application ?");
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (a, e) =>
            {
                Finish();
            });
            alert.SetNegativeButton("Cancel", (a, e) =>
            {


            });
            alert.Show();
        }

        /// <summary>
        /// Deletes the claim photo for each ticket that fetchDeleteImage returns; it is called from
        /// the upload worker thread. It returns the current strSQLDBName global rather than its own
        /// status, and only an exception outside the per-row try turns the return into a Delete
        /// Image message.
        /// </summary>
        public string deleteImage()
        {
            try
            {
                #region
                string strFileName = "";
                

                Android.Database.ICursor dr = baseObj.fetchDeleteImage();

                if (dr != null)
                {
                    if (dr.Count > 0)
                    {
                        dr.MoveToFirst();
                        do
                        {
                            // TicketId names the file: ticket 123 maps to claim_123.jpg in the
                            // DORREZOPics folder under the shared Pictures directory.
                            strFileName = dr.GetString(dr.GetColumnIndexOrThrow("TicketId"));
                            try
                            {
                                // Define new directory
                                _dir = new Java.IO.File(
                                        Android.OS.Environment.GetExternalStoragePublicDirectory(
                                            Android.OS.Environment.DirectoryPictures), "DORREZOPics");
                                // Only when the directory exists
                                if (_dir.Exists())
                                {
                                    // Delete the ticket's picture if present
                                    _file = new Java.IO.File(_dir, string.Format("claim_{0}.jpg", strFileName));
                                    if (_file.Exists())
                                    {
                                        _file.Delete();
                                    }
                                }
                            }

                            catch (Exception e)
                            {
                                // This code runs on a worker thread, so the toast is posted to the
                                // UI thread. A failure on one file does not stop the loop.
                                RunOnUiThread(() => Toast.MakeText(this, e.Message, ToastLength.Long).Show());
                            }


                        } while (dr.MoveToNext());

                    }
                    // The cursor is closed after the loop, including when it had no rows.
                    dr.Close();
                }
                // At this point strSQLDBName holds whatever the last image insert of the signature
                // pass left in it.
                return database.Global.strSQLDBName;
                #endregion
            }
            catch (Exception e)
            {
                return "Delete Image " + e.Message;
            }
        }
        /// <summary>
        /// Blocks its pool thread for five seconds and then posts an empty action to the UI thread.
        /// It reads and writes no shared state.
        /// </summary>
        private void SlowMethod()
        {
            Thread.Sleep(5000);
            RunOnUiThread(() =>
            {

            });
        }

        /// <summary>
        /// Same mapping as syncFinish, but for the upload path. Two branches also append a newline
        /// and the Unsynched Images count; for example, when three rows remain the alert ends with
        /// Unsynched Images=3.
        /// </summary>
        void syncFinishNew(string result)
        {
            try
            {
                progressDialog.Dismiss();

                if (result == "Table Synched.Master Information Sync completed.Log inserted.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Master Information Sync completed.Log inserted.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Master Information successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }

                else if (result == "Table Synched.Order Details Sync completed.Log inserted.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Order successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Data Sync completed.Log inserted.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Data Sync completed.")
                {
                    btnSyncStatus?.SetBackgroundColor(Android.Graphics.Color.Green);
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Master data successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Synched.Table Data Sync completed.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Synched.Master Information Sync completed.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Successfully synchronised.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                else if (result == "Table Synched.Order Details Sync completed.")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Successfully Done");
                    alert.SetMessage("Order Details Sync completed." + "\n" + "Unsynched Images=" + imageCount);
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }

                else
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Alert");
                    // The raw result is shown with the pending-image count appended, so even an
                    // empty result still reports the count.
                    alert.SetMessage(result + "\n" + "Unsynched Images=" + imageCount);
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("object reference not"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Error");
                    alert.SetMessage("Due to Internet connectivity Sync not completed. Sync again.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();

                }
                if (ex.Message.Contains("Error"))
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sync Error");
                    alert.SetMessage("Due to Internet connectivity Sync not completed. Sync again.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (a, e) =>
                    {
                        return;
                    });
                    alert.Show();
                }
            }
        }

        //Sync Image Data
        public Bitmap StringToBitMap(string encodedString)
        {
            try
            {
                // Decodes Base64 text into image bytes. Invalid Base64 throws and the method
                // returns null, and bytes that are not a decodable image make DecodeByteArray
                // return null as well, so callers get null in both cases.
                byte[] encodeByte = Base64.Decode(encodedString, Base64Flags.Default);
                return BitmapFactory.DecodeByteArray(encodeByte, 0, encodeByte.Length);
            }
            catch (Exception e)
            {
                e.ToString();
                return null;
            }
        }

        //Adding Image
        public string SyncImageSignaturePad()
        {
            // Signature pass: for each row from fetchImageDeleteSign it re-encodes the stored
            // image and sends it through InsertDBImageEntry. It returns the last insert's message,
            // which is empty when the last insert succeeded or when there were no rows.
            try
            {
                #region
                string strTicketId = "";
                // Cleared first so that a run with no rows returns an empty string instead of an
                // earlier value.
                database.Global.strSQLDBName = "";

               
                Android.Database.ICursor dr = baseObj.fetchImageDeleteSign();
          
                
                if (dr != null)
                {
                    if (dr.Count > 0)
                    {
                        dr.MoveToFirst();
                        do
                        {
                            strTicketId = dr.GetString(dr.GetColumnIndexOrThrow("TicketId"));
                            string strTicketNo = dr.GetString(dr.GetColumnIndexOrThrow("Ticket"));
                            try
                            {
                                // The ImageId column holds the Base64 image text, which
                                // StringToBitMap decodes.
                                string imageId = dr.GetString(dr.GetColumnIndexOrThrow("ImageId"));
                                // A null bitmap makes Compress throw. The inner catch then skips
                                // this row and leaves strSQLDBName as the previous row set it.
                                Bitmap img_val = StringToBitMap(imageId);

                                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                                // Re-encodes as JPEG at quality 10 out of 100, which gives a small
                                // byte array at the cost of image detail.
                                img_val.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 10, ms);
                                byte[] photo = ms.ToArray();

                                // The assignment records each insert's result in the global. An
                                // empty return counts as success and UpdateImageEntry marks that
                                // ticket's row; any other text leaves the row unmarked.
                                if ((database.Global.strSQLDBName = baseObj.InsertDBImageEntry(photo, strTicketId, strTicketNo)) == "")
                                {
                                    baseObj.UpdateImageEntry(strTicketId);
                                }
                                else
                                {

                                }
                            }
                            catch (Exception e)
                            {

                            }
                        } while (dr.MoveToNext());
                    }
                    dr.Close();
                }
                return database.Global.strSQLDBName;
                #endregion
            }
            catch (Exception e)
            {
                // Only failures outside the per-row try, such as the query itself, reach this
                // message.
                return "Sync SignatureImage " + e.Message;
            }
        }

        //Image upload count
        public void ImageUploadedCount()
        {
            // Counts the rows from fetchImageDelete and stores the count in imageCount, which
            // syncFinishNew labels Unsynched Images. A null cursor leaves the count unchanged.
            Android.Database.ICursor cursor_dr = baseObj.fetchImageDelete();
            if (cursor_dr != null)
            {
                imageCount = cursor_dr.Count;
                cursor_dr.Close();
            }
        }
        /// <summary>
        /// Photo pass that mirrors SyncImageSignaturePad but reads its rows from
        /// fetchImageDeleteNew. It runs first in the upload sequence and returns the last insert's
        /// message from this pass; its catch uses the same Sync SignatureImage prefix.
        /// </summary>
        public string SyncImage()
        {
            try
            {
                #region
                string strTicketId = "";
                // Reset so this pass's return does not carry over a value left from before the
                // sync.
                database.Global.strSQLDBName = "";

                Android.Database.ICursor dr = baseObj.fetchImageDeleteNew();
                if (dr != null)
                {
                    if (dr.Count > 0)
                    {
                        dr.MoveToFirst();
                        do
                        {
                            strTicketId = dr.GetString(dr.GetColumnIndexOrThrow("TicketId"));
                            string strTicketNo = dr.GetString(dr.GetColumnIndexOrThrow("Ticket"));
                            try
                            {
                                string imageId = dr.GetString(dr.GetColumnIndexOrThrow("ImageId"));
                                // Same null-bitmap rule as the signature pass: the inner catch
                                // skips any row that cannot be decoded.
                                Bitmap img_val = StringToBitMap(imageId);

                                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                                img_val.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 10, ms);
                                byte[] photo = ms.ToArray();

                                // An empty return marks the ticket through UpdateImageEntry.
                                // Because strSQLDBName is overwritten on every row, a failed
                                // insert followed by a successful one still returns empty.
                                if ((database.Global.strSQLDBName = baseObj.InsertDBImageEntry(photo, strTicketId, strTicketNo)) == "")
                                {
                                    baseObj.UpdateImageEntry(strTicketId);
                                }
                                else
                                {

                                }
                            }
                            catch (Exception e)
                            {

                            }
                        } while (dr.MoveToNext());
                    }
                    dr.Close();
                }
                return database.Global.strSQLDBName;
                #endregion
            }
            catch (Exception e)
            {
                return "Sync SignatureImage " + e.Message;
            }
        }
    }
}
