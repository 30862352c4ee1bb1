using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Net;
using Java.IO;
namespace CyvoLio
{
	public static class BitmapHelpers {
		public static void RecycleBitmap (this ImageView imageView)
		{
			try {
				if (imageView == null) {
					return;
				}

				var drawable = imageView.Drawable;
				if (drawable != null){
					var bitmapDrawable = (BitmapDrawable) drawable;
					bitmapDrawable.Bitmap.Recycle ();
				}
			} catch (Exception) {

				}
		}
		
		public static 	Bitmap LoadAndResizeBitmap (this string fileName, int width, int height) {
			database obj = new database ();
			Bitmap resizedBitmap = null;
			try{
				// First we get the the dimensions of the file on disk
				BitmapFactory.Options options = new BitmapFactory.Options { InPurgeable = true, InJustDecodeBounds = true };
				BitmapFactory.DecodeFile (fileName, options);

				int outHeight = options.OutHeight;
				int outWidth = options.OutWidth;

				// Next we calculate the ratio that we need to resize the image by
				// in order to fit the requested dimensions.
				int inSampleSize = 1;

				if (outHeight > height || outWidth > width) {
					inSampleSize = outWidth > outHeight ? outHeight/height : outWidth/width;
				}

				// Now we will load the image and have BitmapFactory resize it for us.
				options.InSampleSize = inSampleSize;
				options.InJustDecodeBounds = false;
				resizedBitmap = BitmapFactory.DecodeFile (fileName, options);

				using (MemoryStream stream = new MemoryStream ()) {

					resizedBitmap.Compress (Bitmap.CompressFormat.Jpeg, 10, stream);

					byte[] imageAsBytes = stream.ToArray ();

					string _image = string.Empty;

					ContentValues Values = new ContentValues ();
					Values.Put ("image", imageAsBytes);
					Values.ToString ();
					database.Global.strSQLDBName =   (Base64.EncodeToString (imageAsBytes, Base64Flags.Default)).ToString ();
				}
			}   catch (Exception) {

			}

			return resizedBitmap;
		}
	}
}
