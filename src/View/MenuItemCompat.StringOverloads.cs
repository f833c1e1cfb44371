/*
 * Adds string overloads for content description and tooltip text. The getters turn the returned
 * Java char sequence into a string with ToString. The setters wrap the string in a Java string and
 * call the CharSequence overload. Null passes through unchanged in both directions.
 */
using System;
using Android.Runtime;

namespace AndroidX.Core.View {
	public partial class MenuItemCompat {

		// The following are manually added.

		public static string GetContentDescription (Android.Views.IMenuItem item)
		{
			var x = GetContentDescriptionFormatted (item);
			return x == null ? null : x.ToString ();
		}

		public static string GetTooltipText (Android.Views.IMenuItem item)
		{
			var x = GetTooltipTextFormatted (item);
			return x == null ? null : x.ToString ();
		}

		public static void SetContentDescription (Android.Views.IMenuItem item, string text)
		{
			// The Java string wrapper is needed only for the call below, so it is disposed right
			// after to release its Java reference at once rather than at garbage collection.
			var cl = text == null ? null : new Java.Lang.String (text);
			SetContentDescription (item, (Java.Lang.ICharSequence) cl);
			cl?.Dispose ();
		}

		public static void SetTooltipText (Android.Views.IMenuItem item, string text)
		{
			var cl = text == null ? null : new Java.Lang.String (text);
			SetTooltipText (item, (Java.Lang.ICharSequence) cl);
			cl?.Dispose ();
		}
	}
}
