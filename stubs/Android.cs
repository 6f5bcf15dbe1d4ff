/*
 * Plain stand-ins for android.graphics.Bitmap and android.location.Location: they hold the values
 * that the Java ExifInterface class hands on or reads. No image is decoded or drawn, and no device
 * gives a position.
 */
using Android.Runtime;

namespace Android.Graphics {

	/// <summary>A thumbnail's size only: its width and height.</summary>
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : global::Java.Lang.Object {

		internal Bitmap (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }
	}
}

namespace Android.Locations {

	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : global::Java.Lang.Object {

		public Location (string? provider)
		{
			Provider = provider;
		}

		public string? Provider { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double Altitude { get; set; }
		/// <summary>Metres per second.</summary>
		public float Speed { get; set; }
		/// <summary>Milliseconds since the epoch, UTC.</summary>
		public long Time { get; set; }
	}
}
