/*
 * Binds the Java listener interface that SetOnActionExpandListener accepts, with one boolean
 * method for the expand event and one for the collapse event. When Java calls a managed
 * implementation, the registered handler getter gives the runtime a delegate to a static n_
 * method. That method finds the managed peers for the listener and the item and forwards the call.
 * When a Java object implementing the interface reaches C#, the invoker wraps it: the constructor
 * validates the handle and keeps a global reference to the object's class, and each call resolves
 * its Java method ID on first use and calls it through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Core.View {
	public partial class MenuItemCompat {

		[Register ("androidx/core/view/MenuItemCompat$OnActionExpandListener", "", "AndroidX.Core.View.MenuItemCompat/IOnActionExpandListenerInvoker")]
		public partial interface IOnActionExpandListener : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// The third Register string names the handler getter and the invoker type that the
			/// runtime uses to connect this method's Java callback to managed code.
			/// </summary>
			[Register ("onMenuItemActionCollapse", "(Landroid/view/MenuItem;)Z", "GetOnMenuItemActionCollapse_Landroid_view_MenuItem_Handler:AndroidX.Core.View.MenuItemCompat/IOnActionExpandListenerInvoker, Xamarin.AndroidX.Core")]
			bool OnMenuItemActionCollapse (global::Android.Views.IMenuItem item);

			[Register ("onMenuItemActionExpand", "(Landroid/view/MenuItem;)Z", "GetOnMenuItemActionExpand_Landroid_view_MenuItem_Handler:AndroidX.Core.View.MenuItemCompat/IOnActionExpandListenerInvoker, Xamarin.AndroidX.Core")]
			bool OnMenuItemActionExpand (global::Android.Views.IMenuItem item);
		}

		[Register ("androidx/core/view/MenuItemCompat$OnActionExpandListener", DoNotGenerateAcw = true)]
		internal partial class IOnActionExpandListenerInvoker : global::Java.Lang.Object, IOnActionExpandListener {

			/// <summary>
			/// Keyed to the interface's Java name; the java_class_ref derived from it serves only
			/// the instance check in Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/core/view/MenuItemCompat$OnActionExpandListener", typeof (IOnActionExpandListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the wrapped instance's own runtime class held in class_ref, not the
			/// interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's actual Java class. It is created in the
			/// constructor and released in Dispose, and method IDs are looked up against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns an existing or new managed peer for the handle, typed as the interface.
			/// </summary>
			public static IOnActionExpandListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnActionExpandListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs as the base constructor argument, so a handle whose object does not
				// implement the Java interface is rejected before any peer is made; the message
				// names the object's real Java class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'androidx.core.view.MenuItemCompat.OnActionExpandListener'.");
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				// Zeroed after deletion so a second Dispose does not delete the same global
				// reference again.
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnActionExpandListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it outlives this call; the local one is then deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Created on the first request and then reused; the static field also keeps the
			/// delegate reachable while Java may still call it.
			/// </summary>
			static Delegate cb_onMenuItemActionCollapse_Landroid_view_MenuItem_;

			static Delegate GetOnMenuItemActionCollapse_Landroid_view_MenuItem_Handler ()
			{
				if (cb_onMenuItemActionCollapse_Landroid_view_MenuItem_ == null)
					cb_onMenuItemActionCollapse_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_OnMenuItemActionCollapse_Landroid_view_MenuItem_));
				return cb_onMenuItemActionCollapse_Landroid_view_MenuItem_;
			}

			/// <summary>
			/// Entry point that Java calls for a managed implementation. DoNotTransfer leaves both
			/// references owned by the Java caller, and the managed method's boolean is returned to
			/// Java.
			/// </summary>
			static bool n_OnMenuItemActionCollapse_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
			{
				var __this = global::Java.Lang.Object.GetObject<IOnActionExpandListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var item = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_item, JniHandleOwnership.DoNotTransfer);
				return __this.OnMenuItemActionCollapse (item);
			}

			/// <summary>
			/// Cached per invoker instance, because the ID is looked up against this instance's
			/// class_ref.
			/// </summary>
			IntPtr id_onMenuItemActionCollapse_Landroid_view_MenuItem_;

			public unsafe bool OnMenuItemActionCollapse (global::Android.Views.IMenuItem item)
			{
				if (id_onMenuItemActionCollapse_Landroid_view_MenuItem_ == IntPtr.Zero)
					id_onMenuItemActionCollapse_Landroid_view_MenuItem_ = JNIEnv.GetMethodID (class_ref, "onMenuItemActionCollapse", "(Landroid/view/MenuItem;)Z");
				JValue* args = stackalloc JValue [1];
				// The item needs the same Java.Lang.Object cast as in MenuItemCompat; null becomes
				// a zero handle.
				args [0] = new JValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				return JNIEnv.CallBooleanMethod (Handle, id_onMenuItemActionCollapse_Landroid_view_MenuItem_, args);
			}

			/// <summary>
			/// The expand path mirrors the collapse path, with its own cached delegate, static
			/// entry point and per-instance method ID.
			/// </summary>
			static Delegate cb_onMenuItemActionExpand_Landroid_view_MenuItem_;

			static Delegate GetOnMenuItemActionExpand_Landroid_view_MenuItem_Handler ()
			{
				if (cb_onMenuItemActionExpand_Landroid_view_MenuItem_ == null)
					cb_onMenuItemActionExpand_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_OnMenuItemActionExpand_Landroid_view_MenuItem_));
				return cb_onMenuItemActionExpand_Landroid_view_MenuItem_;
			}

			static bool n_OnMenuItemActionExpand_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
			{
				var __this = global::Java.Lang.Object.GetObject<IOnActionExpandListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var item = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_item, JniHandleOwnership.DoNotTransfer);
				return __this.OnMenuItemActionExpand (item);
			}

			IntPtr id_onMenuItemActionExpand_Landroid_view_MenuItem_;

			public unsafe bool OnMenuItemActionExpand (global::Android.Views.IMenuItem item)
			{
				// Resolved by name and signature against class_ref on the first call only.
				if (id_onMenuItemActionExpand_Landroid_view_MenuItem_ == IntPtr.Zero)
					id_onMenuItemActionExpand_Landroid_view_MenuItem_ = JNIEnv.GetMethodID (class_ref, "onMenuItemActionExpand", "(Landroid/view/MenuItem;)Z");
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				return JNIEnv.CallBooleanMethod (Handle, id_onMenuItemActionExpand_Landroid_view_MenuItem_, args);
			}
		}
	}
}
