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
		/// <summary>
		/// Frees the pixel memory of the view's bitmap, which cannot be drawn after this. A null
		/// view, and any exception raised here, is ignored.
		/// </summary>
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
			Bitmap resizedBitmap = null;
			try{
				// First we get the the dimensions of the file on disk
				BitmapFactory.Options options = new BitmapFactory.Options { InPurgeable = true, InJustDecodeBounds = true };
				// With InJustDecodeBounds set, this call only fills OutWidth and OutHeight and
				// decodes no pixels.
				BitmapFactory.DecodeFile (fileName, options);

				int outHeight = options.OutHeight;
				int outWidth = options.OutWidth;

				// Next we calculate the ratio that we need to resize the image by
				// in order to fit the requested dimensions.
				int inSampleSize = 1;

				if (outHeight > height || outWidth > width) {
					// Example: a 4000x3000 file with a 800x600 target gives 3000/600 = 5. A zero
					// divisor throws, the catch swallows it and null is returned.
					inSampleSize = outWidth > outHeight ? outHeight/height : outWidth/width;
				}

				// Now we will load the image and have BitmapFactory resize it for us.
				options.InSampleSize = inSampleSize;
				// Cleared so that the second decode returns pixels.
				options.InJustDecodeBounds = false;
				resizedBitmap = BitmapFactory.DecodeFile (fileName, options);

				using (MemoryStream stream = new MemoryStream ()) {

					resizedBitmap.Compress (Bitmap.CompressFormat.Jpeg, 10, stream);

					byte[] imageAsBytes = stream.ToArray ();

					database.Global.strSQLDBName =   Base64.EncodeToString (imageAsBytes, Base64Flags.Default);
				}
			}   catch (Exception) {

			}

			return resizedBitmap;
		}
	}
}
