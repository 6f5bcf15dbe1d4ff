// Runs every job of the binding on the image given on the command line, working on a copy of it.
using System;
using System.IO;
using System.Linq;
using AndroidX.ExifInterface.Media;

// Exactly one argument, the image path, is expected; anything else prints the usage line and exits
// with code 1.
if (args.Length != 1) {
	Console.Error.WriteLine ("usage: dotnet run --project example -- image.jpg");
	return 1;
}
// Every job works on a copy in the temp folder, so the SaveAttributes call below rewrites that
// copy and never the given image.
var path = Path.Combine (Path.GetTempPath (), "exif-example-" + Path.GetFileName (args [0]));
// Overwrite is true, so a copy left by an earlier run is replaced.
File.Copy (args [0], path, true);
string[] tags = { "Make", "Model", "Orientation", "DateTime", "DateTimeOriginal", "XResolution", "GPSLatitude", "GPSLatitudeRef", "GPSLongitude", "GPSLongitudeRef", "GPSAltitude" };
string Dates (ExifInterface exif) => $"DateTime {exif.DateTime}, DateTimeDigitized {exif.DateTimeDigitized}, DateTimeOriginal {exif.DateTimeOriginal}, GpsDateTime {exif.GpsDateTime}";
// A missing position prints as an empty list, and a missing altitude prints NaN, the default
// passed in.
string Gps (ExifInterface exif) => $"GetLatLong {string.Join (", ", exif.GetLatLong () ?? new double [0])}, altitude {exif.GetAltitude (double.NaN)}";

// Job 1: the five constructors.
using (var file = File.Open (path, FileMode.Open, FileAccess.ReadWrite))
	Console.WriteLine ($"FileDescriptor: Make {new ExifInterface (new Java.IO.FileDescriptor (file)).GetAttribute ("Make")}");
// Each stream constructor reads from its own stream, so the plain Stream case and the whole-image
// case get one each, both opened at the start of the file.
using (var stream = File.OpenRead (path))
using (var exifData = File.OpenRead (path)) {
	var opened = new (string How, ExifInterface Exif) [] {
		("File", new ExifInterface (new Java.IO.File (path))),
		("Stream", new ExifInterface (stream)),
		("Stream, whole image", new ExifInterface (exifData, 0)),
		("path", new ExifInterface (path)),
	};
	foreach (var (how, exif) in opened)
		Console.WriteLine ($"{how}: Make {exif.GetAttribute ("Make")}, Model {exif.GetAttribute ("Model")}");
}

// Most later jobs share this one instance, and its changes stay in memory until SaveAttributes.
var image = new ExifInterface (path);
// Job 2: reading attributes.
foreach (var tag in tags)
	Console.WriteLine ($"{tag} = {image.GetAttribute (tag)} (int {image.GetAttributeInt (tag, -1)}, double {image.GetAttributeDouble (tag, -1)}, has {image.HasAttribute (tag)}, {image.GetAttributeBytes (tag)?.Length ?? 0} bytes, range {string.Join ("+", image.GetAttributeRange (tag) ?? new long [0])})");
// Jobs 8 and 9.
foreach (var mime in new [] { "image/jpeg", "image/png", "text/plain" })
	Console.WriteLine ($"IsSupportedMimeType ({mime}) = {ExifInterface.IsSupportedMimeType (mime)}");
Console.WriteLine ($"BitsPerSampleGreyscale1 {string.Join (",", ExifInterface.BitsPerSampleGreyscale1)}, BitsPerSampleGreyscale2 {string.Join (",", ExifInterface.BitsPerSampleGreyscale2)}, BitsPerSampleRgb {string.Join (",", ExifInterface.BitsPerSampleRgb)}");

// Jobs 4 and 5: dates and GPS, as read, then set and read back.
Console.WriteLine (Dates (image));
Console.WriteLine (Gps (image));
// The setter takes milliseconds since the epoch as a Java Long; the 789 ms here are the sub-second
// part.
image.DateTime = new Java.Lang.Long (DateTimeOffset.Parse ("2024-02-29T12:34:56.789Z").ToUnixTimeMilliseconds ());
// The sign gives the hemisphere: -33.8568 is south and 151.2153 is east.
image.SetLatLong (-33.8568, 151.2153);
image.SetAltitude (-12.5);
Console.WriteLine ($"set: {Dates (image)}; {Gps (image)}");
// The float overload fills this array with latitude, then longitude, and returns whether a
// position was found.
var latLong = new float [2];
// Speed is in metres per second and Time in milliseconds since the epoch; this call replaces the
// position and altitude set just above.
image.SetGpsInfo (new Android.Locations.Location ("gps") { Latitude = 48.8584, Longitude = -2.2945, Altitude = 35, Speed = 10, Time = DateTimeOffset.Parse ("2025-07-14T10:00:00Z").ToUnixTimeMilliseconds () });
Console.WriteLine ($"SetGpsInfo: GetLatLong (float[]) {image.GetLatLong (latLong)} {latLong [0]}, {latLong [1]}; {Gps (image)}; GpsDateTime {image.GpsDateTime}; GPSSpeed {image.GetAttribute ("GPSSpeed")} {image.GetAttribute ("GPSSpeedRef")}");

// Jobs 3 and 6: change, rotate, flip and save; the file opened anew shows the change.
var before = File.ReadAllBytes (path);
image.SetAttribute ("Model", "Example model");
// A null value removes Make, so the file saved below reports none.
image.SetAttribute ("Make", null);
image.Rotate (90);
image.FlipHorizontally ();
Console.WriteLine ($"rotated and flipped: Orientation {image.GetAttribute ("Orientation")}, RotationDegrees {image.RotationDegrees}, IsFlipped {image.IsFlipped}");
// A horizontal and a vertical flip together make a half turn. After Rotate (90) these two flips
// leave 270 degrees unflipped, and Rotate (-90) brings that to 180. From orientation 1, the next
// line therefore shows orientation 3.
image.FlipVertically ();
image.Rotate (-90);
Console.WriteLine ($"and back: Orientation {image.GetAttribute ("Orientation")}, RotationDegrees {image.RotationDegrees}, IsFlipped {image.IsFlipped}");
// This half turn brings the rotation back to where it started, before saving.
image.Rotate (180);
image.SaveAttributes ();
// A new instance read from the written file shows what was saved, not the in-memory state.
var saved = new ExifInterface (new Java.IO.File (path));
var after = File.ReadAllBytes (path);
Console.WriteLine ($"saved: Model {saved.GetAttribute ("Model")}, Make {saved.GetAttribute ("Make") ?? "(none)"}, Orientation {saved.GetAttribute ("Orientation")}, RotationDegrees {saved.RotationDegrees}; {Dates (saved)}; {Gps (saved)}");
// Saving rewrites the EXIF segment, which moves everything after it. So each file is compared from
// its own first scan to its end.
Console.WriteLine ($"image data unchanged: {before.AsSpan (ScanStart (before)).SequenceEqual (after.AsSpan (ScanStart (after)))}");
// This changes only the orientation held in memory; nothing is written to the file.
saved.ResetOrientation ();
Console.WriteLine ($"ResetOrientation: RotationDegrees {saved.RotationDegrees}, IsFlipped {saved.IsFlipped}");

// Job 7: the thumbnail.
Console.WriteLine ($"HasThumbnail {saved.HasThumbnail}, IsThumbnailCompressed {saved.IsThumbnailCompressed}");
// A null range, meaning no thumbnail, skips this part.
if (saved.GetThumbnailRange () is long [] range) {
	var bytes = saved.GetThumbnailBytes ()!;
	// The range is an offset and a length within the file, so the saved bytes at that slice are
	// compared with the thumbnail's bytes.
	Console.WriteLine ($"thumbnail range {range [0]}+{range [1]}, {bytes.Length} bytes, GetThumbnail {saved.GetThumbnail ()?.Length} bytes, bitmap {saved.ThumbnailBitmap?.Width}x{saved.ThumbnailBitmap?.Height}, the file's bytes at that range are the thumbnail's: {after.AsSpan ((int) range [0], (int) range [1]).SequenceEqual (bytes)}");
}

// Job 10: a managed override answers the Java class's own calls.
var turned = new TurnedExif (path);
// GetAttributeInt answers 6 from the override. RotationDegrees, which the Java class works out
// through its own getAttributeInt call, then reports 90, while GetAttribute still reads the value
// stored in the file.
Console.WriteLine ($"override: GetAttributeInt (Orientation) {turned.GetAttributeInt ("Orientation", 1)}, RotationDegrees {turned.RotationDegrees}, the file's Orientation {turned.GetAttribute ("Orientation")}");
return 0;

// Where the JPEG's first scan starts: the image data, which saving leaves as it is.
static int ScanStart (byte [] jpeg)
{
	// The walk starts just after the two-byte SOI marker. Each segment's big-endian length counts
	// its two length bytes but not the marker, hence the added 2. For example, an APP1 segment at
	// 2 with length 0x1000 puts the next marker at 4100. The walk takes a well-formed JPEG as
	// given and returns the offset of the 0xFF of the 0xDA marker.
	int pos = 2;
	while (jpeg [pos + 1] != 0xDA)
		pos += 2 + (jpeg [pos + 2] << 8 | jpeg [pos + 3]);
	return pos;
}

/// <summary>Reports every image as turned a quarter clockwise (orientation 6).</summary>
class TurnedExif : ExifInterface {

	public TurnedExif (string path) : base (path)
	{
	}

	/// <summary>
	/// Only Orientation is overridden; every other tag goes to the base class.
	/// </summary>
	public override int GetAttributeInt (string? tag, int defaultValue) => tag == "Orientation" ? 6 : base.GetAttributeInt (tag, defaultValue);
}
