/*
 * Wraps a Java controller object that C# code is handed but cannot create: the only constructor is
 * internal and takes an existing handle, and GetObject reaches it through reflection.
 */
using System;
using Android.Runtime;

namespace AndroidX.Core.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.core.view']/class[@name='WindowInsetsAnimationControllerCompat']"
	[global::Android.Runtime.Register ("androidx/core/view/WindowInsetsAnimationControllerCompat", DoNotGenerateAcw = true)]
	public sealed partial class WindowInsetsAnimationControllerCompat : global::Java.Lang.Object {

		internal WindowInsetsAnimationControllerCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
