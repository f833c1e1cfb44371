/*
 * Stand-in for the Java VM that hosts the binding on Android. Java objects are plain C# objects
 * (JObject and its subclasses); an IntPtr handle is a local or global reference to one in the
 * handle table, and 0 is null. A Java class is a JavaClass built from a C# class marked with
 * [JavaClass], whose [Java] methods are its Java methods, found by name and JNI signature. A
 * managed object made in C# gets a Java object whose class is made from the managed type: Java's
 * calls on it go through the [Register] connectors of the interfaces that the type implements.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Android.Runtime;

namespace StandIn {

	[AttributeUsage (AttributeTargets.Class, Inherited = false)]
	sealed class JavaClassAttribute : Attribute {
		public JavaClassAttribute (string name, params Type [] interfaces)
		{
			Name = name;
			Interfaces = interfaces;
		}

		public string Name { get; }
		public Type [] Interfaces { get; }
	}

	/// <summary>
	/// Marks a Java method. A C# static method marked so is a Java instance method when it is
	/// called on an object, which it receives first (an interface's default method), and a Java
	/// static method otherwise.
	/// </summary>
	[AttributeUsage (AttributeTargets.Method)]
	sealed class JavaAttribute : Attribute {
		public JavaAttribute (string name, string signature) => Key = name + signature;

		public string Key { get; }
	}

	[JavaClass ("java/lang/Object")]
	class JObject {
		static int count;
		readonly int number = Interlocked.Increment (ref count);

		/// <summary>Set on the Java object of a managed object made in C#.</summary>
		internal JavaClass managedClass;

		public JavaClass Class => managedClass ?? JavaClass.Of (GetType ());

		[Java ("<init>", "()V")]
		void Init ()
		{
		}

		[Java ("equals", "(Ljava/lang/Object;)Z")]
		public virtual bool JavaEquals (JObject other) => other == this;

		[Java ("toString", "()Ljava/lang/String;")]
		public virtual JString JavaToString () => new JString (Class.Name.Replace ('/', '.') + "@" + number.ToString ("x"));
	}

	[JavaClass ("java/lang/CharSequence")]
	static class JCharSequence {
	}

	[JavaClass ("java/lang/String", typeof (JCharSequence))]
	sealed class JString : JObject {
		public JString (string text) => Text = text;

		public string Text { get; }

		public override bool JavaEquals (JObject other) => other is JString s && s.Text == Text;

		public override JString JavaToString () => this;
	}

	[JavaClass ("java/lang/Class")]
	sealed class JavaClass : JObject {
		static readonly ConcurrentDictionary<Type, JavaClass> classes = new ();
		static readonly ConcurrentDictionary<string, JavaClass> named = new ();

		readonly ConcurrentDictionary<string, Func<JObject, object [], object>> methods = new ();
		readonly Type impl;

		public string Name { get; }
		public JavaClass Super { get; }
		public JavaClass [] Interfaces { get; }

		/// <summary>The Java class that a stand-in C# class plays.</summary>
		public static JavaClass Of (Type impl) => classes.GetOrAdd (impl, t => new JavaClass (t));

		public static JavaClass ForName (string name) => named.GetOrAdd (name, n =>
			Of (typeof (JObject).Assembly.GetTypes ().FirstOrDefault (t => t.GetCustomAttribute<JavaClassAttribute> ()?.Name == n)
				?? throw new InvalidOperationException ("java.lang.NoClassDefFoundError: " + n)));

		/// <summary>
		/// The Java class of a managed type's objects; a type that carries its own [Register] is
		/// the binding of that Java class.
		/// </summary>
		public static JavaClass ForManaged (Type type) => type.GetCustomAttribute<RegisterAttribute> (false) is { } bound
			? ForName (bound.Name)
			: classes.GetOrAdd (type, t => new JavaClass (t, ForManaged (t.BaseType)));

		JavaClass (Type impl)
		{
			this.impl = impl;
			var java = impl.GetCustomAttribute<JavaClassAttribute> ();
			Name = java.Name;
			Interfaces = java.Interfaces.Select (Of).ToArray ();
			for (var b = impl.BaseType; b != null && Super == null; b = b.BaseType)
				if (b.IsDefined (typeof (JavaClassAttribute), false))
					Super = Of (b);
			foreach (var m in impl.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
				if (m.GetCustomAttribute<JavaAttribute> () is { } a)
					methods [a.Key] = (self, args) => Jvm.Invoke (m, self, args);
		}

		JavaClass (Type managed, JavaClass super)
		{
			impl = super.impl;
			Super = super;
			Name = (managed.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/') + "/" + managed.Name;
			var bound = managed.GetInterfaces ().Where (i => i.IsDefined (typeof (RegisterAttribute), false)).ToArray ();
			Interfaces = bound.Select (i => ForName (i.GetCustomAttribute<RegisterAttribute> ().Name)).ToArray ();
			foreach (var iface in bound) {
				var map = managed.GetInterfaceMap (iface);
				for (int i = 0; i < map.InterfaceMethods.Length; i++) {
					var register = map.InterfaceMethods [i].GetCustomAttribute<RegisterAttribute> ();
					// A default method that the type does not override stays Java's.
					if (string.IsNullOrEmpty (register?.Connector) || map.TargetMethods [i].DeclaringType == iface)
						continue;
					var handler = new Lazy<Delegate> (() => Connect (iface.Assembly, register.Connector));
					methods [register.Name + register.Signature] = (self, args) => Jvm.CallManaged (handler.Value, register.Signature, self, args);
				}
			}
		}

		/// <summary>
		/// Calls the handler getter that a connector "GetX_Handler:Type/Nested, Assembly" names,
		/// with the type resolved in the assembly that carries the [Register].
		/// </summary>
		static Delegate Connect (Assembly assembly, string connector)
		{
			var parts = connector.Split (':');
			var type = ResolveType (assembly, parts [1]);
			return (Delegate) type.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
		}

		internal static Type ResolveType (Assembly assembly, string name) =>
			assembly.GetType (name.Split (',') [0].Trim ().Replace ('/', '+'), true);

		public JObject NewInstance ()
		{
			var o = (JObject) Activator.CreateInstance (impl, true);
			if (Of (impl) != this)
				o.managedClass = this;
			return o;
		}

		public bool IsAssignableFrom (JavaClass c) =>
			c == this || c.Super != null && IsAssignableFrom (c.Super) || c.Interfaces.Any (IsAssignableFrom);

		Func<JObject, object [], object> Lookup (string key) =>
			methods.GetValueOrDefault (key) ?? Super?.Lookup (key) ?? Interfaces.Select (i => i.Lookup (key)).FirstOrDefault (m => m != null);

		public Func<JObject, object [], object> FindMethod (string key) =>
			Lookup (key) ?? throw new InvalidOperationException ("java.lang.NoSuchMethodError: " + Name + "." + key);
	}

	static unsafe class Jvm {
		static readonly ConcurrentDictionary<IntPtr, (JObject Target, bool Global)> refs = new ();
		static long last = 0x1000;

		public static IntPtr NewRef (JObject target, bool global)
		{
			if (target == null)
				return IntPtr.Zero;
			var handle = (IntPtr) Interlocked.Increment (ref last);
			refs [handle] = (target, global);
			return handle;
		}

		public static JObject Resolve (IntPtr handle) =>
			handle == IntPtr.Zero ? null
			: refs.TryGetValue (handle, out var r) ? r.Target
			: throw new InvalidOperationException ("JNI ERROR: use of invalid reference 0x" + handle.ToString ("x"));

		public static void DeleteRef (IntPtr handle, bool global)
		{
			if (handle == IntPtr.Zero)
				return;
			if (!refs.TryGetValue (handle, out var r) || r.Global != global || !refs.TryRemove (handle, out _))
				throw new InvalidOperationException ("JNI ERROR: deleting invalid " + (global ? "global" : "local") + " reference 0x" + handle.ToString ("x"));
		}

		public static JObject TakeLocal (IntPtr handle)
		{
			var target = Resolve (handle);
			DeleteRef (handle, false);
			return target;
		}

		/// <summary>A Java call from Java code: virtual, by name and signature.</summary>
		public static object Call (JObject self, string name, string signature, params object [] args) =>
			self.Class.FindMethod (name + signature) (self, args);

		/// <summary>
		/// A Java call from managed code, with the arguments as JNI passes them, and an object
		/// result as a new local reference.
		/// </summary>
		/// <summary>
		/// A virtual call from managed code on the object behind a handle; a null one throws, as
		/// Java's NullPointerException.
		/// </summary>
		public static object CallVirtualFromManaged (IntPtr self, string key, long* args)
		{
			var target = Resolve (self) ?? throw new NullReferenceException ("java.lang.NullPointerException");
			return CallFromManaged (target, target.Class, key, args);
		}

		public static object CallFromManaged (JObject self, JavaClass type, string key, long* args)
		{
			var method = type.FindMethod (key);
			var signature = key.Substring (key.IndexOf ('('));
			var kinds = Kinds (signature);
			var decoded = new object [kinds.Length];
			for (int i = 0; i < kinds.Length; i++)
				decoded [i] = kinds [i] switch {
					'Z' => args [i] != 0,
					'C' => (char) args [i],
					'I' => (int) args [i],
					_ => Resolve ((IntPtr) args [i]),
				};
			var result = method (self, decoded);
			return signature [signature.IndexOf (')') + 1] == 'L' ? NewRef ((JObject) result, false) : result;
		}

		/// <summary>
		/// Java calling a managed object: the handler gets (jnienv, this, arguments) with objects
		/// as local references, which are freed when it returns, and an object it returns is
		/// taken over.
		/// </summary>
		public static object CallManaged (Delegate handler, string signature, JObject self, object [] args)
		{
			var kinds = Kinds (signature);
			var raw = new object [args.Length + 2];
			raw [0] = JNIEnv.Handle;
			raw [1] = NewRef (self, false);
			for (int i = 0; i < args.Length; i++)
				raw [i + 2] = kinds [i] == 'L' ? NewRef ((JObject) args [i], false) : args [i];
			try {
				var result = handler.DynamicInvoke (raw);
				return result is IntPtr handle ? TakeLocal (handle) : result;
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Throw (e.InnerException);
				throw;
			} finally {
				for (int i = 1; i < raw.Length; i++)
					if (raw [i] is IntPtr handle)
						DeleteRef (handle, false);
			}
		}

		public static object Invoke (MethodInfo method, JObject self, object [] args)
		{
			try {
				if (!method.IsStatic)
					return method.Invoke (self, args);
				return method.Invoke (null, self == null ? args : args.Prepend (self).ToArray ());
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Throw (e.InnerException);
				throw;
			}
		}

		/// <summary>The kind of each parameter of a JNI signature: L for an object, else its letter.</summary>
		static string Kinds (string signature)
		{
			var kinds = new StringBuilder ();
			for (int i = 1; signature [i] != ')'; i++) {
				kinds.Append (signature [i]);
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
			}
			return kinds.ToString ();
		}

		/// <summary>A method ID is a handle to the "name(sig)" key it was looked up by.</summary>
		public static IntPtr MethodId (string key) => GCHandle.ToIntPtr (GCHandle.Alloc (key));

		public static string MethodKey (IntPtr id) => (string) GCHandle.FromIntPtr (id).Target;
	}
}
