// Stand-in for Mono.Android's Android.Graphics and Android.Graphics.Drawables: bitmaps decoded and encoded by SkiaSharp.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		SKBitmap bitmap;

		internal Bitmap(SKBitmap bitmap)
		{
			this.bitmap = bitmap;
			Width = bitmap.Width;
			Height = bitmap.Height;
		}

		// Still readable after Recycle, as on Android.
		public int Width { get; }

		public int Height { get; }

		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			if (bitmap == null)
			{
				throw new Java.Lang.IllegalStateException("Can't compress a recycled bitmap");
			}
			return bitmap.Encode(stream, format.Format, quality);
		}

		public void Recycle()
		{
			bitmap?.Dispose();
			bitmap = null;
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			CompressFormat(SKEncodedImageFormat format, string name)
			{
				Format = format;
				Name = name;
			}

			/// <summary>
			/// Only JPEG is offered; Android's CompressFormat also has PNG and WEBP.
			/// </summary>
			public static CompressFormat Jpeg { get; } = new CompressFormat(SKEncodedImageFormat.Jpeg, "JPEG");

			internal SKEncodedImageFormat Format { get; }

			internal string Name { get; }

			public override string ToString()
			{
				return Name;
			}
		}
	}

	public static class BitmapFactory
	{
		public static Bitmap DecodeFile(string pathName, Options opts)
		{
			SKCodec codec;
			try
			{
				codec = File.Exists(pathName) ? SKCodec.Create(pathName) : null;
			}
			catch (IOException)
			{
				codec = null;
			}
			return Decode(codec, opts);
		}

		public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
		{
			// An offset or length outside data makes MemoryStream throw an ArgumentException,
			// where Android throws ArrayIndexOutOfBoundsException.
			SKCodec codec = SKCodec.Create(new MemoryStream(data, offset, length));
			return Decode(codec, null);
		}

		// As Android: bounds only when InJustDecodeBounds; InSampleSize rounds down to a power of two; null when undecodable.
		static Bitmap Decode(SKCodec codec, Options opts)
		{
			using (codec)
			{
				if (codec == null)
				{
					if (opts != null)
					{
						opts.OutWidth = -1;
						opts.OutHeight = -1;
					}
					return null;
				}
				int sample = 1;
				while (opts != null && sample * 2 <= opts.InSampleSize)
				{
					sample *= 2;
				}
				int width = global::System.Math.Max(1, codec.Info.Width / sample);
				int height = global::System.Math.Max(1, codec.Info.Height / sample);
				if (opts != null)
				{
					opts.OutWidth = width;
					opts.OutHeight = height;
					if (opts.InJustDecodeBounds)
					{
						return null;
					}
				}
				SKBitmap full = SKBitmap.Decode(codec);
				if (full == null)
				{
					return null;
				}
				if (sample == 1)
				{
					return new Bitmap(full);
				}
				using (full)
				{
					SKBitmap scaled = full.Resize(new SKImageInfo(width, height, full.ColorType, full.AlphaType),
						new SKSamplingOptions(SKFilterMode.Linear));
					return scaled == null ? null : new Bitmap(scaled);
				}
			}
		}

		public class Options : Java.Lang.Object
		{
			/// <summary>
			/// Stored but never read by Decode; Android also ignores it from Lollipop on.
			/// </summary>
			public bool InPurgeable { get; set; }

			public bool InJustDecodeBounds { get; set; }

			public int InSampleSize { get; set; }

			public int OutWidth { get; set; }

			public int OutHeight { get; set; }
		}
	}

	public struct Color
	{
		readonly int argb;

		public Color(int argb)
		{
			this.argb = argb;
		}

		public static Color Green
		{
			get { return new Color(unchecked((int)0xFF00FF00)); }
		}

		public int ToArgb()
		{
			return argb;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
	}

	public class BitmapDrawable : Drawable
	{
		/// <summary>
		/// res is ignored here, while Android takes the target density from it.
		/// </summary>
		public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
	}
}
