/*
 * Stand-in for Java.Lang.Object, the managed peer of a Java object, and for Java strings. A peer
 * holds a global reference to its Java object; one made in C# first makes that Java object.
 * GetObject hands back the peer already tied to a Java object, else makes one.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;
using StandIn;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable {
		static readonly ConcurrentDictionary<JObject, Object> peers = new ();
		static readonly ConcurrentDictionary<string, Type> bound = new ();
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public unsafe Object ()
		{
			var r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			peers.TryAdd (Jvm.Resolve (Handle), this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T> (handle, transfer);

		/// <summary>
		/// The peer already tied to the Java object if it is a T; else a new one: the bound type of
		/// the object's class or a superclass if it is a T, else the invoker that an interface's
		/// [Register] names, else T itself.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var target = Jvm.Resolve (handle);
			if (peers.TryGetValue (target, out var peer) && peer is T existing) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return existing;
			}
			var type = typeof (T);
			for (var c = target.Class; c != null; c = c.Super)
				if (BoundType (c.Name) is { } b && type.IsAssignableFrom (b) && !b.IsAbstract) {
					type = b;
					break;
				}
			if (type.IsInterface)
				type = JavaClass.ResolveType (type.Assembly, type.GetCustomAttribute<RegisterAttribute> ().Connector);
			try {
				return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Throw (e.InnerException);
				throw;
			}
		}

		/// <summary>The managed class whose own [Register] names the Java class.</summary>
		static Type BoundType (string name)
		{
			if (bound.TryGetValue (name, out var type))
				return type;
			var stubs = typeof (Object).Assembly;
			type = AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => a == stubs || a.GetReferencedAssemblies ().Any (r => r.Name == stubs.GetName ().Name))
				.SelectMany (a => a.GetTypes ())
				.FirstOrDefault (t => t.IsClass && t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
			return type == null ? null : bound.GetOrAdd (name, type);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			peers.TryRemove (new (Jvm.Resolve (Handle), this));
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		/// <summary>Java's toString of the object.</summary>
		public override string ToString () =>
			Handle == IntPtr.Zero ? base.ToString () : ((JString) Jvm.Call (Jvm.Resolve (Handle), "toString", "()Ljava/lang/String;")).Text;
	}

	[Register ("java/lang/CharSequence")]
	public interface ICharSequence : IJavaObject, IJavaPeerable {
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence {
		public String (string value) : base (JNIEnv.NewString (value), JniHandleOwnership.TransferLocalRef)
		{
		}

		String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
