/*
 * Lets the user photograph something for the current ticket with the camera app, then shows and
 * stores the picture. TakeAPicture names the target file from global ticket values and starts the
 * capture. OnActivityResult loads that file shrunk and saves it through the database object, but
 * only if the global base64 slot got filled. Back leads to TechnicalDetailEntry.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Widget;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;

namespace CyvoLio.Screens
{
    [Activity(Label = "Image", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class ImagePhoto : Activity
    {
        database baseObj = new database();
        Button btnClickImage;
        ImageView imageViewClicked;
        Java.IO.File _dir;
        /// <summary>
        /// Set by TakeAPicture and read in OnActivityResult, which loads whatever file the last
        /// capture started from this instance named.
        /// </summary>
        Java.IO.File _file;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ImagePhoto1);
            btnClickImage = FindViewById<Button>(Resource.Id.btnClickImage1);
            imageViewClicked = FindViewById<ImageView>(Resource.Id.imageViewClicked1);

            // Same folder and file name as dealerMain.deleteImage
            _dir = new Java.IO.File(Environment.GetExternalStoragePublicDirectory(Environment.DirectoryPictures), "DORREZOPics");
            if (!_dir.Exists())
            {
                _dir.Mkdirs();
            }
            btnClickImage.Click += TakeAPicture;
        }

        void TakeAPicture(object sender, EventArgs e)
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            // The two globals are joined with no separator: ticket "T7" and image value "3" give
            // claim_T73.jpg, so each ticket and value pair always maps to the same file.
            _file = new Java.IO.File(_dir, string.Format("claim_{0}.jpg", database.Global.strCurrentTicketNo + database.Global.strCurrentImageValue));
            // With ExtraOutput set, the camera app writes the full-size picture into this file, so
            // OnActivityResult reads the file and not the returned Intent.
            intent.PutExtra(MediaStore.ExtraOutput, Uri.FromFile(_file));
            StartActivityForResult(intent, 0);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode != Result.Ok)
            {
                return;
            }
            try
            {
                // LoadAndResizeBitmap leaves the picture's base64 in Global.strSQLDBName
                database.Global.strSQLDBName = "";
                Bitmap bitmap = _file.Path.LoadAndResizeBitmap(480, 640);
                // If the slot is still empty after the reset above, the loader produced no base64,
                // even if it returned a bitmap, so nothing is saved.
                if (bitmap == null || database.Global.strSQLDBName == "")
                {
                    Toast.MakeText(this, "Image not captured.", ToastLength.Long).Show();
                    return;
                }
                imageViewClicked.SetImageBitmap(bitmap);
                string strReturn = baseObj.InsertImage();
                // An empty string from InsertImage means success; the update runs only then, and
                // its own result replaces the message.
                if (strReturn == "")
                {
                    strReturn = baseObj.UpdateSignaturePadImage(database.Global.strSQLDBName, database.Global.strCurrentTicketNo);
                }
                Toast.MakeText(this, strReturn == "" ? "Image Saved" : strReturn, ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        public override void OnBackPressed()
        {
            Intent screen = new Intent(this, typeof(TechnicalDetailEntry));
            if (database.Global.isMobile)
            {
                // A phone-made ticket is created by now: its entry skips the location attempts (clickCount = 4)
                screen.PutExtra("TicketCreate", "1");
            }
            StartActivity(screen);
            Finish();
        }
    }
}
