// The jobs of ../shared/jobs.md through the binding, on tests/data/sample.jpg (made with cjpeg and
// exiftool: Make, Model, Orientation 3, dates, a GPS position in the south-west, an 8x4 JPEG
// thumbnail) and on small EXIF blocks built here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AndroidX.ExifInterface.Media;
using Xunit;

namespace AndroidX.ExifInterface.Media.Tests;

/// <summary>
/// Each test works on its own copy of sample.jpg under a fresh temp name, so a test that saves
/// never changes the file another test reads; xUnit makes a new instance per test, so the
/// constructor copies the file and Dispose deletes it.
/// </summary>
public sealed class ExifInterfaceTests : IDisposable {

	readonly string path = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".jpg");

	public ExifInterfaceTests () => File.Copy (Path.Combine (AppContext.BaseDirectory, "data", "sample.jpg"), path);

	public void Dispose () => File.Delete (path);

	/// <summary>EXIF data only, in the given byte order: IFD0 with Make "Tiff" and Orientation 6, no thumbnail.</summary>
	static MemoryStream ExifData (bool littleEndian)
	{
		var bytes = new List<byte> ();
		// Writes the low size bytes of value, low byte first, and reverses them for "MM"; for
		// example, Put (42, 2) gives 2A 00 in little-endian and 00 2A in big-endian.
		void Put (long value, int size)
		{
			var b = Enumerable.Range (0, size).Select (i => (byte) (value >> (8 * i))).ToArray ();
			bytes.AddRange (littleEndian ? b : b.Reverse ());
		}
		bytes.AddRange (Encoding.ASCII.GetBytes (littleEndian ? "II" : "MM"));
		// The TIFF header: the magic 42, then the offset of IFD0, which is 8 because the header
		// takes 2 + 2 + 4 bytes.
		Put (42, 2);
		Put (8, 4);
		Put (2, 2);
		// Make entry: tag, type 2 (ASCII), count 5 for "Tiff" and its NUL, and offset 38, where
		// the text lands: 8 header bytes, 2 for the entry count, 2 × 12 for the entries and 4 for
		// the next-IFD offset.
		Put (0x10F, 2); Put (2, 2); Put (5, 4); Put (38, 4);
		// Orientation entry of type 3 (SHORT): a SHORT sits in the first two bytes of the
		// four-byte value field, so it is written as two 2-byte puts; Put (6, 4) would read back
		// as 0 in big-endian order.
		Put (0x112, 2); Put (3, 2); Put (1, 4); Put (6, 2); Put (0, 2);
		// A next-IFD offset of 0 ends the chain, so there is no IFD1 and hence no thumbnail.
		Put (0, 4);
		bytes.AddRange (Encoding.ASCII.GetBytes ("Tiff\0"));
		return new MemoryStream (bytes.ToArray ());
	}

	/// <summary>
	/// Returns the offset of the SOS (0xDA) marker by walking the JPEG segments from just after
	/// SOI. Each segment's two-byte big-endian length counts itself but not the marker, hence the
	/// extra 2: a segment at 2 with length 16 puts the next marker at 20.
	/// </summary>
	static int ScanStart (byte [] jpeg)
	{
		int pos = 2;
		while (jpeg [pos + 1] != 0xDA)
			pos += 2 + (jpeg [pos + 2] << 8 | jpeg [pos + 3]);
		return pos;
	}

	[Fact]
	public void OpensByEachConstructor ()
	{
		// The descriptor's stream is opened for read and write, since saving through a
		// FileDescriptor writes into the same stream.
		using (var file = File.Open (path, FileMode.Open, FileAccess.ReadWrite))
			Assert.Equal ("Model 1", new ExifInterface (new Java.IO.FileDescriptor (file)).GetAttribute ("Model"));
		using var stream = File.OpenRead (path);
		foreach (var exif in new [] { new ExifInterface (new Java.IO.File (path)), new ExifInterface (path), new ExifInterface (stream) })
			Assert.Equal ("Model 1", exif.GetAttribute ("Model"));
		Assert.Equal ("Tiff", new ExifInterface (ExifData (true), 1).GetAttribute ("Make"));
		Assert.Throws<ArgumentNullException> (() => new ExifInterface ((string?) null));
		Assert.Throws<ArgumentNullException> (() => new ExifInterface ((Stream?) null, 0));
	}

	[Fact]
	public void ReadsAttributes ()
	{
		var exif = new ExifInterface (path);
		Assert.Equal ("TestMake", exif.GetAttribute ("Make"));
		Assert.Equal (3, exif.GetAttributeInt ("Orientation", 0));
		Assert.Equal ("72/1", exif.GetAttribute ("XResolution"));
		Assert.Equal (72.0, exif.GetAttributeDouble ("XResolution", 0));
		Assert.Equal ("33/1,30/1,0/1", exif.GetAttribute ("GPSLatitude"));
		Assert.True (exif.HasAttribute ("Model"));
		// The range holds the value's offset and length in the file; the bytes include the ASCII
		// NUL terminator, so they must match the file slice exactly.
		var range = exif.GetAttributeRange ("Make")!;
		Assert.Equal ("TestMake\0"u8.ToArray (), exif.GetAttributeBytes ("Make"));
		Assert.Equal (exif.GetAttributeBytes ("Make"), File.ReadAllBytes (path).AsSpan ((int) range [0], (int) range [1]).ToArray ());
	}

	[Fact]
	public void ReadsEitherByteOrder ()
	{
		foreach (var littleEndian in new [] { true, false }) {
			var exif = new ExifInterface (ExifData (littleEndian), 1);
			Assert.Equal ("Tiff", exif.GetAttribute ("Make"));
			Assert.Equal (6, exif.GetAttributeInt ("Orientation", 0));
		}
	}

	[Fact]
	public void AbsentOrNonNumericTagGivesTheDefault ()
	{
		var exif = new ExifInterface (path);
		Assert.Null (exif.GetAttribute ("Artist"));
		Assert.False (exif.HasAttribute ("Artist"));
		Assert.Null (exif.GetAttributeBytes ("Artist"));
		Assert.Null (exif.GetAttributeRange ("Artist"));
		Assert.Equal (-1, exif.GetAttributeInt ("Artist", -1));
		// Make holds text, so the numeric getters fall back to the caller's default rather than
		// throwing.
		Assert.Equal (-1, exif.GetAttributeInt ("Make", -1));
		Assert.Equal (0.5, exif.GetAttributeDouble ("Make", 0.5));
	}

	[Fact]
	public void SavesChangesAndKeepsTheImageData ()
	{
		var before = File.ReadAllBytes (path);
		var exif = new ExifInterface (path);
		exif.SetAttribute ("Model", "Other model");
		exif.SetAttribute ("Artist", "Someone");
		// Setting null removes the tag, which the reopened file must then lack.
		exif.SetAttribute ("Make", null);
		exif.SaveAttributes ();
		var saved = new ExifInterface (new Java.IO.File (path));
		Assert.Equal ("Other model", saved.GetAttribute ("Model"));
		Assert.Equal ("Someone", saved.GetAttribute ("Artist"));
		Assert.False (saved.HasAttribute ("Make"));
		Assert.Equal ("33/1,30/1,0/1", saved.GetAttribute ("GPSLatitude"));
		Assert.Equal (new ExifInterface (new MemoryStream (before)).GetThumbnailBytes (), saved.GetThumbnailBytes ());
		var after = File.ReadAllBytes (path);
		// Everything from the SOS marker to the end must be byte-identical, so rewriting the EXIF
		// block leaves the compressed image untouched.
		Assert.Equal (before [ScanStart (before)..], after [ScanStart (after)..]);
	}

	[Fact]
	public void SavesThroughAFileDescriptorButNotAStream ()
	{
		using (var file = File.Open (path, FileMode.Open, FileAccess.ReadWrite)) {
			var exif = new ExifInterface (new Java.IO.FileDescriptor (file));
			exif.SetAttribute ("Orientation", "6");
			exif.SaveAttributes ();
		}
		// Orientation 6 reads back as a 90-degree turn, which shows that the write went through
		// the descriptor into the file.
		Assert.Equal (90, new ExifInterface (path).RotationDegrees);
		using var stream = File.OpenRead (path);
		Assert.Throws<IOException> (() => new ExifInterface (stream).SaveAttributes ());
	}

	[Fact]
	public void ReadsAndSetsDates ()
	{
		var exif = new ExifInterface (path);
		Assert.Equal (DateTimeOffset.Parse ("2023-06-15T10:20:30Z").ToUnixTimeMilliseconds (), exif.DateTime!.LongValue ());
		// DateTimeOriginal has the same text, a sub-second tag of 25 and an offset of +02:00.
		Assert.Equal (DateTimeOffset.Parse ("2023-06-15T08:20:30.25Z").ToUnixTimeMilliseconds (), exif.DateTimeOriginal!.LongValue ());
		Assert.Equal (DateTimeOffset.Parse ("2023-06-15T08:20:30Z").ToUnixTimeMilliseconds (), exif.GpsDateTime!.LongValue ());
		Assert.Null (exif.DateTimeDigitized);
		// With the sub-second and offset tags removed, DateTimeOriginal is read from the same text
		// as DateTime, so both give the same instant.
		exif.SetAttribute ("SubSecTimeOriginal", null);
		exif.SetAttribute ("OffsetTimeOriginal", null);
		Assert.Equal (exif.DateTime.LongValue (), exif.DateTimeOriginal!.LongValue ());
		long time = DateTimeOffset.Parse ("2024-02-29T23:59:58.123Z").ToUnixTimeMilliseconds ();
		exif.DateTime = new Java.Lang.Long (time);
		Assert.Equal (time, exif.DateTime!.LongValue ());
	}

	[Fact]
	public void ReadsAndSetsGps ()
	{
		var exif = new ExifInterface (path);
		// The sample's position is south and west, so both coordinates come back negative.
		Assert.Equal (new [] { -33.5, -70.25 }, exif.GetLatLong ());
		Assert.Equal (120, exif.GetAltitude (0));
		exif.SetLatLong (51.5, 0.125);
		exif.SetAltitude (-8);
		var latLong = new float [2];
		Assert.True (exif.GetLatLong (latLong));
		Assert.Equal (new [] { 51.5f, 0.125f }, latLong);
		Assert.Equal (-8, exif.GetAltitude (0));
		// A latitude beyond ±90 is rejected.
		Assert.ThrowsAny<ArgumentException> (() => exif.SetLatLong (91, 0));
		exif.SetGpsInfo (new Android.Locations.Location ("gps") { Latitude = -10.25, Longitude = 20.5, Altitude = 3, Speed = 5, Time = 86_400_000 });
		Assert.Equal (new [] { -10.25, 20.5 }, exif.GetLatLong ());
		Assert.Equal (3, exif.GetAltitude (0));
		Assert.Equal (18.0, exif.GetAttributeDouble ("GPSSpeed", 0));
		Assert.Equal ("gps", exif.GetAttribute ("GPSProcessingMethod"));
		Assert.Equal (86_400_000, exif.GpsDateTime!.LongValue ());
	}

	[Fact]
	public void AbsentGpsGivesNullOrTheDefault ()
	{
		var exif = new ExifInterface (ExifData (false), 1);
		Assert.Null (exif.GetLatLong ());
		Assert.False (exif.GetLatLong (new float [2]));
		Assert.Equal (-1, exif.GetAltitude (-1));
		Assert.Null (exif.DateTime);
		Assert.Null (exif.GpsDateTime);
	}

	[Fact]
	public void RotatesAndFlips ()
	{
		var exif = new ExifInterface (path);
		// Orientation 3 is 180 degrees. Rotate (-270) from 180 gives -90, that is 270, which is
		// orientation 8.
		Assert.Equal (180, exif.RotationDegrees);
		exif.Rotate (-270);
		Assert.Equal ("8", exif.GetAttribute ("Orientation"));
		// Flipping 8 gives 7, a flipped orientation whose rotation is 90; flipping 7 vertically
		// gives 6, rotating 6 by 90 gives 3, and flipping 3 vertically gives 2.
		exif.FlipHorizontally ();
		Assert.Equal ("7", exif.GetAttribute ("Orientation"));
		Assert.True (exif.IsFlipped);
		Assert.Equal (90, exif.RotationDegrees);
		exif.FlipVertically ();
		Assert.Equal ("6", exif.GetAttribute ("Orientation"));
		exif.Rotate (90);
		exif.FlipVertically ();
		Assert.Equal ("2", exif.GetAttribute ("Orientation"));
		// Only multiples of 90 degrees are accepted.
		Assert.ThrowsAny<ArgumentException> (() => exif.Rotate (45));
		exif.ResetOrientation ();
		Assert.Equal (0, exif.RotationDegrees);
		Assert.False (exif.IsFlipped);
	}

	[Fact]
	public void ReadsTheThumbnail ()
	{
		var exif = new ExifInterface (path);
		Assert.True (exif.HasThumbnail);
		Assert.True (exif.IsThumbnailCompressed);
		var range = exif.GetThumbnailRange ()!;
		var bytes = exif.GetThumbnailBytes ()!;
		Assert.Equal (File.ReadAllBytes (path).AsSpan ((int) range [0], (int) range [1]).ToArray (), bytes);
		Assert.Equal (bytes, exif.GetThumbnail ());
		Assert.Equal ((8, 4), (exif.ThumbnailBitmap!.Width, exif.ThumbnailBitmap.Height));
	}

	[Fact]
	public void ImageWithoutThumbnail ()
	{
		var exif = new ExifInterface (ExifData (true), 1);
		Assert.False (exif.HasThumbnail);
		Assert.Null (exif.GetThumbnailBytes ());
		Assert.Null (exif.GetThumbnailRange ());
		Assert.Null (exif.ThumbnailBitmap);
	}

	[Fact]
	public void KnowsSupportedMimeTypes ()
	{
		Assert.True (ExifInterface.IsSupportedMimeType ("image/jpeg"));
		Assert.False (ExifInterface.IsSupportedMimeType ("text/plain"));
		Assert.Throws<ArgumentNullException> (() => ExifInterface.IsSupportedMimeType (null));
	}

	[Fact]
	public void ListsBitsPerSample ()
	{
		Assert.Equal (new [] { 4 }, ExifInterface.BitsPerSampleGreyscale1);
		Assert.Equal (new [] { 8 }, ExifInterface.BitsPerSampleGreyscale2);
		Assert.Equal (new [] { 8, 8, 8 }, ExifInterface.BitsPerSampleRgb);
	}

	/// <summary>Reports the image as turned a quarter clockwise, after asking the file.</summary>
	sealed class TurnedExif : ExifInterface {

		/// <summary>
		/// Records each tag asked for with the value that the Java class's own GetAttributeInt
		/// returned for it.
		/// </summary>
		public readonly List<(string?, int)> Seen = new ();

		public TurnedExif (string path) : base (path)
		{
		}

		public override int GetAttributeInt (string? tag, int defaultValue)
		{
			Seen.Add ((tag, base.GetAttributeInt (tag, defaultValue)));
			// Seen [^1] is the entry just added, so every tag except Orientation gets the file's
			// value back.
			return tag == "Orientation" ? 6 : Seen [^1].Item2;
		}
	}

	[Fact]
	public void OverrideAnswersTheJavaClassesOwnCallsAndItsBaseCallGetsTheFilesValue ()
	{
		var exif = new TurnedExif (path);
		// RotationDegrees and IsFlipped are computed on the Java side, which calls GetAttributeInt
		// through the override and so sees 6, a 90-degree turn. The base call inside the override
		// runs the Java member itself rather than coming back to the override, so each property
		// adds exactly one ("Orientation", 3) entry.
		Assert.Equal (90, exif.RotationDegrees);
		Assert.False (exif.IsFlipped);
		Assert.Equal (new (string?, int) [] { ("Orientation", 3), ("Orientation", 3) }, exif.Seen);
	}
}
