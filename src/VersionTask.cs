/*
 * Runs the database config and version checks on a worker thread, then opens the userlogon screen.
 * The dialog is shown as soon as the task is built, and is dismissed on the UI thread once both
 * checks have returned.
 */
using System;



using Newtonsoft.Json;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;

using Android.Text;
using CyvoLio.Screens;
namespace CyvoLio
{
    class VersionTask : AsyncTask
	{
		private database baseObj;
		private Android.App.ProgressDialog progressDialog;
		private MainActivity ctx;
		
		public VersionTask(MainActivity ctx,database baseObj,Android.App.ProgressDialog progressDialog)
		{
			this.ctx = ctx;
			this.baseObj = baseObj;
			this.progressDialog = progressDialog;
			progressDialog.Show();
		
		}
		
		protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
		{
			baseObj.checkConfigInfo();
			baseObj.getVersionName();
			// Nothing is passed on, so OnPostExecute always receives null.
			return null;
		}
		
		protected override void OnPostExecute(Java.Lang.Object result)
		{
			base.OnPostExecute(result);
			
			
			progressDialog.Dismiss();

            Intent i = new Intent(ctx, typeof(userlogon));
            ctx.StartActivity(i);
            // Closes MainActivity once login has been started.
            ctx.Finish();
		}
	}
}
