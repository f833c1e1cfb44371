/*
 * Stand-in for the Android types that the binding names and an app uses. Each is the managed
 * peer of a stand-in Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content {

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Content.Res {

	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public class ColorStateList : Java.Lang.Object {
		protected ColorStateList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Graphics {

	public static class PorterDuff {

		[Register ("android/graphics/PorterDuff$Mode", DoNotGenerateAcw = true)]
		public sealed class Mode : Java.Lang.Object {
			Mode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}

namespace Android.Views {

	[Register ("android/view/MenuItem", "", "Android.Views.IMenuItemInvoker")]
	public interface IMenuItem : IJavaObject, IJavaPeerable {
	}

	[Register ("android/view/MenuItem", DoNotGenerateAcw = true)]
	sealed class IMenuItemInvoker : Java.Lang.Object, IMenuItem {
		IMenuItemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object {
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
