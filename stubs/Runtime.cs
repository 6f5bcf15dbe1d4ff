/*
 * Stand-in for Android.Runtime, the part of the Android runtime that the binding calls. No JVM runs
 * here: a "JNI handle" is a key into a table of the objects on the Java side (strings, arrays,
 * streams, instances of the Java classes in this folder), and each managed peer is bound to the
 * Java-side object behind its handle.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Android.Runtime;

/// <summary>Names the Java class, member and signature of a managed type or member, and the connector that makes its n_ marshaler's delegate.</summary>
[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
public sealed class RegisterAttribute : Attribute {

	public RegisterAttribute (string name)
	{
		Name = name;
	}

	public RegisterAttribute (string name, string signature, string connector) : this (name)
	{
		Signature = signature;
		Connector = connector;
	}

	public string Name { get; }
	public string? Signature { get; }
	public string? Connector { get; }
	public bool DoNotGenerateAcw { get; set; }
}

public enum JniHandleOwnership {
	DoNotTransfer = 0,
	TransferLocalRef = 1,
}

/// <summary>The handle table: every handle stands for one reference to an object on the Java side.</summary>
public static class JNIEnv {

	static readonly ConcurrentDictionary<IntPtr, object> refs = new ();
	static readonly ConditionalWeakTable<object, global::Java.Lang.Object> peers = new ();
	static long last;

	internal static IntPtr NewRef (object? value)
	{
		if (value == null)
			return IntPtr.Zero;
		var handle = new IntPtr (Interlocked.Increment (ref last));
		refs [handle] = value;
		return handle;
	}

	/// <summary>The Java-side object that a handle stands for; null for a zero handle.</summary>
	internal static object? Resolve (IntPtr handle)
	{
		if (handle == IntPtr.Zero)
			return null;
		return refs.TryGetValue (handle, out var value) ? value : throw new ArgumentException ($"Invalid JNI handle 0x{handle:x}.");
	}

	/// <summary>Resolves the handle and, where the caller hands its reference over, deletes it.</summary>
	internal static object? Take (IntPtr handle, JniHandleOwnership transfer)
	{
		var value = Resolve (handle);
		if (transfer == JniHandleOwnership.TransferLocalRef)
			DeleteLocalRef (handle);
		return value;
	}

	internal static void Bind (IntPtr handle, global::Java.Lang.Object peer) => peers.AddOrUpdate (Resolve (handle)!, peer);

	/// <summary>The managed peer of the object behind a handle, or that object itself where it has none.</summary>
	internal static object? Peer (object? value) => value != null && peers.TryGetValue (value, out var peer) ? peer : value;

	public static IntPtr NewString (string? text) => NewRef (text);

	public static string? GetString (IntPtr handle, JniHandleOwnership transfer) => (string?) Take (handle, transfer);

	public static void DeleteLocalRef (IntPtr handle) => refs.TryRemove (handle, out _);

	/// <summary>A new Java array, a copy of the managed one.</summary>
	public static IntPtr NewArray (Array? array) => NewRef (array?.Clone ());

	/// <summary>A managed copy of the Java array.</summary>
	public static Array? GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
	{
		var array = (Array?) Take (handle, transfer);
		if (array != null && array.GetType ().GetElementType () != elementType)
			throw new InvalidCastException ($"The Java array holds {array.GetType ().GetElementType ()}, not {elementType}.");
		return (Array?) array?.Clone ();
	}

	public static void CopyArray (IntPtr source, Array destination) => Array.Copy ((Array) Resolve (source)!, destination, destination.Length);

	public static void CopyArray (Array source, IntPtr destination) => Array.Copy (source, (Array) Resolve (destination)!, source.Length);

	/// <summary>A new reference to the Java-side object behind a managed peer.</summary>
	public static IntPtr ToLocalJniHandle (global::Java.Lang.Object? value) => value == null ? IntPtr.Zero : NewRef (Resolve (value.Handle));
}

public static class JNINativeWrapper {

	/// <summary>The delegate that the Java side calls; here it is called as it is.</summary>
	public static Delegate CreateDelegate (Delegate dlg) => dlg;
}

public static class JavaArray<T> {

	public static IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (T[]?) JNIEnv.GetArray (handle, transfer, typeof (T));
}

/// <summary>Hands a .NET stream to the Java side, where it is read as a java.io.InputStream.</summary>
public static class InputStreamAdapter {

	public static IntPtr ToLocalJniHandle (global::System.IO.Stream? stream) => JNIEnv.NewRef (stream);
}

public class XAPeerMembers : global::Java.Interop.JniPeerMembers {

	public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
	{
	}
}
