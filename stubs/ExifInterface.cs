/*
 * Replacement of the Java class androidx.exifinterface.media.ExifInterface, which the binding calls
 * through the runtime stand-in; written from what the binding calls and the class's documented
 * behaviour. It reads the EXIF block of a JPEG (the APP1 "Exif" segment: a TIFF header in either
 * byte order, IFD0, the Exif, GPS and Interoperability IFDs and IFD1 with the thumbnail) from the
 * bytes of the file, and writes it again on saveAttributes. Member names are the Java ones, since
 * the runtime finds them by name and signature; where the Java class calls one of its own
 * overridable members, it does so through JniPeerMembers.Virtual.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Android.Graphics;
using Android.Locations;
using Android.Runtime;
using Java.Interop;
using Long = Java.Lang.Long;

namespace androidx.exifinterface.media;

[Register ("androidx/exifinterface/media/ExifInterface")]
public class ExifInterface {

	const int BYTE = 1, ASCII = 2, SHORT = 3, LONG = 4, RATIONAL = 5, SBYTE = 6, UNDEFINED = 7, SSHORT = 8, SLONG = 9, SRATIONAL = 10, FLOAT = 11, DOUBLE = 12;
	/// <summary>Bytes of one value of each format.</summary>
	static readonly int [] Size = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };

	/// <summary>The IFDs, in the order that a tag is looked for in them.</summary>
	const int IFD0 = 0, EXIF = 1, GPS = 2, INTEROP = 3, IFD1 = 4;
	/// <summary>The tags that point to the Exif, GPS and Interoperability IFDs; they are laid out anew on saving.</summary>
	const int EXIF_POINTER = 0x8769, GPS_POINTER = 0x8825, INTEROP_POINTER = 0xA005;
	const int STRIP_OFFSETS = 0x111, STRIP_BYTE_COUNTS = 0x117, JPEG_OFFSET = 0x201, JPEG_LENGTH = 0x202;

	/// <summary>The standard tags of each IFD: name, number and the format a new value is stored in.</summary>
	static readonly (string Name, int Number, int Format) [] [] Tags = {
		new [] {
			("ImageWidth", 0x100, LONG), ("ImageLength", 0x101, LONG), ("BitsPerSample", 0x102, SHORT), ("Compression", 0x103, SHORT),
			("PhotometricInterpretation", 0x106, SHORT), ("ImageDescription", 0x10E, ASCII), ("Make", 0x10F, ASCII), ("Model", 0x110, ASCII),
			("StripOffsets", STRIP_OFFSETS, LONG), ("Orientation", 0x112, SHORT), ("SamplesPerPixel", 0x115, SHORT), ("RowsPerStrip", 0x116, LONG),
			("StripByteCounts", STRIP_BYTE_COUNTS, LONG), ("XResolution", 0x11A, RATIONAL), ("YResolution", 0x11B, RATIONAL),
			("PlanarConfiguration", 0x11C, SHORT), ("ResolutionUnit", 0x128, SHORT), ("TransferFunction", 0x12D, SHORT), ("Software", 0x131, ASCII),
			("DateTime", 0x132, ASCII), ("Artist", 0x13B, ASCII), ("WhitePoint", 0x13E, RATIONAL), ("PrimaryChromaticities", 0x13F, RATIONAL),
			("JPEGInterchangeFormat", JPEG_OFFSET, LONG), ("JPEGInterchangeFormatLength", JPEG_LENGTH, LONG), ("YCbCrCoefficients", 0x211, RATIONAL),
			("YCbCrSubSampling", 0x212, SHORT), ("YCbCrPositioning", 0x213, SHORT), ("ReferenceBlackWhite", 0x214, RATIONAL), ("Copyright", 0x8298, ASCII),
		},
		new [] {
			("ExposureTime", 0x829A, RATIONAL), ("FNumber", 0x829D, RATIONAL), ("ExposureProgram", 0x8822, SHORT), ("SpectralSensitivity", 0x8824, ASCII),
			("PhotographicSensitivity", 0x8827, SHORT), ("OECF", 0x8828, UNDEFINED), ("SensitivityType", 0x8830, SHORT),
			("StandardOutputSensitivity", 0x8831, LONG), ("RecommendedExposureIndex", 0x8832, LONG), ("ISOSpeed", 0x8833, LONG),
			("ISOSpeedLatitudeyyy", 0x8834, LONG), ("ISOSpeedLatitudezzz", 0x8835, LONG), ("ExifVersion", 0x9000, UNDEFINED),
			("DateTimeOriginal", 0x9003, ASCII), ("DateTimeDigitized", 0x9004, ASCII), ("OffsetTime", 0x9010, ASCII),
			("OffsetTimeOriginal", 0x9011, ASCII), ("OffsetTimeDigitized", 0x9012, ASCII), ("ComponentsConfiguration", 0x9101, UNDEFINED),
			("CompressedBitsPerPixel", 0x9102, RATIONAL), ("ShutterSpeedValue", 0x9201, SRATIONAL), ("ApertureValue", 0x9202, RATIONAL),
			("BrightnessValue", 0x9203, SRATIONAL), ("ExposureBiasValue", 0x9204, SRATIONAL), ("MaxApertureValue", 0x9205, RATIONAL),
			("SubjectDistance", 0x9206, RATIONAL), ("MeteringMode", 0x9207, SHORT), ("LightSource", 0x9208, SHORT), ("Flash", 0x9209, SHORT),
			("FocalLength", 0x920A, RATIONAL), ("SubjectArea", 0x9214, SHORT), ("MakerNote", 0x927C, UNDEFINED), ("UserComment", 0x9286, UNDEFINED),
			("SubSecTime", 0x9290, ASCII), ("SubSecTimeOriginal", 0x9291, ASCII), ("SubSecTimeDigitized", 0x9292, ASCII),
			("FlashpixVersion", 0xA000, UNDEFINED), ("ColorSpace", 0xA001, SHORT), ("PixelXDimension", 0xA002, LONG), ("PixelYDimension", 0xA003, LONG),
			("RelatedSoundFile", 0xA004, ASCII), ("FlashEnergy", 0xA20B, RATIONAL), ("SpatialFrequencyResponse", 0xA20C, UNDEFINED),
			("FocalPlaneXResolution", 0xA20E, RATIONAL), ("FocalPlaneYResolution", 0xA20F, RATIONAL), ("FocalPlaneResolutionUnit", 0xA210, SHORT),
			("SubjectLocation", 0xA214, SHORT), ("ExposureIndex", 0xA215, RATIONAL), ("SensingMethod", 0xA217, SHORT), ("FileSource", 0xA300, UNDEFINED),
			("SceneType", 0xA301, UNDEFINED), ("CFAPattern", 0xA302, UNDEFINED), ("CustomRendered", 0xA401, SHORT), ("ExposureMode", 0xA402, SHORT),
			("WhiteBalance", 0xA403, SHORT), ("DigitalZoomRatio", 0xA404, RATIONAL), ("FocalLengthIn35mmFilm", 0xA405, SHORT),
			("SceneCaptureType", 0xA406, SHORT), ("GainControl", 0xA407, SHORT), ("Contrast", 0xA408, SHORT), ("Saturation", 0xA409, SHORT),
			("Sharpness", 0xA40A, SHORT), ("DeviceSettingDescription", 0xA40B, UNDEFINED), ("SubjectDistanceRange", 0xA40C, SHORT),
			("ImageUniqueID", 0xA420, ASCII), ("CameraOwnerName", 0xA430, ASCII), ("BodySerialNumber", 0xA431, ASCII),
			("LensSpecification", 0xA432, RATIONAL), ("LensMake", 0xA433, ASCII), ("LensModel", 0xA434, ASCII), ("LensSerialNumber", 0xA435, ASCII),
			("Gamma", 0xA500, RATIONAL),
		},
		new [] {
			("GPSVersionID", 0, BYTE), ("GPSLatitudeRef", 1, ASCII), ("GPSLatitude", 2, RATIONAL), ("GPSLongitudeRef", 3, ASCII),
			("GPSLongitude", 4, RATIONAL), ("GPSAltitudeRef", 5, BYTE), ("GPSAltitude", 6, RATIONAL), ("GPSTimeStamp", 7, RATIONAL),
			("GPSSatellites", 8, ASCII), ("GPSStatus", 9, ASCII), ("GPSMeasureMode", 10, ASCII), ("GPSDOP", 11, RATIONAL), ("GPSSpeedRef", 12, ASCII),
			("GPSSpeed", 13, RATIONAL), ("GPSTrackRef", 14, ASCII), ("GPSTrack", 15, RATIONAL), ("GPSImgDirectionRef", 16, ASCII),
			("GPSImgDirection", 17, RATIONAL), ("GPSMapDatum", 18, ASCII), ("GPSDestLatitudeRef", 19, ASCII), ("GPSDestLatitude", 20, RATIONAL),
			("GPSDestLongitudeRef", 21, ASCII), ("GPSDestLongitude", 22, RATIONAL), ("GPSDestBearingRef", 23, ASCII), ("GPSDestBearing", 24, RATIONAL),
			("GPSDestDistanceRef", 25, ASCII), ("GPSDestDistance", 26, RATIONAL), ("GPSProcessingMethod", 27, UNDEFINED),
			("GPSAreaInformation", 28, UNDEFINED), ("GPSDateStamp", 29, ASCII), ("GPSDifferential", 30, SHORT), ("GPSHPositioningError", 31, RATIONAL),
		},
		new [] {
			("InteroperabilityIndex", 1, ASCII),
		},
		new [] {
			("ThumbnailImageWidth", 0x100, LONG), ("ThumbnailImageLength", 0x101, LONG), ("BitsPerSample", 0x102, SHORT), ("Compression", 0x103, SHORT),
			("PhotometricInterpretation", 0x106, SHORT), ("StripOffsets", STRIP_OFFSETS, LONG), ("ThumbnailOrientation", 0x112, SHORT),
			("SamplesPerPixel", 0x115, SHORT), ("RowsPerStrip", 0x116, LONG), ("StripByteCounts", STRIP_BYTE_COUNTS, LONG),
			("XResolution", 0x11A, RATIONAL), ("YResolution", 0x11B, RATIONAL), ("ResolutionUnit", 0x128, SHORT),
			("JPEGInterchangeFormat", JPEG_OFFSET, LONG), ("JPEGInterchangeFormatLength", JPEG_LENGTH, LONG),
			("YCbCrSubSampling", 0x212, SHORT), ("YCbCrPositioning", 0x213, SHORT),
		},
	};

	static readonly string [] MimeTypes = {
		"image/jpeg", "image/x-adobe-dng", "image/x-canon-cr2", "image/x-nikon-nef", "image/x-nikon-nrw", "image/x-sony-arw",
		"image/x-panasonic-rw2", "image/x-olympus-orf", "image/x-pentax-pef", "image/x-samsung-srw", "image/x-fuji-raf",
		"image/heic", "image/heif", "image/png", "image/webp",
	};

	/// <summary>The clockwise rotation of each orientation value, the index; a flipped value is flipped horizontally first.</summary>
	static readonly int [] RotationOf = { 0, 0, 0, 180, 180, 270, 90, 90, 270 };
	/// <summary>The orientation values for 0, 90, 180 and 270 degrees, without and with the flip.</summary>
	static readonly int [] Unflipped = { 1, 6, 3, 8 }, Flipped = { 2, 7, 4, 5 };

	public static readonly int [] BITS_PER_SAMPLE_RGB = { 8, 8, 8 };
	public static readonly int [] BITS_PER_SAMPLE_GREYSCALE_1 = { 4 };
	public static readonly int [] BITS_PER_SAMPLE_GREYSCALE_2 = { 8 };

	static ReadOnlySpan<byte> ExifId => "Exif\0\0"u8;

	/// <summary>An attribute: its format, count, bytes and where the bytes lie in the file (-1 for a value not yet saved).</summary>
	sealed record Value (int Format, int Count, byte [] Bytes, long Offset);

	readonly Dictionary<string, Value> [] ifds = Enumerable.Range (0, Tags.Length).Select (_ => new Dictionary<string, Value> ()).ToArray ();
	readonly string? path;
	readonly global::Java.IO.FileDescriptor? fileDescriptor;
	bool littleEndian;
	byte []? thumbnail;
	long thumbnailOffset;
	bool thumbnailCompressed;

	public ExifInterface (global::Java.IO.File file) : this ((file ?? throw new ArgumentNullException (nameof (file), "file cannot be null")).Path)
	{
	}

	public ExifInterface (string filename)
	{
		path = filename ?? throw new ArgumentNullException (nameof (filename), "filename cannot be null");
		Load (File.ReadAllBytes (path), 0);
	}

	public ExifInterface (global::Java.IO.FileDescriptor fileDescriptor)
	{
		this.fileDescriptor = fileDescriptor ?? throw new ArgumentNullException (nameof (fileDescriptor), "fileDescriptor cannot be null");
		Load (ReadAll (fileDescriptor.Stream, 0), 0);
	}

	public ExifInterface (Stream inputStream) : this (inputStream, 0)
	{
	}

	/// <summary>streamType 0: a whole image; 1: EXIF data only, a TIFF header after an optional "Exif\0\0".</summary>
	public ExifInterface (Stream inputStream, int streamType)
	{
		Load (ReadAll (inputStream ?? throw new ArgumentNullException (nameof (inputStream), "inputStream cannot be null"), null), streamType);
	}

	static byte [] ReadAll (Stream stream, long? from)
	{
		if (from is long position)
			stream.Position = position;
		var bytes = new MemoryStream ();
		stream.CopyTo (bytes);
		return bytes.ToArray ();
	}

	ushort U16 (ReadOnlySpan<byte> b) => littleEndian ? BinaryPrimitives.ReadUInt16LittleEndian (b) : BinaryPrimitives.ReadUInt16BigEndian (b);
	uint U32 (ReadOnlySpan<byte> b) => littleEndian ? BinaryPrimitives.ReadUInt32LittleEndian (b) : BinaryPrimitives.ReadUInt32BigEndian (b);
	ulong U64 (ReadOnlySpan<byte> b) => littleEndian ? BinaryPrimitives.ReadUInt64LittleEndian (b) : BinaryPrimitives.ReadUInt64BigEndian (b);

	void Put16 (Span<byte> b, long v)
	{
		if (littleEndian)
			BinaryPrimitives.WriteUInt16LittleEndian (b, (ushort) v);
		else
			BinaryPrimitives.WriteUInt16BigEndian (b, (ushort) v);
	}

	void Put32 (Span<byte> b, long v)
	{
		if (littleEndian)
			BinaryPrimitives.WriteUInt32LittleEndian (b, (uint) v);
		else
			BinaryPrimitives.WriteUInt32BigEndian (b, (uint) v);
	}

	/// <summary>The segments of a JPEG after its SOI marker, up to its first scan: marker, start and end.</summary>
	static List<(byte Marker, int Start, int End)> Segments (byte [] jpeg)
	{
		var segments = new List<(byte, int, int)> ();
		for (int pos = 2; pos + 4 <= jpeg.Length && jpeg [pos] == 0xFF && jpeg [pos + 1] is not (0xDA or 0xD9); ) {
			int end = pos + 2 + (jpeg [pos + 2] << 8 | jpeg [pos + 3]);
			segments.Add ((jpeg [pos + 1], pos, end));
			pos = end;
		}
		return segments;
	}

	static bool IsJpeg (byte [] data) => data.Length > 2 && data [0] == 0xFF && data [1] == 0xD8;

	static bool IsExif (byte [] jpeg, (byte Marker, int Start, int End) segment) =>
		segment.Marker == 0xE1 && jpeg.AsSpan (segment.Start + 4).StartsWith (ExifId);

	void Load (byte [] data, int streamType)
	{
		foreach (var ifd in ifds)
			ifd.Clear ();
		littleEndian = false;
		thumbnail = null;
		// This stub reads only a JPEG's APP1 Exif segment or bare EXIF data (streamType 1). The
		// Java class also reads the EXIF data of PNG, WebP, HEIF and the raw formats it lists,
		// which here are left with no attributes.
		int tiff = streamType == 1 ? (data.AsSpan ().StartsWith (ExifId) ? ExifId.Length : 0)
			: IsJpeg (data) ? Segments (data).Where (s => IsExif (data, s)).Select (s => s.Start + 4 + ExifId.Length).FirstOrDefault (-1)
			: -1;
		if (tiff < 0 || tiff + 8 > data.Length || data [tiff] != data [tiff + 1] || data [tiff] is not ((byte) 'I' or (byte) 'M'))
			return;
		littleEndian = data [tiff] == 'I';
		try {
			ReadIfd (data, tiff, IFD0, U32 (data.AsSpan (tiff + 4)));
		} catch (ArgumentOutOfRangeException) {
			// A broken IFD ends the reading; what was read before it stays.
		}
		var ifd1 = ifds [IFD1];
		thumbnailCompressed = ifd1.ContainsKey ("JPEGInterchangeFormat");
		var (offsetTag, lengthTag) = thumbnailCompressed ? ("JPEGInterchangeFormat", "JPEGInterchangeFormatLength") : ("StripOffsets", "StripByteCounts");
		if (ifd1.TryGetValue (offsetTag, out var offset) && ifd1.TryGetValue (lengthTag, out var length)) {
			// The strips of an uncompressed thumbnail are taken to follow each other.
			thumbnailOffset = tiff + (long) Number (offset, 0);
			long size = (long) Enumerable.Range (0, length.Count).Sum (i => Number (length, i));
			if (thumbnailOffset + size <= data.Length)
				thumbnail = data [(int) thumbnailOffset..(int) (thumbnailOffset + size)];
		}
	}

	void ReadIfd (byte [] data, int tiff, int ifd, long offset)
	{
		int pos = tiff + (int) offset;
		int count = U16 (data.AsSpan (pos));
		for (int i = 0; i < count; i++) {
			var entry = data.AsSpan (pos + 2 + 12 * i);
			int tag = U16 (entry), format = U16 (entry [2..]);
			long n = U32 (entry [4..]);
			if (format < BYTE || format > DOUBLE)
				continue;
			long size = n * Size [format];
			long at = size > 4 ? tiff + U32 (entry [8..]) : pos + 2 + 12 * i + 8;
			int? pointsTo = (ifd, tag) switch {
				(IFD0, EXIF_POINTER) => EXIF, (IFD0, GPS_POINTER) => GPS, (EXIF, INTEROP_POINTER) => INTEROP, _ => null,
			};
			if (pointsTo is int sub)
				ReadIfd (data, tiff, sub, U32 (entry [8..]));
			else if (Tags [ifd].FirstOrDefault (t => t.Number == tag).Name is string name && at + size <= data.Length)
				ifds [ifd] [name] = new Value (format, (int) n, data [(int) at..(int) (at + size)], at);
		}
		long next = U32 (data.AsSpan (pos + 2 + 12 * count));
		if (ifd == IFD0 && next != 0)
			ReadIfd (data, tiff, IFD1, next);
	}

	/// <summary>Value i of a numeric attribute; a rational as its quotient.</summary>
	double Number (Value v, int i)
	{
		var b = v.Bytes.AsSpan (i * Size [v.Format]);
		return v.Format switch {
			BYTE or UNDEFINED => b [0], SBYTE => (sbyte) b [0], SHORT => U16 (b), SSHORT => (short) U16 (b), LONG => U32 (b), SLONG => (int) U32 (b),
			RATIONAL => (double) U32 (b) / U32 (b [4..]), SRATIONAL => (double) (int) U32 (b) / (int) U32 (b [4..]),
			FLOAT => BitConverter.Int32BitsToSingle ((int) U32 (b)), DOUBLE => BitConverter.Int64BitsToDouble ((long) U64 (b)),
			_ => double.NaN,
		};
	}

	/// <summary>The text form: text as it is, numbers in decimal, rationals as "n/d", several values joined by commas.</summary>
	string Text (Value v)
	{
		if (v.Format is ASCII or UNDEFINED) {
			var text = Encoding.UTF8.GetString (v.Bytes);
			int end = text.IndexOf ('\0');
			return end < 0 ? text : text.Substring (0, end);
		}
		return string.Join (",", Enumerable.Range (0, v.Count).Select (i => v.Format switch {
			RATIONAL => $"{U32 (v.Bytes.AsSpan (8 * i))}/{U32 (v.Bytes.AsSpan (8 * i + 4))}",
			SRATIONAL => $"{(int) U32 (v.Bytes.AsSpan (8 * i))}/{(int) U32 (v.Bytes.AsSpan (8 * i + 4))}",
			_ => Number (v, i).ToString (CultureInfo.InvariantCulture),
		}));
	}

	static bool TryNumber (string text, out double value) =>
		double.TryParse (text.Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out value);

	/// <summary>A new value in the given format from its text form; null where the text does not fit the format.</summary>
	Value? Encode (int format, string text)
	{
		if (format is ASCII or UNDEFINED) {
			var b = Encoding.UTF8.GetBytes (format == ASCII ? text + "\0" : text);
			return new Value (format, b.Length, b, -1);
		}
		var parts = text.Split (',');
		var bytes = new byte [parts.Length * Size [format]];
		for (int i = 0; i < parts.Length; i++) {
			var b = bytes.AsSpan (i * Size [format]);
			var fraction = parts [i].Split ('/');
			if (format is RATIONAL or SRATIONAL) {
				if (fraction.Length == 2 && long.TryParse (fraction [0], out var n) && long.TryParse (fraction [1], out var d)) {
					Put32 (b, n);
					Put32 (b [4..], d);
				} else if (fraction.Length == 1 && TryNumber (parts [i], out var x)) {
					Put32 (b, (long) Math.Round (x * 10000));
					Put32 (b [4..], 10000);
				} else
					return null;
			} else if (long.TryParse (parts [i].Trim (), out var x)) {
				if (Size [format] == 1)
					b [0] = (byte) x;
				else if (Size [format] == 2)
					Put16 (b, x);
				else
					Put32 (b, x);
			} else
				return null;
		}
		return new Value (format, parts.Length, bytes, -1);
	}

	Value? Find (string tag) =>
		ifds.Select (ifd => ifd.GetValueOrDefault (tag ?? throw new ArgumentNullException (nameof (tag), "tag shouldn't be null"))).FirstOrDefault (v => v != null);

	/// <summary>The first value of an attribute as a number; null where it is absent or not a number.</summary>
	double? Number (string tag)
	{
		if (Find (tag) is not Value v)
			return null;
		double x = v.Format is ASCII or UNDEFINED ? (TryNumber (Text (v), out var parsed) ? parsed : double.NaN) : Number (v, 0);
		return double.IsFinite (x) ? x : null;
	}

	// The Java class's calls of its own overridable members: a managed subclass's override answers them.
	string? Attribute (string tag) =>
		JniPeerMembers.Virtual (this, "getAttribute.(Ljava/lang/String;)Ljava/lang/String;", () => getAttribute (tag), tag);

	int AttributeInt (string tag, int defaultValue) =>
		JniPeerMembers.Virtual (this, "getAttributeInt.(Ljava/lang/String;I)I", () => getAttributeInt (tag, defaultValue), tag, defaultValue);

	void Set (string tag, string? value) =>
		JniPeerMembers.Virtual<object?> (this, "setAttribute.(Ljava/lang/String;Ljava/lang/String;)V", () => { setAttribute (tag, value); return null; }, tag, value);

	/// <summary>
	/// Here every value comes back in its stored text form. The Java class instead gives
	/// GPSTimeStamp as "hh:mm:ss" rather than as three rationals.
	/// </summary>
	public string? getAttribute (string tag) => Find (tag) is Value v ? Text (v) : null;

	public int getAttributeInt (string tag, int defaultValue) => Number (tag) is double x ? (int) x : defaultValue;

	public double getAttributeDouble (string tag, double defaultValue) => Number (tag) ?? defaultValue;

	public byte []? getAttributeBytes (string tag) => (byte []?) Find (tag)?.Bytes.Clone ();

	public bool hasAttribute (string tag) => Find (tag) != null;

	/// <summary>Offset and length of the value's bytes in the file; null where absent or not yet saved.</summary>
	public long []? getAttributeRange (string tag) => Find (tag) is Value { Offset: >= 0 } v ? new [] { v.Offset, v.Bytes.Length } : null;

	/// <summary>Stores the value in the tag's format; a null value removes the tag, a tag not in the table changes nothing.</summary>
	public void setAttribute (string tag, string? value)
	{
		// A GPSTimeStamp given as "hh:mm:ss" fails Encode here and leaves the tag as it was; the
		// Java class turns that form into rationals.
		for (int ifd = 0; ifd < Tags.Length; ifd++) {
			var (name, _, format) = Tags [ifd].FirstOrDefault (t => t.Name == (tag ?? throw new ArgumentNullException (nameof (tag), "tag shouldn't be null")));
			if (name == null)
				continue;
			if (value == null)
				ifds [ifd].Remove (tag);
			else if (Encode (format, value) is Value v)
				ifds [ifd] [tag] = v;
			// This stub stops at the first IFD whose table has the name. The Java class sets or
			// removes the tag in every IFD that lists it, such as XResolution in both IFD0 and
			// IFD1 (IFD1 only when there is a thumbnail).
			return;
		}
	}

	public static bool isSupportedMimeType (string mimeType) =>
		MimeTypes.Contains ((mimeType ?? throw new ArgumentNullException (nameof (mimeType), "mimeType shouldn't be null")).ToLowerInvariant ());

	/// <summary>Writes the file again with an EXIF block rebuilt from the attributes; every other segment and the image data stay as they were.</summary>
	public void saveAttributes ()
	{
		if (path == null && fileDescriptor == null)
			throw new IOException ("ExifInterface does not support saving attributes for the current input.");
		var old = fileDescriptor != null ? ReadAll (fileDescriptor.Stream, 0) : File.ReadAllBytes (path!);
		// Only JPEG is written here; the Java class also saves the attributes of PNG and WebP
		// files.
		if (!IsJpeg (old))
			throw new IOException ("ExifInterface only supports saving attributes on JPEG formats.");
		var segments = Segments (old);
		var output = new MemoryStream ();
		output.Write (old, 0, 2);
		if (Tiff () is byte [] tiff) {
			int length = 2 + ExifId.Length + tiff.Length;
			if (length > 0xFFFF)
				throw new IOException ("The EXIF data does not fit in one APP1 segment.");
			output.Write (new byte [] { 0xFF, 0xE1, (byte) (length >> 8), (byte) length });
			output.Write (ExifId);
			output.Write (tiff);
		}
		foreach (var segment in segments.Where (s => !IsExif (old, s)))
			output.Write (old, segment.Start, segment.End - segment.Start);
		int rest = segments.Count > 0 ? segments [^1].End : 2;
		output.Write (old, rest, old.Length - rest);
		var data = output.ToArray ();
		if (fileDescriptor != null) {
			fileDescriptor.Stream.Position = 0;
			fileDescriptor.Stream.Write (data);
			fileDescriptor.Stream.SetLength (data.Length);
			fileDescriptor.Stream.Flush ();
		} else
			File.WriteAllBytes (path!, data);
		Load (data, 0);
	}

	Value LongValue (long value)
	{
		var bytes = new byte [4];
		Put32 (bytes, value);
		return new Value (LONG, 1, bytes, -1);
	}

	/// <summary>The TIFF data of the EXIF block: header, the IFDs with their pointers and values laid out anew, then the thumbnail; null where there are no attributes.</summary>
	byte []? Tiff ()
	{
		var entries = ifds.Select ((ifd, i) => ifd.Select (p => (Tag: Tags [i].First (t => t.Name == p.Key).Number, Value: p.Value)).ToList ()).ToArray ();
		if (entries.All (e => e.Count == 0))
			return null;
		if (entries [INTEROP].Count > 0)
			entries [EXIF].Add ((INTEROP_POINTER, LongValue (0)));
		if (entries [EXIF].Count > 0)
			entries [IFD0].Add ((EXIF_POINTER, LongValue (0)));
		if (entries [GPS].Count > 0)
			entries [IFD0].Add ((GPS_POINTER, LongValue (0)));
		void Patch (int ifd, int tag, long value)
		{
			int i = entries [ifd].FindIndex (e => e.Tag == tag);
			if (i >= 0)
				entries [ifd] [i] = (tag, LongValue (value));
		}
		void PatchThumbnail (long offset)
		{
			if (thumbnail == null)
				return;
			Patch (IFD1, thumbnailCompressed ? JPEG_OFFSET : STRIP_OFFSETS, offset);
			Patch (IFD1, thumbnailCompressed ? JPEG_LENGTH : STRIP_BYTE_COUNTS, thumbnail.Length);
		}
		// One strip, so that the pointers' sizes are known before the layout.
		PatchThumbnail (0);
		var at = new long [entries.Length];
		long end = 8;
		for (int i = 0; i < entries.Length; i++) {
			entries [i].Sort ((a, b) => a.Tag.CompareTo (b.Tag));
			at [i] = entries [i].Count == 0 ? 0 : end;
			end += entries [i].Count == 0 ? 0 : 6 + entries [i].Sum (e => 12 + (e.Value.Bytes.Length > 4 ? (e.Value.Bytes.Length + 1) & ~1 : 0));
		}
		Patch (IFD0, EXIF_POINTER, at [EXIF]);
		Patch (IFD0, GPS_POINTER, at [GPS]);
		Patch (EXIF, INTEROP_POINTER, at [INTEROP]);
		PatchThumbnail (end);
		var tiff = new byte [end + (thumbnail?.Length ?? 0)];
		tiff [0] = tiff [1] = (byte) (littleEndian ? 'I' : 'M');
		Put16 (tiff.AsSpan (2), 42);
		Put32 (tiff.AsSpan (4), 8);
		for (int i = 0; i < entries.Length; i++) {
			if (entries [i].Count == 0)
				continue;
			int pos = (int) at [i], data = pos + 6 + 12 * entries [i].Count;
			Put16 (tiff.AsSpan (pos), entries [i].Count);
			foreach (var (tag, v) in entries [i]) {
				var entry = tiff.AsSpan (pos + 2);
				Put16 (entry, tag);
				Put16 (entry [2..], v.Format);
				Put32 (entry [4..], v.Count);
				if (v.Bytes.Length > 4) {
					Put32 (entry [8..], data);
					v.Bytes.CopyTo (tiff, data);
					data += (v.Bytes.Length + 1) & ~1;
				} else
					v.Bytes.CopyTo (entry [8..]);
				pos += 12;
			}
			Put32 (tiff.AsSpan (pos + 2), i == IFD0 ? at [IFD1] : 0);
		}
		thumbnail?.CopyTo (tiff, end);
		return tiff;
	}

	Long? Date (string tag, string subSecTag, string offsetTag)
	{
		if (!DateTimeOffset.TryParseExact (Attribute (tag) + (Attribute (offsetTag) ?? "+00:00"), "yyyy:MM:dd HH:mm:sszzz", CultureInfo.InvariantCulture, DateTimeStyles.None, out var time))
			return null;
		long ms = time.ToUnixTimeMilliseconds ();
		var subSec = Attribute (subSecTag);
		if (!string.IsNullOrEmpty (subSec) && subSec.All (char.IsAsciiDigit))
			ms += int.Parse ((subSec + "00").Substring (0, 3));
		return new Long (ms);
	}

	public Long? getDateTime () => Date ("DateTime", "SubSecTime", "OffsetTime");

	public Long? getDateTimeDigitized () => Date ("DateTimeDigitized", "SubSecTimeDigitized", "OffsetTimeDigitized");

	public Long? getDateTimeOriginal () => Date ("DateTimeOriginal", "SubSecTimeOriginal", "OffsetTimeOriginal");

	public Long? getGpsDateTime ()
	{
		var hms = Rationals (Attribute ("GPSTimeStamp"));
		if (hms?.Length != 3 || !DateTimeOffset.TryParseExact (Attribute ("GPSDateStamp") + "+00:00", "yyyy:MM:ddzzz", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
			return null;
		return new Long (date.ToUnixTimeMilliseconds () + (long) Math.Round ((hms [0] * 3600 + hms [1] * 60 + hms [2]) * 1000));
	}

	/// <summary>Writes "DateTime" in UTC and its sub-second tag.</summary>
	public void setDateTime (Long timeStamp)
	{
		var time = DateTimeOffset.FromUnixTimeMilliseconds ((timeStamp ?? throw new ArgumentNullException (nameof (timeStamp), "Timestamp should not be null.")).LongValue ());
		Set ("DateTime", time.ToString ("yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture));
		Set ("SubSecTime", time.Millisecond.ToString ("000", CultureInfo.InvariantCulture));
		// The text is in UTC, so an offset of another zone would no longer hold.
		Set ("OffsetTime", null);
	}

	/// <summary>Values of rationals ("n/d") or decimals joined by commas; null where one is neither.</summary>
	static double []? Rationals (string? text)
	{
		var values = text?.Split (',').Select (part => part.Split ('/') switch {
			[var n, var d] when TryNumber (n, out var x) && TryNumber (d, out var y) && y != 0 => x / y,
			[var x] when TryNumber (x, out var value) => value,
			_ => double.NaN,
		}).ToArray ();
		return values == null || values.Any (double.IsNaN) ? null : values;
	}

	public double []? getLatLong ()
	{
		var latitude = Rationals (Attribute ("GPSLatitude"));
		var longitude = Rationals (Attribute ("GPSLongitude"));
		var latitudeRef = Attribute ("GPSLatitudeRef");
		var longitudeRef = Attribute ("GPSLongitudeRef");
		if (latitude?.Length != 3 || longitude?.Length != 3 || latitudeRef is not ("N" or "S") || longitudeRef is not ("E" or "W"))
			return null;
		return new [] { Degrees (latitude, latitudeRef == "S"), Degrees (longitude, longitudeRef == "W") };
	}

	static double Degrees (double [] dms, bool negative) => (negative ? -1 : 1) * (dms [0] + dms [1] / 60 + dms [2] / 3600);

	public bool getLatLong (float [] output)
	{
		if (getLatLong () is not double [] latLong)
			return false;
		output [0] = (float) latLong [0];
		output [1] = (float) latLong [1];
		return true;
	}

	/// <summary>Degrees, minutes and seconds as rationals, the seconds in ten-thousandths.</summary>
	static string Dms (double degrees)
	{
		long units = (long) Math.Round (Math.Abs (degrees) * 3600 * 10000);
		return $"{units / 36000000}/1,{units / 600000 % 60}/1,{units % 600000}/10000";
	}

	public void setLatLong (double latitude, double longitude)
	{
		if (!(Math.Abs (latitude) <= 90))
			throw new ArgumentException ($"Latitude value {latitude} is not valid.");
		if (!(Math.Abs (longitude) <= 180))
			throw new ArgumentException ($"Longitude value {longitude} is not valid.");
		Set ("GPSLatitudeRef", latitude >= 0 ? "N" : "S");
		Set ("GPSLatitude", Dms (latitude));
		Set ("GPSLongitudeRef", longitude >= 0 ? "E" : "W");
		Set ("GPSLongitude", Dms (longitude));
	}

	/// <summary>From GPSAltitude and GPSAltitudeRef (1: below sea level); the default where the altitude is absent.</summary>
	public double getAltitude (double defaultValue)
	{
		if (Rationals (Attribute ("GPSAltitude")) is not [var altitude])
			return defaultValue;
		return AttributeInt ("GPSAltitudeRef", 0) == 1 ? -altitude : altitude;
	}

	public void setAltitude (double altitude)
	{
		Set ("GPSAltitude", Math.Abs (altitude).ToString (CultureInfo.InvariantCulture));
		Set ("GPSAltitudeRef", altitude >= 0 ? "0" : "1");
	}

	public void setGpsInfo (Location? location)
	{
		if (location == null)
			return;
		Set ("GPSProcessingMethod", location.Provider);
		setLatLong (location.Latitude, location.Longitude);
		setAltitude (location.Altitude);
		Set ("GPSSpeedRef", "K");
		Set ("GPSSpeed", (location.Speed * 3.6).ToString (CultureInfo.InvariantCulture));
		var time = DateTimeOffset.FromUnixTimeMilliseconds (location.Time);
		Set ("GPSDateStamp", time.ToString ("yyyy:MM:dd", CultureInfo.InvariantCulture));
		Set ("GPSTimeStamp", $"{time.Hour}/1,{time.Minute}/1,{time.Second}/1");
	}

	int Orientation () => AttributeInt ("Orientation", 1) is var o and >= 1 and <= 8 ? o : 1;

	void SetOrientation (int degrees, bool flipped) =>
		Set ("Orientation", (flipped ? Flipped : Unflipped) [(degrees % 360 + 360) % 360 / 90].ToString (CultureInfo.InvariantCulture));

	public int getRotationDegrees () => RotationOf [Orientation ()];

	public bool isFlipped () => Flipped.Contains (Orientation ());

	public void rotate (int degree)
	{
		if (degree % 90 != 0)
			throw new ArgumentException ("degree should be a multiple of 90");
		int o = Orientation ();
		SetOrientation (RotationOf [o] + degree, Flipped.Contains (o));
	}

	/// <summary>A horizontal flip after rotation r is the flip followed by rotation -r.</summary>
	public void flipHorizontally ()
	{
		int o = Orientation ();
		SetOrientation (-RotationOf [o], !Flipped.Contains (o));
	}

	/// <summary>A vertical flip is a horizontal one followed by a half turn.</summary>
	public void flipVertically ()
	{
		int o = Orientation ();
		SetOrientation (180 - RotationOf [o], !Flipped.Contains (o));
	}

	public void resetOrientation () => Set ("Orientation", "1");

	public bool hasThumbnail () => thumbnail != null;

	public bool isThumbnailCompressed () => thumbnail != null && thumbnailCompressed;

	/// <summary>The thumbnail's bytes where it is a JPEG.</summary>
	public byte []? getThumbnail () => isThumbnailCompressed () ? getThumbnailBytes () : null;

	public byte []? getThumbnailBytes () => (byte []?) thumbnail?.Clone ();

	/// <summary>
	/// Here the range is given even after attributes have been changed; the Java class throws
	/// IllegalStateException once an attribute has been modified.
	/// </summary>
	public long []? getThumbnailRange () => thumbnail == null ? null : new [] { thumbnailOffset, thumbnail.Length };

	/// <summary>The thumbnail's size: from its JPEG frame header, or from IFD1 for an uncompressed one.</summary>
	public Bitmap? getThumbnailBitmap ()
	{
		// The Java class decodes the thumbnail into a Bitmap. This one only carries a width and
		// height, taken from the JPEG frame header or from IFD1.
		if (thumbnail == null)
			return null;
		if (!thumbnailCompressed)
			return new Bitmap (getAttributeInt ("ThumbnailImageWidth", 0), getAttributeInt ("ThumbnailImageLength", 0));
		var frame = Segments (thumbnail).FirstOrDefault (s => s.Marker is >= 0xC0 and <= 0xCF and not (0xC4 or 0xC8 or 0xCC));
		if (frame.End == 0)
			return null;
		return new Bitmap (thumbnail [frame.Start + 7] << 8 | thumbnail [frame.Start + 8], thumbnail [frame.Start + 5] << 8 | thumbnail [frame.Start + 6]);
	}
}
