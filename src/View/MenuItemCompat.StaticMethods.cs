/*
 * Exposes the static helpers of the Java MenuItemCompat class to C#, each as a static method that
 * forwards to the Java method of the same name through JNI. Each method packs its arguments into a
 * stack-allocated JniArgumentValue array, with Java objects as their handles and null as a zero
 * handle. It then calls the static method through the shared _members table by name and JNI
 * signature and wraps any returned object reference in a managed peer. Each finally block keeps
 * the managed arguments reachable until the call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Core.View {
	[global::Android.Runtime.Register ("androidx/core/view/MenuItemCompat", DoNotGenerateAcw = true)]
	public sealed partial class MenuItemCompat : global::Java.Lang.Object {

		/// <summary>
		/// Created once with the Java class name and serves every static method lookup below; the
		/// keys passed to it are the Java method name and JNI signature joined by a dot.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/core/view/MenuItemCompat", typeof (MenuItemCompat));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding corresponds to; both come from _members, so they match the registered class
		/// name.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether the new peer takes ownership
		/// of it; this is the constructor shape the runtime uses to make a managed object for a
		/// Java instance.
		/// </summary>
		internal MenuItemCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Register ties the method to the Java static method and its JNI signature: one MenuItem
		/// argument and a boolean (Z) result, which is returned unchanged.
		/// </summary>
		[Register ("collapseActionView", "(Landroid/view/MenuItem;)Z", "")]
		public static unsafe bool CollapseActionView (global::Android.Views.IMenuItem item)
		{
			try {
				// One slot per Java parameter, allocated on the stack so the call needs no heap
				// memory; the pointer is valid only within this method.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// The item's JNI handle is read through a cast to Java.Lang.Object, so an
				// IMenuItem implemented by any other class makes the cast throw
				// InvalidCastException; a null item is sent as a zero handle, that is, Java null.
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// The key must match the Java method name and signature exactly, or the lookup
				// fails when the call is made.
				return _members.StaticMethods.InvokeBooleanMethod ("collapseActionView.(Landroid/view/MenuItem;)Z", args);
			} finally {
				// Keeps the managed item reachable until the JNI call has returned, so a
				// collection during the call cannot finalize it and release the Java reference
				// that args[0] points to.
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("expandActionView", "(Landroid/view/MenuItem;)Z", "")]
		public static unsafe bool ExpandActionView (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				return _members.StaticMethods.InvokeBooleanMethod ("expandActionView.(Landroid/view/MenuItem;)Z", args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("getActionProvider", "(Landroid/view/MenuItem;)Landroidx/core/view/ActionProvider;", "")]
		public static unsafe ActionProvider GetActionProvider (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("getActionProvider.(Landroid/view/MenuItem;)Landroidx/core/view/ActionProvider;", args);
				// TransferLocalRef hands the local reference returned by the call to the wrapper,
				// which releases it, so no DeleteLocalRef is needed here; a zero handle yields
				// null.
				return global::Java.Lang.Object.GetObject<ActionProvider> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("getActionView", "(Landroid/view/MenuItem;)Landroid/view/View;", "")]
		public static unsafe global::Android.Views.View GetActionView (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("getActionView.(Landroid/view/MenuItem;)Landroid/view/View;", args);
				// GetObject may return an existing managed peer for the same Java view instead of
				// creating a new one.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("getAlphabeticModifiers", "(Landroid/view/MenuItem;)I", "")]
		public static unsafe int GetAlphabeticModifiers (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// The modifier mask comes back as a plain Java int; its bits are passed through
				// with no interpretation here.
				return _members.StaticMethods.InvokeInt32Method ("getAlphabeticModifiers.(Landroid/view/MenuItem;)I", args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("getContentDescription", "(Landroid/view/MenuItem;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence GetContentDescriptionFormatted (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("getContentDescription.(Landroid/view/MenuItem;)Ljava/lang/CharSequence;", args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("getIconTintList", "(Landroid/view/MenuItem;)Landroid/content/res/ColorStateList;", "")]
		public static unsafe global::Android.Content.Res.ColorStateList GetIconTintList (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("getIconTintList.(Landroid/view/MenuItem;)Landroid/content/res/ColorStateList;", args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Res.ColorStateList> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("getIconTintMode", "(Landroid/view/MenuItem;)Landroid/graphics/PorterDuff$Mode;", "")]
		public static unsafe global::Android.Graphics.PorterDuff.Mode GetIconTintMode (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("getIconTintMode.(Landroid/view/MenuItem;)Landroid/graphics/PorterDuff$Mode;", args);
				// PorterDuff.Mode is a Java enum bound as a class, so the result is a peer object
				// rather than a C# enum value and can be null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PorterDuff.Mode> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("getNumericModifiers", "(Landroid/view/MenuItem;)I", "")]
		public static unsafe int GetNumericModifiers (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// Numeric counterpart of GetAlphabeticModifiers, read with the same int-returning
				// call.
				return _members.StaticMethods.InvokeInt32Method ("getNumericModifiers.(Landroid/view/MenuItem;)I", args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("getTooltipText", "(Landroid/view/MenuItem;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence GetTooltipTextFormatted (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("getTooltipText.(Landroid/view/MenuItem;)Ljava/lang/CharSequence;", args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("isActionViewExpanded", "(Landroid/view/MenuItem;)Z", "")]
		public static unsafe bool IsActionViewExpanded (global::Android.Views.IMenuItem item)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				return _members.StaticMethods.InvokeBooleanMethod ("isActionViewExpanded.(Landroid/view/MenuItem;)Z", args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("setActionProvider", "(Landroid/view/MenuItem;Landroidx/core/view/ActionProvider;)Landroid/view/MenuItem;", "")]
		public static unsafe global::Android.Views.IMenuItem SetActionProvider (global::Android.Views.IMenuItem item, ActionProvider provider)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// provider is already a Java object wrapper exposing Handle, so unlike item it
				// needs no cast.
				args [1] = new JniArgumentValue (provider == null ? IntPtr.Zero : provider.Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("setActionProvider.(Landroid/view/MenuItem;Landroidx/core/view/ActionProvider;)Landroid/view/MenuItem;", args);
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
				// Both managed objects whose handles went into args are kept alive until the call
				// returns.
				global::System.GC.KeepAlive (provider);
			}
		}

		/// <summary>
		/// Takes a View instance, while the next overload takes an int layout resource id; the two
		/// differ only in the second parameter of the JNI signature.
		/// </summary>
		[Register ("setActionView", "(Landroid/view/MenuItem;Landroid/view/View;)Landroid/view/MenuItem;", "")]
		public static unsafe global::Android.Views.IMenuItem SetActionView (global::Android.Views.IMenuItem item, global::Android.Views.View view)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : view.Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("setActionView.(Landroid/view/MenuItem;Landroid/view/View;)Landroid/view/MenuItem;", args);
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
				global::System.GC.KeepAlive (view);
			}
		}

		[Register ("setActionView", "(Landroid/view/MenuItem;I)Landroid/view/MenuItem;", "")]
		public static unsafe global::Android.Views.IMenuItem SetActionView (global::Android.Views.IMenuItem item, int resId)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// The resource id is passed as a Java int with no check here, so zero or an
				// unknown id is handled only by the Java method.
				args [1] = new JniArgumentValue (resId);
				var result = _members.StaticMethods.InvokeObjectMethod ("setActionView.(Landroid/view/MenuItem;I)Landroid/view/MenuItem;", args);
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		/// <summary>
		/// The signature CI means a Java char followed by an int modifier mask.
		/// </summary>
		[Register ("setAlphabeticShortcut", "(Landroid/view/MenuItem;CI)V", "")]
		public static unsafe void SetAlphabeticShortcut (global::Android.Views.IMenuItem item, char alphaChar, int alphaModifiers)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// A C# char and a Java char are both 16-bit UTF-16 units, so the value is passed
				// with no conversion.
				args [1] = new JniArgumentValue (alphaChar);
				args [2] = new JniArgumentValue (alphaModifiers);
				_members.StaticMethods.InvokeVoidMethod ("setAlphabeticShortcut.(Landroid/view/MenuItem;CI)V", args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("setContentDescription", "(Landroid/view/MenuItem;Ljava/lang/CharSequence;)V", "")]
		public static unsafe void SetContentDescription (global::Android.Views.IMenuItem item, global::Java.Lang.ICharSequence contentDescription)
		{
			// ToLocalJniHandle makes a JNI local reference that this method owns, which is why the
			// finally block deletes it; repeated calls would otherwise pile up local references.
			IntPtr native_contentDescription = CharSequence.ToLocalJniHandle (contentDescription);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				args [1] = new JniArgumentValue (native_contentDescription);
				_members.StaticMethods.InvokeVoidMethod ("setContentDescription.(Landroid/view/MenuItem;Ljava/lang/CharSequence;)V", args);
			} finally {
				// Deleted once the Java method has returned and no longer reads the reference; the
				// managed argument is still kept alive below until this point.
				JNIEnv.DeleteLocalRef (native_contentDescription);
				global::System.GC.KeepAlive (item);
				global::System.GC.KeepAlive (contentDescription);
			}
		}

		[Register ("setIconTintList", "(Landroid/view/MenuItem;Landroid/content/res/ColorStateList;)V", "")]
		public static unsafe void SetIconTintList (global::Android.Views.IMenuItem item, global::Android.Content.Res.ColorStateList tint)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				args [1] = new JniArgumentValue (tint == null ? IntPtr.Zero : tint.Handle);
				_members.StaticMethods.InvokeVoidMethod ("setIconTintList.(Landroid/view/MenuItem;Landroid/content/res/ColorStateList;)V", args);
			} finally {
				global::System.GC.KeepAlive (item);
				global::System.GC.KeepAlive (tint);
			}
		}

		[Register ("setIconTintMode", "(Landroid/view/MenuItem;Landroid/graphics/PorterDuff$Mode;)V", "")]
		public static unsafe void SetIconTintMode (global::Android.Views.IMenuItem item, global::Android.Graphics.PorterDuff.Mode tintMode)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// tintMode is a Java enum peer, so its handle is passed like any other object
				// reference, and null becomes Java null.
				args [1] = new JniArgumentValue (tintMode == null ? IntPtr.Zero : tintMode.Handle);
				_members.StaticMethods.InvokeVoidMethod ("setIconTintMode.(Landroid/view/MenuItem;Landroid/graphics/PorterDuff$Mode;)V", args);
			} finally {
				global::System.GC.KeepAlive (item);
				global::System.GC.KeepAlive (tintMode);
			}
		}

		/// <summary>
		/// Numeric counterpart of SetAlphabeticShortcut, with the same char-then-modifiers layout.
		/// </summary>
		[Register ("setNumericShortcut", "(Landroid/view/MenuItem;CI)V", "")]
		public static unsafe void SetNumericShortcut (global::Android.Views.IMenuItem item, char numericChar, int numericModifiers)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				args [1] = new JniArgumentValue (numericChar);
				args [2] = new JniArgumentValue (numericModifiers);
				_members.StaticMethods.InvokeVoidMethod ("setNumericShortcut.(Landroid/view/MenuItem;CI)V", args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("setOnActionExpandListener", "(Landroid/view/MenuItem;Landroidx/core/view/MenuItemCompat$OnActionExpandListener;)Landroid/view/MenuItem;", "")]
		public static unsafe global::Android.Views.IMenuItem SetOnActionExpandListener (global::Android.Views.IMenuItem item, MenuItemCompat.IOnActionExpandListener listener)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// The listener's handle is read through a Java.Lang.Object cast, so an
				// implementation must derive from Java.Lang.Object. Java later calls it back
				// through the handlers registered on IOnActionExpandListener.
				args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var result = _members.StaticMethods.InvokeObjectMethod ("setOnActionExpandListener.(Landroid/view/MenuItem;Landroidx/core/view/MenuItemCompat$OnActionExpandListener;)Landroid/view/MenuItem;", args);
				return global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// The argument order is numeric char, alphabetic char, numeric modifiers, then alphabetic
		/// modifiers, matching CCII. For example, swapping args[1] and args[2] would silently swap
		/// the two shortcut keys.
		/// </summary>
		[Register ("setShortcut", "(Landroid/view/MenuItem;CCII)V", "")]
		public static unsafe void SetShortcut (global::Android.Views.IMenuItem item, char numericChar, char alphaChar, int numericModifiers, int alphaModifiers)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [5];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				args [1] = new JniArgumentValue (numericChar);
				args [2] = new JniArgumentValue (alphaChar);
				args [3] = new JniArgumentValue (numericModifiers);
				args [4] = new JniArgumentValue (alphaModifiers);
				_members.StaticMethods.InvokeVoidMethod ("setShortcut.(Landroid/view/MenuItem;CCII)V", args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("setShowAsAction", "(Landroid/view/MenuItem;I)V", "")]
		public static unsafe void SetShowAsAction (global::Android.Views.IMenuItem item, int actionEnum)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// actionEnum is passed as a raw int; only the Java method interprets the flag
				// values and how they combine.
				args [1] = new JniArgumentValue (actionEnum);
				_members.StaticMethods.InvokeVoidMethod ("setShowAsAction.(Landroid/view/MenuItem;I)V", args);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		[Register ("setTooltipText", "(Landroid/view/MenuItem;Ljava/lang/CharSequence;)V", "")]
		public static unsafe void SetTooltipText (global::Android.Views.IMenuItem item, global::Java.Lang.ICharSequence tooltipText)
		{
			// Follows the same ownership rule as SetContentDescription: the local reference made
			// here is deleted in finally, and tooltipText is kept alive until then.
			IntPtr native_tooltipText = CharSequence.ToLocalJniHandle (tooltipText);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				args [1] = new JniArgumentValue (native_tooltipText);
				_members.StaticMethods.InvokeVoidMethod ("setTooltipText.(Landroid/view/MenuItem;Ljava/lang/CharSequence;)V", args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tooltipText);
				global::System.GC.KeepAlive (item);
				global::System.GC.KeepAlive (tooltipText);
			}
		}
	}
}
