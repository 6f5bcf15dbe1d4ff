/*
 * Stand-ins for the Java classes java.lang.Object, java.lang.Long, java.io.File and
 * java.io.FileDescriptor, as their managed peers. Each object made in managed code is its own
 * object on the Java side: its constructor gives it a handle in the handle table (Android.Runtime).
 */
using System;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		/// <summary>Makes the object its own object on the Java side.</summary>
		public Object ()
		{
			SetHandle (JNIEnv.NewRef (this), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>Wraps the Java object behind the handle, if any.</summary>
		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>Takes the handle and binds this peer to the Java object behind it.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			JNIEnv.Bind (value, this);
		}

		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class =>
			(T?) JNIEnv.Peer (JNIEnv.Take (handle, transfer));

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class =>
			GetObject<T> (handle, transfer);
	}

	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Object {

		readonly long value;

		public Long (long value)
		{
			this.value = value;
		}

		public long LongValue () => value;

		public override string ToString () => value.ToString ();
	}
}

namespace Java.IO {

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : global::Java.Lang.Object {

		public File (string path)
		{
			Path = path;
		}

		public string Path { get; }
	}

	/// <summary>An open file: here, over a FileStream opened for reading (and writing, to save to it).</summary>
	[Register ("java/io/FileDescriptor", DoNotGenerateAcw = true)]
	public sealed class FileDescriptor : global::Java.Lang.Object {

		public FileDescriptor (global::System.IO.FileStream stream)
		{
			Stream = stream;
		}

		internal global::System.IO.FileStream Stream { get; }
	}
}
