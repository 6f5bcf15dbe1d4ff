/*
 * Wraps the Java androidx.exifinterface.media.ExifInterface object so managed code can open an
 * image from a File, FileDescriptor, Stream or path string, then read and change its metadata.
 * Every constructor, property and method forwards through the shared static _members table, which
 * looks up the Java member by name plus JNI signature and invokes it on the Java object held in
 * Handle. Each virtual member has three companions: a cached delegate field, a handler factory
 * named in its Register attribute, and an n_ marshaler that turns Java arguments into managed
 * values and calls back into the virtual member, so a managed override also answers calls made
 * from Java. Outgoing strings, streams and arrays become JNI local references that finally blocks
 * release. Results are turned back into managed strings, arrays or wrappers.
 */
using System;
using Android.Runtime;

namespace AndroidX.ExifInterface.Media;

/// <summary>
/// Binds this managed type to the existing Java class of that name. DoNotGenerateAcw is set because
/// the Java class already exists, so no Java-side wrapper class is produced for this type itself.
/// </summary>
[global::Android.Runtime.Register("androidx/exifinterface/media/ExifInterface", DoNotGenerateAcw = true)]
public class ExifInterface : global::Java.Lang.Object {

	/// <summary>
	/// Per-type lookup table for Java fields, constructors and methods. It is built once from the
	/// Java class name and this managed type. Every member below resolves its JNI IDs through it,
	/// using the name-plus-signature strings it passes, so a typo in one of those strings breaks
	/// only that member.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("androidx/exifinterface/media/ExifInterface", typeof (ExifInterface));

	/// <summary>
	/// Raw JNI handle of the Java class, read from the same peer-type reference that _members
	/// holds. The new modifier hides the base class member of the same name, so code that asks this
	/// type gets this class's handle.
	/// </summary>
	internal static new global::System.IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Hands the base Java.Lang.Object plumbing this type's member table, so base-class operations
	/// resolve against the ExifInterface Java class.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports this type's Java class handle to the base class. It is the same handle that
	/// class_ref returns.
	/// </summary>
	protected override global::System.IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Pairs with ThresholdClass: it returns the managed type that _members was created with.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists instead of creating a new one. The transfer argument
	/// says whether this wrapper takes over the JNI reference in javaReference or leaves it with
	/// the caller. It is the path used when a Java ExifInterface first reaches managed code and
	/// needs a wrapper.
	/// </summary>
	protected ExifInterface (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register ("BITS_PER_SAMPLE_GREYSCALE_1")]
	public static global::System.Collections.Generic.IList<int> BitsPerSampleGreyscale1 {
		get {
			// Each read fetches the static Java int[] field again, by name and by its "[I" type,
			// and returns a new JavaArray<int> over it. TransferLocalRef hands the field read's
			// local reference to that wrapper, so nothing leaks per read.
			return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("BITS_PER_SAMPLE_GREYSCALE_1.[I").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[global::Android.Runtime.Register ("BITS_PER_SAMPLE_GREYSCALE_2")]
	public static global::System.Collections.Generic.IList<int> BitsPerSampleGreyscale2 {
		get {
			// Same read path as BitsPerSampleGreyscale1, for another static field. Nothing is
			// cached, so every access costs one JNI field read.
			return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("BITS_PER_SAMPLE_GREYSCALE_2.[I").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[global::Android.Runtime.Register ("BITS_PER_SAMPLE_RGB")]
	public static global::System.Collections.Generic.IList<int> BitsPerSampleRgb {
		get {
			// Same uncached read again. A caller that needs these values many times can keep the
			// returned list instead of reading the property repeatedly.
			return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("BITS_PER_SAMPLE_RGB.[I").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/constructor[@name='ExifInterface' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/io/File;)V", "")]
	public unsafe ExifInterface (global::Java.IO.File? p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// The base call above passes IntPtr.Zero, so on the usual path Handle is still zero here
		// and a Java object gets created. If a handle is already attached, the constructor returns
		// without creating a second Java object.
		if (Handle != global::System.IntPtr.Zero)
			return;

		try {
			// One JNI argument slot on the stack, so there is no heap allocation. It only has to
			// live until the JNI calls below return, which happens before this constructor ends.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null p0 becomes a JNI null argument. Otherwise the handle of the Java File behind
			// the managed peer is passed.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StartCreateInstance produces the Java object for the runtime type from GetType(), so
			// a managed subclass is accounted for. SetHandle then attaches the resulting local
			// reference to this wrapper and takes ownership of it. FinishCreateInstance completes
			// construction with the same signature and arguments, so it must come after SetHandle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
		} finally {
			// Keeps p0 reachable until both creation steps are done. Without it the File wrapper
			// could be collected once its handle had been read, releasing a reference the Java
			// call still uses.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/constructor[@name='ExifInterface' and count(parameter)=1 and parameter[1][@type='java.io.FileDescriptor']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/io/FileDescriptor;)V", "")]
	public unsafe ExifInterface (global::Java.IO.FileDescriptor? p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != global::System.IntPtr.Zero)
			return;

		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Same creation sequence as the File overload; only the signature string and argument
			// type differ. That string must match the Java constructor exactly, or the lookup
			// fails when this overload first runs.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/FileDescriptor;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/FileDescriptor;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/constructor[@name='ExifInterface' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/io/InputStream;)V", "")]
	public unsafe ExifInterface (global::System.IO.Stream? p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != global::System.IntPtr.Zero)
			return;

		// A .NET Stream has no Java handle of its own, so it is wrapped in a Java InputStream
		// adapter and a local reference to that adapter is passed. The reference is created before
		// the try, so the finally block can delete it whatever happens inside.
		IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
		} finally {
			// Releases only this method's local reference to the adapter. Deleting a JNI local
			// reference does not free the Java object if the Java side still refers to it.
			JNIEnv.DeleteLocalRef (native_p0);
			// Keeps the managed Stream alive for the whole call, since the adapter reads through
			// to it.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/constructor[@name='ExifInterface' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/io/InputStream;I)V", "")]
	public unsafe ExifInterface (global::System.IO.Stream? p0, int p1) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != global::System.IntPtr.Zero)
			return;

		IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			// p1 goes to Java as a plain int right after the stream. No conversion or range check
			// happens here, so any int reaches the Java constructor unchanged.
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;I)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;I)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/constructor[@name='ExifInterface' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
	public unsafe ExifInterface (string? p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != global::System.IntPtr.Zero)
			return;

		// Copies the path into a new Java string whose local reference is deleted in finally. No
		// GC.KeepAlive is needed here, because a .NET string has no Java peer that could be
		// released early.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// Holds the delegate Java calls for getDateTime once a managed subclass is involved. It starts
	/// null and is filled on first request.
	/// </summary>
	static Delegate? cb_getDateTime;
#pragma warning disable 0169
	/// <summary>
	/// Found by name through the third argument of the getter's Register attribute. The first call
	/// creates the delegate around n_GetDateTime and later calls return the cached one, so the
	/// wrapping is done once per process.
	/// </summary>
	static Delegate GetGetDateTimeHandler ()
	{
		if (cb_getDateTime == null)
			cb_getDateTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateTime);
		return cb_getDateTime;
	}

	/// <summary>
	/// Java-to-managed entry point. It maps native__this to its managed wrapper with DoNotTransfer,
	/// because that reference belongs to the JNI caller, then reads the virtual DateTime so an
	/// override runs.
	/// </summary>
	static global::System.IntPtr n_GetDateTime (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The managed result becomes a new local reference for Java to receive; a null DateTime
		// comes back to Java as null.
		return JNIEnv.ToLocalJniHandle (__this.DateTime);
	}
#pragma warning restore 0169

	static Delegate? cb_setDateTime_Ljava_lang_Long_;
#pragma warning disable 0169
	/// <summary>
	/// Same lazy pattern for the setter; it is named by the setter's Register attribute, not the
	/// getter's.
	/// </summary>
	static Delegate GetSetDateTime_Ljava_lang_Long_Handler ()
	{
		if (cb_setDateTime_Ljava_lang_Long_ == null)
			cb_setDateTime_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetDateTime_Ljava_lang_Long_);
		return cb_setDateTime_Ljava_lang_Long_;
	}

	/// <summary>
	/// Setter marshaler: the incoming Long is wrapped without taking ownership and may be null. It
	/// is assigned through the virtual DateTime setter so a managed override sees it.
	/// </summary>
	static void n_SetDateTime_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_timeStamp)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Lang.Long? timeStamp = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_timeStamp, JniHandleOwnership.DoNotTransfer);
		__this.DateTime = timeStamp;
	}
#pragma warning restore 0169

	/// <summary>
	/// Maps to Java getDateTime and setDateTime. The value is a boxed Java Long rather than a .NET
	/// long, so null is a possible result and an accepted input.
	/// </summary>
	public virtual unsafe global::Java.Lang.Long? DateTime {
		[global::Android.Runtime.Register ("getDateTime", "()Ljava/lang/Long;", "GetGetDateTimeHandler")]
		get {
			const string __id = "getDateTime.()Ljava/lang/Long;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef gives the returned local reference to the Long wrapper, so it is
			// not leaked; a zero handle yields null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[global::Android.Runtime.Register ("setDateTime", "(Ljava/lang/Long;)V", "GetSetDateTime_Ljava_lang_Long_Handler")]
		set {
			const string __id = "setDateTime.(Ljava/lang/Long;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null value goes to Java as a JNI null; any other value passes the handle of
				// its Java Long.
				__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds value alive until the Java call returns, for the same reason as in the
				// constructors.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	static Delegate? cb_getDateTimeDigitized;
#pragma warning disable 0169
	static Delegate GetGetDateTimeDigitizedHandler ()
	{
		if (cb_getDateTimeDigitized == null)
			cb_getDateTimeDigitized = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateTimeDigitized);
		return cb_getDateTimeDigitized;
	}

	static global::System.IntPtr n_GetDateTimeDigitized (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Only a getter exists for this value, so this marshaler has no setter twin.
		return JNIEnv.ToLocalJniHandle (__this.DateTimeDigitized);
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only: bound to getDateTimeDigitized, with the same null-or-Long result handling as
	/// DateTime.
	/// </summary>
	public virtual unsafe global::Java.Lang.Long? DateTimeDigitized {
		[global::Android.Runtime.Register ("getDateTimeDigitized", "()Ljava/lang/Long;", "GetGetDateTimeDigitizedHandler")]
		get {
			const string __id = "getDateTimeDigitized.()Ljava/lang/Long;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_getDateTimeOriginal;
#pragma warning disable 0169
	static Delegate GetGetDateTimeOriginalHandler ()
	{
		if (cb_getDateTimeOriginal == null)
			cb_getDateTimeOriginal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateTimeOriginal);
		return cb_getDateTimeOriginal;
	}

	static global::System.IntPtr n_GetDateTimeOriginal (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.DateTimeOriginal);
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only counterpart bound to getDateTimeOriginal; each access is a fresh JNI call.
	/// </summary>
	public virtual unsafe global::Java.Lang.Long? DateTimeOriginal {
		[global::Android.Runtime.Register ("getDateTimeOriginal", "()Ljava/lang/Long;", "GetGetDateTimeOriginalHandler")]
		get {
			const string __id = "getDateTimeOriginal.()Ljava/lang/Long;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_getGpsDateTime;
#pragma warning disable 0169
	static Delegate GetGetGpsDateTimeHandler ()
	{
		if (cb_getGpsDateTime == null)
			cb_getGpsDateTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGpsDateTime);
		return cb_getGpsDateTime;
	}

	static global::System.IntPtr n_GetGpsDateTime (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.GpsDateTime);
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only, bound to getGpsDateTime; a null handle from Java yields null here.
	/// </summary>
	public virtual unsafe global::Java.Lang.Long? GpsDateTime {
		[global::Android.Runtime.Register ("getGpsDateTime", "()Ljava/lang/Long;", "GetGetGpsDateTimeHandler")]
		get {
			const string __id = "getGpsDateTime.()Ljava/lang/Long;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_hasThumbnail;
#pragma warning disable 0169
	static Delegate GetHasThumbnailHandler ()
	{
		if (cb_hasThumbnail == null)
			cb_hasThumbnail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasThumbnail);
		return cb_hasThumbnail;
	}

	static bool n_HasThumbnail (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads through the virtual property so a managed override answers the Java call. A bool
		// needs no handle conversion on the way back.
		return __this.HasThumbnail;
	}
#pragma warning restore 0169

	public virtual unsafe bool HasThumbnail {
		[global::Android.Runtime.Register ("hasThumbnail", "()Z", "GetHasThumbnailHandler")]
		get {
			const string __id = "hasThumbnail.()Z";
			// Primitive results come back by value from InvokeVirtualBooleanMethod, so there is no
			// local reference to release.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	static Delegate? cb_isFlipped;
#pragma warning disable 0169
	static Delegate GetIsFlippedHandler ()
	{
		if (cb_isFlipped == null)
			cb_isFlipped = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFlipped);
		return cb_isFlipped;
	}

	static bool n_IsFlipped (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsFlipped;
	}
#pragma warning restore 0169

	/// <summary>
	/// Each access makes one JNI call to isFlipped; this wrapper keeps no copy of the answer.
	/// </summary>
	public virtual unsafe bool IsFlipped {
		[global::Android.Runtime.Register ("isFlipped", "()Z", "GetIsFlippedHandler")]
		get {
			const string __id = "isFlipped.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	static Delegate? cb_isThumbnailCompressed;
#pragma warning disable 0169
	static Delegate GetIsThumbnailCompressedHandler ()
	{
		if (cb_isThumbnailCompressed == null)
			cb_isThumbnailCompressed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsThumbnailCompressed);
		return cb_isThumbnailCompressed;
	}

	static bool n_IsThumbnailCompressed (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsThumbnailCompressed;
	}
#pragma warning restore 0169

	/// <summary>
	/// Each access is one JNI call to isThumbnailCompressed; no managed state is kept between
	/// calls.
	/// </summary>
	public virtual unsafe bool IsThumbnailCompressed {
		[global::Android.Runtime.Register ("isThumbnailCompressed", "()Z", "GetIsThumbnailCompressedHandler")]
		get {
			const string __id = "isThumbnailCompressed.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	static Delegate? cb_getRotationDegrees;
#pragma warning disable 0169
	static Delegate GetGetRotationDegreesHandler ()
	{
		if (cb_getRotationDegrees == null)
			cb_getRotationDegrees = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRotationDegrees);
		return cb_getRotationDegrees;
	}

	static int n_GetRotationDegrees (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.RotationDegrees;
	}
#pragma warning restore 0169

	/// <summary>
	/// The int from getRotationDegrees is returned as is; this wrapper does no normalisation of it.
	/// </summary>
	public virtual unsafe int RotationDegrees {
		[global::Android.Runtime.Register ("getRotationDegrees", "()I", "GetGetRotationDegreesHandler")]
		get {
			const string __id = "getRotationDegrees.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}
	}

	static Delegate? cb_getThumbnailBitmap;
#pragma warning disable 0169
	static Delegate GetGetThumbnailBitmapHandler ()
	{
		if (cb_getThumbnailBitmap == null)
			cb_getThumbnailBitmap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetThumbnailBitmap);
		return cb_getThumbnailBitmap;
	}

	static global::System.IntPtr n_GetThumbnailBitmap (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.ThumbnailBitmap);
	}
#pragma warning restore 0169

	/// <summary>
	/// Returns an Android Bitmap wrapper for the Java bitmap, or null when the Java call returns
	/// null. Every read makes a new JNI call.
	/// </summary>
	public virtual unsafe global::Android.Graphics.Bitmap? ThumbnailBitmap {
		[global::Android.Runtime.Register ("getThumbnailBitmap", "()Landroid/graphics/Bitmap;", "GetGetThumbnailBitmapHandler")]
		get {
			const string __id = "getThumbnailBitmap.()Landroid/graphics/Bitmap;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The bitmap's local reference passes to the returned wrapper, so its lifetime follows
			// that managed object.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_flipHorizontally;
#pragma warning disable 0169
	static Delegate GetFlipHorizontallyHandler ()
	{
		if (cb_flipHorizontally == null)
			cb_flipHorizontally = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FlipHorizontally);
		return cb_flipHorizontally;
	}

	/// <summary>
	/// Void marshalers return nothing to Java; they only forward to the virtual method so an
	/// override runs.
	/// </summary>
	static void n_FlipHorizontally (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.FlipHorizontally ();
	}
#pragma warning restore 0169

	/// <summary>
	/// No arguments and no result. Any change it causes is held by the Java object behind Handle,
	/// because this wrapper keeps no metadata of its own.
	/// </summary>
	[global::Android.Runtime.Register ("flipHorizontally", "()V", "GetFlipHorizontallyHandler")]
	public virtual unsafe void FlipHorizontally ()
	{
		const string __id = "flipHorizontally.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	static Delegate? cb_flipVertically;
#pragma warning disable 0169
	static Delegate GetFlipVerticallyHandler ()
	{
		if (cb_flipVertically == null)
			cb_flipVertically = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FlipVertically);
		return cb_flipVertically;
	}

	static void n_FlipVertically (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.FlipVertically ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Vertical counterpart of FlipHorizontally, with the same call shape and the same lack of
	/// managed state.
	/// </summary>
	[global::Android.Runtime.Register ("flipVertically", "()V", "GetFlipVerticallyHandler")]
	public virtual unsafe void FlipVertically ()
	{
		const string __id = "flipVertically.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	static Delegate? cb_getAltitude_D;
#pragma warning disable 0169
	static Delegate GetGetAltitude_DHandler ()
	{
		if (cb_getAltitude_D == null)
			cb_getAltitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_D) n_GetAltitude_D);
		return cb_getAltitude_D;
	}

	/// <summary>
	/// defaultValue from Java is passed straight to the managed GetAltitude, so an override sees
	/// the caller's fallback value.
	/// </summary>
	static double n_GetAltitude_D (IntPtr jnienv, IntPtr native__this, double defaultValue)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.GetAltitude (defaultValue);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getAltitude' and count(parameter)=1 and parameter[1][@type='double']]"
	[global::Android.Runtime.Register ("getAltitude", "(D)D", "GetGetAltitude_DHandler")]
	public virtual unsafe double GetAltitude (double p0)
	{
		const string __id = "getAltitude.(D)D";
		global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		// p0 is forwarded to Java getAltitude as its only argument, and the Java double is
		// returned unchanged. For example, GetAltitude(0.0) sends 0.0 and returns whatever double
		// the Java method produces.
		__args [0] = new global::Java.Interop.JniArgumentValue (p0);
		var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
		return __rm;
	}

	static Delegate? cb_getAttribute_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetAttribute_Ljava_lang_String_Handler ()
	{
		if (cb_getAttribute_Ljava_lang_String_ == null)
			cb_getAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAttribute_Ljava_lang_String_);
		return cb_getAttribute_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The tag is copied into a .NET string; DoNotTransfer leaves the Java string reference
		// with the caller.
		string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
		// The managed result becomes a new Java string for the return value; a null result goes
		// back as a JNI null.
		return JNIEnv.NewString (__this.GetAttribute (tag));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getAttribute", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetAttribute_Ljava_lang_String_Handler")]
	public virtual unsafe string? GetAttribute (string? p0)
	{
		const string __id = "getAttribute.(Ljava/lang/String;)Ljava/lang/String;";
		// The tag becomes a Java string local reference before the try, so finally can release it
		// even if the Java call throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetString with TransferLocalRef copies the Java result into a .NET string and
			// releases its local reference; a null result gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_getAttributeBytes_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetAttributeBytes_Ljava_lang_String_Handler ()
	{
		if (cb_getAttributeBytes_Ljava_lang_String_ == null)
			cb_getAttributeBytes_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAttributeBytes_Ljava_lang_String_);
		return cb_getAttributeBytes_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetAttributeBytes_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
		// NewArray builds a new Java byte array from the managed byte[] for the return value.
		return JNIEnv.NewArray (__this.GetAttributeBytes (tag));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getAttributeBytes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getAttributeBytes", "(Ljava/lang/String;)[B", "GetGetAttributeBytes_Ljava_lang_String_Handler")]
	public virtual unsafe byte[]? GetAttributeBytes (string? p0)
	{
		const string __id = "getAttributeBytes.(Ljava/lang/String;)[B";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetArray turns the Java byte[] into a managed Array, choosing its element type from
			// typeof(byte); the cast narrows it to byte[]. A null Java result gives null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_getAttributeDouble_Ljava_lang_String_D;
#pragma warning disable 0169
	static Delegate GetGetAttributeDouble_Ljava_lang_String_DHandler ()
	{
		if (cb_getAttributeDouble_Ljava_lang_String_D == null)
			cb_getAttributeDouble_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_D) n_GetAttributeDouble_Ljava_lang_String_D);
		return cb_getAttributeDouble_Ljava_lang_String_D;
	}

	static double n_GetAttributeDouble_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, double defaultValue)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
		// Both the tag and defaultValue reach the managed override unchanged.
		return __this.GetAttributeDouble (tag, defaultValue);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getAttributeDouble' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double']]"
	[global::Android.Runtime.Register ("getAttributeDouble", "(Ljava/lang/String;D)D", "GetGetAttributeDouble_Ljava_lang_String_DHandler")]
	public virtual unsafe double GetAttributeDouble (string? p0, double p1)
	{
		const string __id = "getAttributeDouble.(Ljava/lang/String;D)D";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			// p1 is the fallback double, sent as the second argument after the tag. For example,
			// GetAttributeDouble(tag, -1.0) sends -1.0 in that slot and returns the Java double as
			// is.
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
			return __rm;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_getAttributeInt_Ljava_lang_String_I;
#pragma warning disable 0169
	static Delegate GetGetAttributeInt_Ljava_lang_String_IHandler ()
	{
		if (cb_getAttributeInt_Ljava_lang_String_I == null)
			cb_getAttributeInt_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetAttributeInt_Ljava_lang_String_I);
		return cb_getAttributeInt_Ljava_lang_String_I;
	}

	static int n_GetAttributeInt_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, int defaultValue)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
		// Same pattern with an int fallback: the tag is copied and defaultValue is forwarded
		// unchanged.
		return __this.GetAttributeInt (tag, defaultValue);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getAttributeInt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register ("getAttributeInt", "(Ljava/lang/String;I)I", "GetGetAttributeInt_Ljava_lang_String_IHandler")]
	public virtual unsafe int GetAttributeInt (string? p0, int p1)
	{
		const string __id = "getAttributeInt.(Ljava/lang/String;I)I";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			// Second argument is the int fallback. GetAttributeInt(tag, 0) sends 0 there and
			// returns the Java int without any managed check.
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_getAttributeRange_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetAttributeRange_Ljava_lang_String_Handler ()
	{
		if (cb_getAttributeRange_Ljava_lang_String_ == null)
			cb_getAttributeRange_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAttributeRange_Ljava_lang_String_);
		return cb_getAttributeRange_Ljava_lang_String_;
	}

	static global::System.IntPtr n_GetAttributeRange_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
		// The long[] from the override is turned into a new Java long array for the caller.
		return JNIEnv.NewArray (__this.GetAttributeRange (tag));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getAttributeRange' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("getAttributeRange", "(Ljava/lang/String;)[J", "GetGetAttributeRange_Ljava_lang_String_Handler")]
	public virtual unsafe long[]? GetAttributeRange (string? p0)
	{
		const string __id = "getAttributeRange.(Ljava/lang/String;)[J";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Turned into a managed long[] through the long element type; null when Java returns
			// no array.
			return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_getLatLong;
#pragma warning disable 0169
	static Delegate GetGetLatLongHandler ()
	{
		if (cb_getLatLong == null)
			cb_getLatLong = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatLong);
		return cb_getLatLong;
	}

	static global::System.IntPtr n_GetLatLong (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The double[] from the override becomes a new Java double array; the no-argument overload
		// has no output buffer to copy back.
		return JNIEnv.NewArray (__this.GetLatLong ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getLatLong' and count(parameter)=0]"
	[global::Android.Runtime.Register ("getLatLong", "()[D", "GetGetLatLongHandler")]
	public virtual unsafe double[]? GetLatLong ()
	{
		const string __id = "getLatLong.()[D";
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// Gives a managed double[] built from the Java array, or null when Java returns none.
		return (double[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
	}

	static Delegate? cb_getLatLong_arrayF;
#pragma warning disable 0169
	static Delegate GetGetLatLong_arrayFHandler ()
	{
		if (cb_getLatLong_arrayF == null)
			cb_getLatLong_arrayF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_GetLatLong_arrayF);
		return cb_getLatLong_arrayF;
	}

	static bool n_GetLatLong_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_output)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Java float array arrives as a managed array so an override can write into it;
		// DoNotTransfer leaves the reference with Java.
		float[]? output = (float[]?) JNIEnv.GetArray (native_output, JniHandleOwnership.DoNotTransfer, typeof (float));
		var __ret = __this.GetLatLong (output);
		// After the override returns, its writes are copied back into the Java array so the Java
		// caller sees them. With a null array there is nothing to copy, so this step is skipped.
		if (output != null)
			JNIEnv.CopyArray (output, native_output);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getLatLong' and count(parameter)=1 and parameter[1][@type='float[]']]"
	[global::Android.Runtime.Register ("getLatLong", "([F)Z", "GetGetLatLong_arrayFHandler")]
	public virtual unsafe bool GetLatLong (float[]? p0)
	{
		const string __id = "getLatLong.([F)Z";
		// Creates a Java float array from p0, so the Java method gets its own array to read and
		// write.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			// Copy-back runs in finally, so p0 receives whatever the Java array holds after the
			// call. For example, with p0 = new float[2], values written into the Java array's two
			// slots end up in p0[0] and p0[1]. The local reference is deleted only in this branch,
			// where p0 is non-null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// Keeps p0 alive until the copy-back is finished.
			global::System.GC.KeepAlive (p0);
		}
	}

	static Delegate? cb_getThumbnail;
#pragma warning disable 0169
	static Delegate GetGetThumbnailHandler ()
	{
		if (cb_getThumbnail == null)
			cb_getThumbnail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetThumbnail);
		return cb_getThumbnail;
	}

	static global::System.IntPtr n_GetThumbnail (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The managed byte[] becomes a new Java byte array, the same way as in the
		// GetThumbnailBytes marshaler.
		return JNIEnv.NewArray (__this.GetThumbnail ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getThumbnail' and count(parameter)=0]"
	[global::Android.Runtime.Register ("getThumbnail", "()[B", "GetGetThumbnailHandler")]
	public virtual unsafe byte[]? GetThumbnail ()
	{
		const string __id = "getThumbnail.()[B";
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// Bound to Java getThumbnail; the result is turned into a managed byte[], or null when
		// Java returns no array.
		return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	static Delegate? cb_getThumbnailBytes;
#pragma warning disable 0169
	static Delegate GetGetThumbnailBytesHandler ()
	{
		if (cb_getThumbnailBytes == null)
			cb_getThumbnailBytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetThumbnailBytes);
		return cb_getThumbnailBytes;
	}

	static global::System.IntPtr n_GetThumbnailBytes (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewArray (__this.GetThumbnailBytes ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getThumbnailBytes' and count(parameter)=0]"
	[global::Android.Runtime.Register ("getThumbnailBytes", "()[B", "GetGetThumbnailBytesHandler")]
	public virtual unsafe byte[]? GetThumbnailBytes ()
	{
		// Same ()[B signature as GetThumbnail but a different Java method name, so _members
		// resolves the two as separate methods.
		const string __id = "getThumbnailBytes.()[B";
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	static Delegate? cb_getThumbnailRange;
#pragma warning disable 0169
	static Delegate GetGetThumbnailRangeHandler ()
	{
		if (cb_getThumbnailRange == null)
			cb_getThumbnailRange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetThumbnailRange);
		return cb_getThumbnailRange;
	}

	static global::System.IntPtr n_GetThumbnailRange (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The long[] from the override is turned into a new Java long array for the return.
		return JNIEnv.NewArray (__this.GetThumbnailRange ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='getThumbnailRange' and count(parameter)=0]"
	[global::Android.Runtime.Register ("getThumbnailRange", "()[J", "GetGetThumbnailRangeHandler")]
	public virtual unsafe long[]? GetThumbnailRange ()
	{
		const string __id = "getThumbnailRange.()[J";
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		// Turned into a managed long[] through the long element type; null when Java returns no
		// array.
		return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
	}

	static Delegate? cb_hasAttribute_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetHasAttribute_Ljava_lang_String_Handler ()
	{
		if (cb_hasAttribute_Ljava_lang_String_ == null)
			cb_hasAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasAttribute_Ljava_lang_String_);
		return cb_hasAttribute_Ljava_lang_String_;
	}

	static bool n_HasAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
		// The bool from the managed HasAttribute goes straight back to Java.
		return __this.HasAttribute (tag);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='hasAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("hasAttribute", "(Ljava/lang/String;)Z", "GetHasAttribute_Ljava_lang_String_Handler")]
	public virtual unsafe bool HasAttribute (string? p0)
	{
		const string __id = "hasAttribute.(Ljava/lang/String;)Z";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			// Only the tag's local reference needs cleanup; the bool result needs none.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='isSupportedMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("isSupportedMimeType", "(Ljava/lang/String;)Z", "")]
	public static unsafe bool IsSupportedMimeType (string? p0)
	{
		// Static and not virtual, so the call resolves through _members.StaticMethods on the class
		// rather than on an instance. It can run before any ExifInterface exists, and the empty
		// handler name means no n_ marshaler is bound for it.
		const string __id = "isSupportedMimeType.(Ljava/lang/String;)Z";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_resetOrientation;
#pragma warning disable 0169
	static Delegate GetResetOrientationHandler ()
	{
		if (cb_resetOrientation == null)
			cb_resetOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetOrientation);
		return cb_resetOrientation;
	}

	static void n_ResetOrientation (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Forwards to the virtual ResetOrientation so a managed override answers the Java call.
		__this.ResetOrientation ();
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("resetOrientation", "()V", "GetResetOrientationHandler")]
	public virtual unsafe void ResetOrientation ()
	{
		const string __id = "resetOrientation.()V";
		// Void call with no arguments, the same shape as the flip methods.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	static Delegate? cb_rotate_I;
#pragma warning disable 0169
	static Delegate GetRotate_IHandler ()
	{
		if (cb_rotate_I == null)
			cb_rotate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Rotate_I);
		return cb_rotate_I;
	}

	static void n_Rotate_I (IntPtr jnienv, IntPtr native__this, int degree)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// degree from Java reaches the managed override unchanged.
		__this.Rotate (degree);
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("rotate", "(I)V", "GetRotate_IHandler")]
	public virtual unsafe void Rotate (int p0)
	{
		const string __id = "rotate.(I)V";
		global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		// p0 goes to Java rotate as a plain int, with no check or normalisation here. For example,
		// Rotate(450) sends 450 unchanged.
		__args [0] = new global::Java.Interop.JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	static Delegate? cb_saveAttributes;
#pragma warning disable 0169
	static Delegate GetSaveAttributesHandler ()
	{
		if (cb_saveAttributes == null)
			cb_saveAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SaveAttributes);
		return cb_saveAttributes;
	}

	static void n_SaveAttributes (IntPtr jnienv, IntPtr native__this)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// An override of SaveAttributes runs here when Java calls saveAttributes on a managed
		// subclass.
		__this.SaveAttributes ();
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("saveAttributes", "()V", "GetSaveAttributesHandler")]
	public virtual unsafe void SaveAttributes ()
	{
		const string __id = "saveAttributes.()V";
		// Forwards the save request to the Java object with no arguments. An exception thrown by
		// the Java method surfaces to the managed caller from this invoke call.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	static Delegate? cb_setAltitude_D;
#pragma warning disable 0169
	static Delegate GetSetAltitude_DHandler ()
	{
		if (cb_setAltitude_D == null)
			cb_setAltitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetAltitude_D);
		return cb_setAltitude_D;
	}

	static void n_SetAltitude_D (IntPtr jnienv, IntPtr native__this, double altitude)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The altitude double is passed to the override unchanged.
		__this.SetAltitude (altitude);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='setAltitude' and count(parameter)=1 and parameter[1][@type='double']]"
	[global::Android.Runtime.Register ("setAltitude", "(D)V", "GetSetAltitude_DHandler")]
	public virtual unsafe void SetAltitude (double p0)
	{
		const string __id = "setAltitude.(D)V";
		global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		// The altitude goes to Java setAltitude as the only argument, with no managed check.
		__args [0] = new global::Java.Interop.JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	static Delegate? cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ == null)
			cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetAttribute_Ljava_lang_String_Ljava_lang_String_);
		return cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
	}

	static void n_SetAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_value)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
		// value may be null and is passed on to the override as null.
		string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
		__this.SetAttribute (tag, value);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("setAttribute", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe void SetAttribute (string? p0, string? p1)
	{
		const string __id = "setAttribute.(Ljava/lang/String;Ljava/lang/String;)V";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		// Both strings become local references before the try; finally releases both, even if the
		// Java call throws.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate? cb_setGpsInfo_Landroid_location_Location_;
#pragma warning disable 0169
	static Delegate GetSetGpsInfo_Landroid_location_Location_Handler ()
	{
		if (cb_setGpsInfo_Landroid_location_Location_ == null)
			cb_setGpsInfo_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGpsInfo_Landroid_location_Location_);
		return cb_setGpsInfo_Landroid_location_Location_;
	}

	static void n_SetGpsInfo_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Location wrapper is obtained without taking ownership; a null Java location stays
		// null.
		global::Android.Locations.Location? location = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_location, JniHandleOwnership.DoNotTransfer);
		__this.SetGpsInfo (location);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='setGpsInfo' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
	[global::Android.Runtime.Register ("setGpsInfo", "(Landroid/location/Location;)V", "GetSetGpsInfo_Landroid_location_Location_Handler")]
	public virtual unsafe void SetGpsInfo (global::Android.Locations.Location? p0)
	{
		const string __id = "setGpsInfo.(Landroid/location/Location;)V";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null Location goes to Java as a JNI null argument; otherwise the handle of the
			// Location peer is passed.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the Location wrapper alive until Java has finished with its handle.
			global::System.GC.KeepAlive (p0);
		}
	}

	static Delegate? cb_setLatLong_DD;
#pragma warning disable 0169
	static Delegate GetSetLatLong_DDHandler ()
	{
		if (cb_setLatLong_DD == null)
			cb_setLatLong_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_V) n_SetLatLong_DD);
		return cb_setLatLong_DD;
	}

	static void n_SetLatLong_DD (IntPtr jnienv, IntPtr native__this, double latitude, double longitude)
	{
		global::AndroidX.ExifInterface.Media.ExifInterface __this = global::Java.Lang.Object.GetObject<global::AndroidX.ExifInterface.Media.ExifInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Latitude and longitude are passed to the override in the order Java supplied them.
		__this.SetLatLong (latitude, longitude);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='androidx.exifinterface.media']/class[@name='ExifInterface']/method[@name='setLatLong' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
	[global::Android.Runtime.Register ("setLatLong", "(DD)V", "GetSetLatLong_DDHandler")]
	public virtual unsafe void SetLatLong (double p0, double p1)
	{
		const string __id = "setLatLong.(DD)V";
		global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
		// Order matters: p0 goes first and p1 second, matching the latitude, longitude order in
		// n_SetLatLong_DD, so swapping the arguments swaps the coordinates. For example,
		// SetLatLong(48.0, 2.0) sends 48.0 then 2.0.
		__args [0] = new global::Java.Interop.JniArgumentValue (p0);
		__args [1] = new global::Java.Interop.JniArgumentValue (p1);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

}
