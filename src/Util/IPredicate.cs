/*
 * Binds the Java Predicate interface to C#. Managed code can call Java predicates through it, and
 * Java can call back into managed implementations. Calls from C# go through _members, which
 * resolves each Java method from a name-plus-signature key, passes arguments as JNI handles and
 * wraps results in managed peers. Calls from Java arrive at the static n_ methods. The
 * Get...Handler methods wrap these in delegates, create them on first request and cache them in
 * static fields. IPredicateInvoker stands in for a Java object known only by its handle, checks
 * its class when constructed and calls test through a cached method ID.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace AndroidX.Core.Util
{
	[global::Android.Runtime.Register("androidx/core/util/Predicate", "", "AndroidX.Core.Util.IPredicateInvoker")]
	[global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
	public interface IPredicate : IJavaObject, IDisposable, IJavaPeerable
	{

		// Shared by the And, IsEqual, Negate, Not and Or bodies, which look up Java methods here
		// by their __id keys.
		private static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/core/util/Predicate", typeof (IPredicate), true);

		// The third argument names the handler in IPredicateInvoker that Java uses to reach a
		// managed Test implementation.
		[Register ("test", "(Ljava/lang/Object;)Z", "GetTest_Ljava_lang_Object_Handler:AndroidX.Core.Util.IPredicateInvoker, Xamarin.AndroidX.Core")]
		bool Test (global::Java.Lang.Object? t);

		private static Delegate? cb_and_Landroidx_core_util_Predicate_;
#pragma warning disable 0169
		// The delegate is built on the first request and the same instance is returned afterwards.
		private static Delegate GetAnd_Landroidx_core_util_Predicate_Handler ()
		{
			if (cb_and_Landroidx_core_util_Predicate_ == null)
				cb_and_Landroidx_core_util_Predicate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_And_Landroidx_core_util_Predicate_);
			return cb_and_Landroidx_core_util_Predicate_;
		}

		// Java-to-managed entry for and. Handles are read with DoNotTransfer because they belong
		// to Java's calling frame, and the result goes back as a fresh local reference for Java to
		// own.
		private static IntPtr n_And_Landroidx_core_util_Predicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			global::AndroidX.Core.Util.IPredicate __this = global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike __this, which is asserted non-null, other may come back null when Java passes
			// null.
			global::AndroidX.Core.Util.IPredicate? other = global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (native_other, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.And (other));
		}
#pragma warning restore 0169

		[Register ("and", "(Landroidx/core/util/Predicate;)Landroidx/core/util/Predicate;", "GetAnd_Landroidx_core_util_Predicate_Handler:AndroidX.Core.Util.IPredicate, Xamarin.AndroidX.Core")]
		public unsafe global::AndroidX.Core.Util.IPredicate? And (global::AndroidX.Core.Util.IPredicate? other)
		{
			// The key is the Java method name, a dot, then its JNI signature. It must match the
			// Java declaration exactly for the method to be found.
			const string __id = "and.(Landroidx/core/util/Predicate;)Landroidx/core/util/Predicate;";
			try {
				// The single stack slot matches the one parameter of and, so no heap allocation is
				// made.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other becomes a Java null. A non-null other must derive from
				// Java.Lang.Object, or this cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				// Virtual dispatch, so a Java class that overrides and runs its own version.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the peer. A Java null
				// result becomes a null IPredicate.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed peer of other reachable until the Java call returns, so its handle
				// is not released while Java still reads it.
				GC.KeepAlive (other);
			}
		}

		// Static interface method, called with no instance through StaticMethods. A null target is
		// passed to Java as null.
		[global::Java.Interop.JavaTypeParameters (new string[] { "T" })]
		[Register ("isEqual", "(Ljava/lang/Object;)Landroidx/core/util/Predicate;", "")]
		public static unsafe global::AndroidX.Core.Util.IPredicate? IsEqual (global::Java.Lang.Object? target)
		{
			const string __id = "isEqual.(Ljava/lang/Object;)Landroidx/core/util/Predicate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed peer of target reachable until the static call has read its
				// handle.
				GC.KeepAlive (target);
			}
		}

		private static Delegate? cb_negate;
#pragma warning disable 0169
		// Same lazy, cached delegate creation as the and handler.
		private static Delegate GetNegateHandler ()
		{
			if (cb_negate == null)
				cb_negate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Negate);
			return cb_negate;
		}

		// Java-to-managed entry for negate, with no argument to convert.
		private static IntPtr n_Negate (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidX.Core.Util.IPredicate __this = global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Negate ());
		}
#pragma warning restore 0169

		[Register ("negate", "()Landroidx/core/util/Predicate;", "GetNegateHandler:AndroidX.Core.Util.IPredicate, Xamarin.AndroidX.Core")]
		public unsafe global::AndroidX.Core.Util.IPredicate? Negate ()
		{
			const string __id = "negate.()Landroidx/core/util/Predicate;";
			// The argument pointer is null because negate takes no parameters. There is no
			// try/finally here because no argument peer needs to be kept alive.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Java.Interop.JavaTypeParameters (new string[] { "T" })]
		[Register ("not", "(Landroidx/core/util/Predicate;)Landroidx/core/util/Predicate;", "")]
		public static unsafe global::AndroidX.Core.Util.IPredicate? Not (global::AndroidX.Core.Util.IPredicate? target)
		{
			// Not takes a predicate rather than an arbitrary object, but marshals it the same way
			// IsEqual marshals its target.
			const string __id = "not.(Landroidx/core/util/Predicate;)Landroidx/core/util/Predicate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (target);
			}
		}

		private static Delegate? cb_or_Landroidx_core_util_Predicate_;
#pragma warning disable 0169
		// Or's handler is created and cached the same way as And's.
		private static Delegate GetOr_Landroidx_core_util_Predicate_Handler ()
		{
			if (cb_or_Landroidx_core_util_Predicate_ == null)
				cb_or_Landroidx_core_util_Predicate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Or_Landroidx_core_util_Predicate_);
			return cb_or_Landroidx_core_util_Predicate_;
		}

		// Mirrors n_And_Landroidx_core_util_Predicate_, forwarding to Or instead.
		private static IntPtr n_Or_Landroidx_core_util_Predicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			global::AndroidX.Core.Util.IPredicate __this = global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.Util.IPredicate? other = global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (native_other, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Or (other));
		}
#pragma warning restore 0169

		[Register ("or", "(Landroidx/core/util/Predicate;)Landroidx/core/util/Predicate;", "GetOr_Landroidx_core_util_Predicate_Handler:AndroidX.Core.Util.IPredicate, Xamarin.AndroidX.Core")]
		public unsafe global::AndroidX.Core.Util.IPredicate? Or (global::AndroidX.Core.Util.IPredicate? other)
		{
			// Or follows the same marshalling and ownership steps as And, with a different key.
			const string __id = "or.(Landroidx/core/util/Predicate;)Landroidx/core/util/Predicate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (other);
			}
		}

	}

	/// <summary>
	/// DoNotGenerateAcw stops a Java callable wrapper being generated, because this class only
	/// wraps existing Java objects.
	/// </summary>
	[global::Android.Runtime.Register ("androidx/core/util/Predicate", DoNotGenerateAcw=true)]
	internal class IPredicateInvoker : global::Java.Lang.Object, global::AndroidX.Core.Util.IPredicate {
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/core/util/Predicate", typeof (IPredicateInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is created in the
		/// constructor, owned by this instance and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::AndroidX.Core.Util.IPredicate? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (handle, transfer);
		}

		/// <summary>
		/// Class reference for the Predicate interface itself, used by Validate for the instance
		/// check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supplies the object's runtime class held in class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object does not implement
		/// Predicate throws InvalidCastException before any peer exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) +
						"' to type 'androidx.core.util.Predicate'.");
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete means a second Dispose skips DeleteGlobalRef. The
		/// base call then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPredicateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only during this call. It is promoted
			// to a global reference for later Test calls, then the local one is deleted.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_test_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the interface's Register attribute for test. ??= builds the delegate
		/// only once.
		/// </summary>
		static Delegate GetTest_Ljava_lang_Object_Handler () => cb_test_Ljava_lang_Object_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z)n_Test_Ljava_lang_Object_);

		static bool n_Test_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t)
		{
			global::AndroidX.Core.Util.IPredicate __this = global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IPredicate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object t = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_t, JniHandleOwnership.DoNotTransfer)!;
			return __this.Test (t);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for test, cached per instance and resolved against the object's own class on
		/// the first call.
		/// </summary>
		IntPtr id_test_Ljava_lang_Object_;
		public unsafe bool Test (global::Java.Lang.Object? t)
		{
			if (id_test_Ljava_lang_Object_ == IntPtr.Zero)
				id_test_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "test", "(Ljava/lang/Object;)Z");
			// A null t gives a zero handle. Otherwise a new local reference is created, and it is
			// deleted after the call so repeated Test calls do not build up local references.
			IntPtr native_t = JNIEnv.ToLocalJniHandle (t);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_t);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_test_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_t);
			return __ret;
		}

	}
}
