/*
 * Stand-in for Java.Interop, the member lookup and call layer under the binding. A Java class is one
 * of the classes in this folder that carries a Register attribute with its Java name; a member is
 * found by its "name.signature" text, the signature worked out from the .NET method's parameter and
 * result types. Where a managed subclass overrides a registered member, the Java class's own calls of
 * that member go to the override through its n_ marshaler, as they would on Android.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop;

public readonly struct JniObjectReference {

	internal JniObjectReference (IntPtr handle)
	{
		Handle = handle;
	}

	public IntPtr Handle { get; }
}

/// <summary>One JNI argument: a handle or a primitive value in the same slot.</summary>
[StructLayout (LayoutKind.Explicit)]
public struct JniArgumentValue {

	[FieldOffset (0)] internal IntPtr l;
	[FieldOffset (0)] internal int i;
	[FieldOffset (0)] internal double d;

	public JniArgumentValue (IntPtr value)
	{
		this = default;
		l = value;
	}

	public JniArgumentValue (int value)
	{
		this = default;
		i = value;
	}

	public JniArgumentValue (double value)
	{
		this = default;
		d = value;
	}

	internal object? ToObject (Type type) =>
		type == typeof (int) ? i : type == typeof (double) ? d : JNIEnv.Resolve (l);
}

/// <summary>A Java class: the .NET class of this folder that stands for it.</summary>
public sealed class JniPeerType {

	static readonly ConcurrentDictionary<(Type, string), MethodBase> members = new ();

	internal JniPeerType (string name)
	{
		Name = name;
		Class = typeof (JniPeerType).Assembly.GetTypes ().FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name)
			?? throw new TypeLoadException ($"No Java class {name}.");
		PeerReference = new JniObjectReference (JNIEnv.NewRef (Class));
	}

	public JniObjectReference PeerReference { get; }
	internal string Name { get; }
	internal Type Class { get; }

	internal static string Descriptor (Type t) =>
		t == typeof (void) ? "V" : t == typeof (bool) ? "Z" : t == typeof (byte) ? "B" : t == typeof (int) ? "I" : t == typeof (long) ? "J"
		: t == typeof (float) ? "F" : t == typeof (double) ? "D" : t.IsArray ? "[" + Descriptor (t.GetElementType ()!)
		: t == typeof (string) ? "Ljava/lang/String;" : t == typeof (global::System.IO.Stream) ? "Ljava/io/InputStream;"
		: "L" + t.GetCustomAttribute<RegisterAttribute> (false)!.Name + ";";

	internal static string Signature (MethodBase m) =>
		"(" + string.Concat (m.GetParameters ().Select (p => Descriptor (p.ParameterType))) + ")" + Descriptor ((m as MethodInfo)?.ReturnType ?? typeof (void));

	/// <summary>Finds a member by "name.signature", a constructor by ".ctor" and its signature.</summary>
	internal MethodBase Member (string id) => members.GetOrAdd ((Class, id), key => {
		int dot = id.IndexOf ('.', 1);
		var name = id.Substring (0, dot);
		var candidates = name == ".ctor" ? Class.GetConstructors () : (IEnumerable<MethodBase>) Class.GetMethods ().Where (m => m.Name == name);
		return candidates.FirstOrDefault (m => Signature (m) == id.Substring (dot + 1))
			?? throw new MissingMemberException ($"No member {id} in Java class {Name}.");
	});

	internal static unsafe object?[] Arguments (MethodBase m, JniArgumentValue* args) =>
		m.GetParameters ().Select ((p, i) => args [i].ToObject (p.ParameterType)).ToArray ();

	/// <summary>Runs a member of the Java class itself; what the Java code throws comes out as it is.</summary>
	internal static object? Run (MethodBase m, object? target, object?[] args) =>
		m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);

	internal unsafe object? Invoke (string id, object? target, JniArgumentValue* args)
	{
		var m = Member (id);
		return Run (m, target, Arguments (m, args));
	}
}

public class JniPeerMembers {

	/// <summary>The registered members that each managed subclass overrides: "name.signature" and the delegate of its n_ marshaler.</summary>
	static readonly ConcurrentDictionary<Type, Dictionary<string, Delegate>> overridesOfType = new ();
	/// <summary>The overrides that answer the Java class's own calls on an object made for a managed subclass.</summary>
	static readonly ConditionalWeakTable<object, Dictionary<string, Delegate>> overridesOfObject = new ();

	public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
	{
		JniPeerType = new JniPeerType (jniPeerTypeName);
		ManagedPeerType = managedPeerType;
		InstanceMethods = new JniInstanceMethods (this);
		StaticMethods = new JniStaticMethods (JniPeerType);
		StaticFields = new JniStaticFields (JniPeerType);
	}

	public JniPeerType JniPeerType { get; }
	public Type ManagedPeerType { get; }
	public JniInstanceMethods InstanceMethods { get; }
	public JniStaticMethods StaticMethods { get; }
	public JniStaticFields StaticFields { get; }

	/// <summary>Calls the connector named in the Register attribute of each member that the subclass overrides, once for the type.</summary>
	Dictionary<string, Delegate> OverridesOf (Type type) => overridesOfType.GetOrAdd (type, t => t
		.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
		.Select (m => (Override: m, Base: m.GetBaseDefinition ()))
		.Select (p => (p.Override, p.Base, Register: p.Base.GetCustomAttribute<RegisterAttribute> (false)))
		.Where (p => p.Override.DeclaringType != p.Base.DeclaringType && !string.IsNullOrEmpty (p.Register?.Connector) && p.Base.DeclaringType!.IsAssignableFrom (ManagedPeerType))
		.ToDictionary (p => p.Register!.Name + "." + p.Register.Signature, p => (Delegate) p.Base.DeclaringType!
			.GetMethod (p.Register!.Connector!, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!
			.Invoke (null, null)!));

	/// <summary>
	/// A call that the Java class makes to one of its own overridable members. Where the object was
	/// made for a managed subclass that overrides it, the n_ marshaler runs with the JNI environment,
	/// the object's handle and the arguments as handles, and its result comes back to the Java side;
	/// otherwise the Java class's own member runs.
	/// </summary>
	internal static T Virtual<T> (object self, string id, Func<T> own, params object?[] args)
	{
		if (!overridesOfObject.TryGetValue (self, out var overrides) || !overrides.TryGetValue (id, out var handler))
			return own ();
		var handles = new List<IntPtr> ();
		IntPtr Ref (object? value)
		{
			var handle = JNIEnv.NewRef (value);
			handles.Add (handle);
			return handle;
		}
		var jniArgs = new object? [] { IntPtr.Zero, Ref (self) }
			.Concat (args.Select (a => a is int or double or bool ? a : Ref (a))).ToArray ();
		try {
			var result = JniPeerType.Run (handler.Method, handler.Target, jniArgs);
			return (T) (result is IntPtr h ? JNIEnv.Take (h, JniHandleOwnership.TransferLocalRef) : result)!;
		} finally {
			handles.ForEach (JNIEnv.DeleteLocalRef);
		}
	}

	public sealed class JniInstanceMethods {

		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		/// <summary>Allocates the Java object; a managed subclass's overrides are noted for it.</summary>
		public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			var self = RuntimeHelpers.GetUninitializedObject (members.JniPeerType.Class);
			var overrides = members.OverridesOf (declaringType);
			if (overrides.Count > 0)
				overridesOfObject.Add (self, overrides);
			return new JniObjectReference (JNIEnv.NewRef (self));
		}

		/// <summary>Runs the Java constructor on the object that StartCreateInstance allocated.</summary>
		public unsafe void FinishCreateInstance (string constructorSignature, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			members.JniPeerType.Invoke (".ctor." + constructorSignature, JNIEnv.Resolve (self.Handle), parameters);

		// A call from managed code runs the Java class's own member, so an override that calls base does not come back to itself.
		unsafe object? Invoke (string id, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			members.JniPeerType.Invoke (id, JNIEnv.Resolve (self.Handle), parameters);

		public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			new JniObjectReference (JNIEnv.NewRef (Invoke (encodedMember, self, parameters)));

		public unsafe void InvokeVirtualVoidMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			Invoke (encodedMember, self, parameters);

		public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			(bool) Invoke (encodedMember, self, parameters)!;

		public unsafe int InvokeVirtualInt32Method (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			(int) Invoke (encodedMember, self, parameters)!;

		public unsafe double InvokeVirtualDoubleMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
			(double) Invoke (encodedMember, self, parameters)!;
	}

	public sealed class JniStaticMethods {

		readonly JniPeerType type;

		internal JniStaticMethods (JniPeerType type)
		{
			this.type = type;
		}

		public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) =>
			(bool) type.Invoke (encodedMember, null, parameters)!;
	}

	public sealed class JniStaticFields {

		readonly JniPeerType type;

		internal JniStaticFields (JniPeerType type)
		{
			this.type = type;
		}

		/// <summary>Reads a static field by "name.descriptor"; the result is a new reference.</summary>
		public JniObjectReference GetObjectValue (string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			var field = type.Class.GetField (encodedMember.Substring (0, dot), BindingFlags.Static | BindingFlags.Public);
			if (field == null || JniPeerType.Descriptor (field.FieldType) != encodedMember.Substring (dot + 1))
				throw new MissingFieldException ($"No field {encodedMember} in Java class {type.Name}.");
			return new JniObjectReference (JNIEnv.NewRef (field.GetValue (null)));
		}
	}
}
