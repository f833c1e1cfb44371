/*
 * Binds the Java ActionProvider class, which an app subclasses in C# and hands to
 * MenuItemCompat.SetActionProvider. A new managed instance first makes its Java object through
 * the Java constructor that takes a Context.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Core.View {
	[global::Android.Runtime.Register ("androidx/core/view/ActionProvider", DoNotGenerateAcw = true)]
	public abstract partial class ActionProvider : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/core/view/ActionProvider", typeof (ActionProvider));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected ActionProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ActionProvider (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				// The Java object is made for the app's own subclass, so Java's calls on it reach
				// the managed object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}
	}
}
