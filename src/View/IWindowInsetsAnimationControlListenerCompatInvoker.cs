/*
 * Wraps a Java object that implements the androidx WindowInsetsAnimationControlListenerCompat
 * interface so managed code can call its three callbacks, and provides static native entry points
 * that route Java calls back to a managed implementation. The constructor checks the handle
 * against the interface class, then keeps a global reference to the object's concrete class. On
 * first use, each outgoing call looks up its JNI method ID on that class and caches it. Each
 * outgoing call packs its arguments into a stack-allocated JValue array and invokes the method on
 * Handle. Incoming callbacks resolve managed objects from raw handles without taking ownership,
 * then dispatch to the interface method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Core.View
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.core.view']/interface[@name='WindowInsetsAnimationControlListenerCompat']"
	[global::Android.Runtime.RegisterAttribute ("androidx/core/view/WindowInsetsAnimationControlListenerCompat", DoNotGenerateAcw = true)]
	internal class IWindowInsetsAnimationControlListenerCompatInvoker : global::Java.Lang.Object, global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat {

		/// <summary>
		/// The interface's class comes from _members and is used only by Validate, while class_ref
		/// holds the object's concrete runtime class.
		/// </summary>
		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// A global reference owned by this instance: it is created in the constructor, deleted in
		/// Dispose and set back to zero afterwards.
		/// </summary>
		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Returns the managed peer for handle; transfer states whether ownership of the JNI
		/// reference passes to the returned object.
		/// </summary>
		public static global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong type throws
		/// InvalidCastException before any peer is built; a matching handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.core.view.WindowInsetsAnimationControlListenerCompat"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below make a second Dispose skip the delete instead of
			// freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWindowInsetsAnimationControlListenerCompatInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current JNI frame; it is
			// promoted to a global reference so later calls can use it, then the local one is
			// released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the delegate wrapping n_OnCancelled; it stays null until the handler getter first
		/// runs.
		/// </summary>
		static Delegate? cb_onCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate through JNINativeWrapper.CreateDelegate on the first call and
		/// returns the same stored instance on later calls.
		/// </summary>
		static Delegate GetOnCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_Handler ()
		{
			if (cb_onCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ == null)
				cb_onCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_);
			return cb_onCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_;
		}

		/// <summary>
		/// Entry point for a Java call: native__this is the Java listener and native_controller its
		/// argument. Both are looked up with DoNotTransfer, because JNI still owns those
		/// references. A zero controller handle arrives as a null controller.
		/// </summary>
		static void n_OnCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_controller)
		{
			global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat __this = global::Java.Lang.Object.GetObject<global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller = global::Java.Lang.Object.GetObject<global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat> (native_controller, JniHandleOwnership.DoNotTransfer);
			__this.OnCancelled (controller);
		}
#pragma warning restore 0169

		IntPtr id_onCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_;
		public unsafe void OnCancelled (global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller)
		{
			// The method ID is looked up once per instance against class_ref and reused by every
			// later OnCancelled call.
			if (id_onCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ == IntPtr.Zero)
				id_onCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ = JNIEnv.GetMethodID (class_ref, "onCancelled", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;)V");
			JValue* __args = stackalloc JValue [1];
			// A null controller is sent to Java as a null reference (IntPtr.Zero) rather than
			// dereferenced.
			__args [0] = new JValue (controller == null ? IntPtr.Zero : ((global::Java.Lang.Object) controller).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_, __args);
		}

		static Delegate? cb_onFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_;
#pragma warning disable 0169
		static Delegate GetOnFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_Handler ()
		{
			if (cb_onFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ == null)
				cb_onFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_);
			return cb_onFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_;
		}

		/// <summary>
		/// Same path as the cancelled callback, but it dispatches to OnFinished.
		/// </summary>
		static void n_OnFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_controller)
		{
			global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat __this = global::Java.Lang.Object.GetObject<global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller = global::Java.Lang.Object.GetObject<global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat> (native_controller, JniHandleOwnership.DoNotTransfer);
			__this.OnFinished (controller);
		}
#pragma warning restore 0169

		IntPtr id_onFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_;
		public unsafe void OnFinished (global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller)
		{
			// Cached per instance the same way as the onCancelled ID, using the JNI signature for
			// one controller argument and a void return.
			if (id_onFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ == IntPtr.Zero)
				id_onFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_ = JNIEnv.GetMethodID (class_ref, "onFinished", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (controller == null ? IntPtr.Zero : ((global::Java.Lang.Object) controller).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_, __args);
		}

		static Delegate? cb_onReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I;
#pragma warning disable 0169
		/// <summary>
		/// Wraps a different delegate shape (_JniMarshal_PPLI_V) from the other two callbacks,
		/// because onReady also takes an int.
		/// </summary>
		static Delegate GetOnReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_IHandler ()
		{
			if (cb_onReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I == null)
				cb_onReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I);
			return cb_onReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I;
		}

		/// <summary>
		/// The int types value from Java is forwarded to OnReady unchanged, with no conversion or
		/// check.
		/// </summary>
		static void n_OnReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I (IntPtr jnienv, IntPtr native__this, IntPtr native_controller, int types)
		{
			global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat __this = global::Java.Lang.Object.GetObject<global::AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller = global::Java.Lang.Object.GetObject<global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat> (native_controller, JniHandleOwnership.DoNotTransfer);
			__this.OnReady (controller, types);
		}
#pragma warning restore 0169

		IntPtr id_onReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I;
		public unsafe void OnReady (global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller, int types)
		{
			if (id_onReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I == IntPtr.Zero)
				id_onReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I = JNIEnv.GetMethodID (class_ref, "onReady", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;I)V");
			// Two slots are filled in signature order: the controller reference first, then types,
			// to match "(L...;I)V".
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (controller == null ? IntPtr.Zero : ((global::Java.Lang.Object) controller).Handle);
			__args [1] = new JValue (types);
			JNIEnv.CallVoidMethod (Handle, id_onReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_I, __args);
		}

		/// <summary>
		/// Binds the Java interface name to this invoker type; JniPeerMembers, ThresholdType and
		/// java_class_ref all read from this one shared instance.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/core/view/WindowInsetsAnimationControlListenerCompat", typeof (IWindowInsetsAnimationControlListenerCompatInvoker));
	}
}
