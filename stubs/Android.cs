/*
 * Stand-in for the Android types that the binding names and an app uses, each the managed peer of
 * a stand-in Java object in JavaMenu.cs, and for what the Android host hands an app (AndroidHost).
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using StandIn;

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

		public static ColorStateList ValueOf (int color) => AndroidHost.Wrap<ColorStateList> (new JColorStateList { DefaultColor = color });

		public int DefaultColor => ((JColorStateList) Jvm.Resolve (Handle)).DefaultColor;
	}
}

namespace Android.Graphics {

	public static class PorterDuff {

		[Register ("android/graphics/PorterDuff$Mode", DoNotGenerateAcw = true)]
		public sealed class Mode : Java.Lang.Object {
			Mode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public static Mode SrcIn => ValueOf ("SRC_IN");

			public static Mode Multiply => ValueOf ("MULTIPLY");

			public static Mode ValueOf (string name) => AndroidHost.Wrap<Mode> (JPorterDuffMode.ValueOf (name));
		}
	}
}

namespace Android.Views {

	[Register ("android/view/MenuItem", "", "Android.Views.IMenuItemInvoker")]
	public interface IMenuItem : IJavaObject, IJavaPeerable {
		char AlphabeticShortcut { get; }
		char NumericShortcut { get; }
	}

	[Register ("android/view/MenuItem", DoNotGenerateAcw = true)]
	sealed class IMenuItemInvoker : Java.Lang.Object, IMenuItem {
		IMenuItemInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		JMenuItem Item => (JMenuItem) Jvm.Resolve (Handle);

		public char AlphabeticShortcut => Item.AlphabeticShortcut;

		public char NumericShortcut => Item.NumericShortcut;
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object {
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>The stand-in's View keeps no context.</summary>
		public View (Context context) : base (Jvm.NewRef (new JView (), false), JniHandleOwnership.TransferLocalRef)
		{
		}

		public int Id => ((JView) Jvm.Resolve (Handle)).Id;
	}
}

namespace StandIn {

	/// <summary>What the Android host hands an app: its context and the items of its options menu.</summary>
	public static class AndroidHost {
		static readonly Lazy<Context> context = new (() => Wrap<Context> (new JContext ()));

		public static Context Context => context.Value;

		public static IMenuItem AddMenuItem (string title) => Wrap<IMenuItem> (new JMenuItem (title));

		/// <summary>The show-as-action flags kept on the Java menu item, which Android has no getter for.</summary>
		public static int GetShowAsAction (IMenuItem item) => ((JMenuItem) Jvm.Resolve (((Java.Lang.Object) item).Handle)).ShowAsAction;

		internal static T Wrap<T> (JObject target) where T : class, IJavaObject =>
			Java.Lang.Object.GetObject<T> (Jvm.NewRef (target, false), JniHandleOwnership.TransferLocalRef);
	}
}
