/*
 * Declares the managed side of the Java listener that hears when a window insets animation
 * controller is ready, finished or cancelled. Each method's Register gives its Java name, its JNI
 * signature and a connector that names a handler on the
 * IWindowInsetsAnimationControlListenerCompatInvoker type. For a Java object with no bound C#
 * class, GetObject falls back to that invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Core.View
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.core.view']/interface[@name='WindowInsetsAnimationControlListenerCompat']"
	[Register ("androidx/core/view/WindowInsetsAnimationControlListenerCompat", "", "AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompatInvoker")]
	public partial interface IWindowInsetsAnimationControlListenerCompat : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The controller may be null. The example calls OnCancelled(null) on a Java listener,
		/// which records the null.
		/// </summary>
		[Register ("onCancelled", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;)V", "GetOnCancelled_Landroidx_core_view_WindowInsetsAnimationControllerCompat_Handler:AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompatInvoker, Program")]
		void OnCancelled (global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller);

		[Register ("onFinished", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;)V", "GetOnFinished_Landroidx_core_view_WindowInsetsAnimationControllerCompat_Handler:AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompatInvoker, Program")]
		void OnFinished (global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller);

		/// <summary>
		/// types arrives as the raw int that Java passed, and is not checked or split here.
		/// </summary>
		[Register ("onReady", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;I)V", "GetOnReady_Landroidx_core_view_WindowInsetsAnimationControllerCompat_IHandler:AndroidX.Core.View.IWindowInsetsAnimationControlListenerCompatInvoker, Program")]
		void OnReady (global::AndroidX.Core.View.WindowInsetsAnimationControllerCompat? controller, int types);
	}
}
