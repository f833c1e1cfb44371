/*
 * Tests that Java calls on a C# listener reach its methods with the controller and the int passed
 * through, that a Java listener object wrapped as the interface gets calls from C#, and that
 * wrapping a Java object of another class fails. Java's calls on the C# object are found on the
 * Java class that Jvm builds for the managed type, through the connectors of the interface's
 * [Register] attributes.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using AndroidX.Core.View;
using Xunit;

public class InsetsListenerTests {
	/// <summary>
	/// JNI type descriptor of the controller class, joined into the onReady, onFinished and
	/// onCancelled signatures.
	/// </summary>
	const string Controller = "Landroidx/core/view/WindowInsetsAnimationControllerCompat;";

	/// <summary>
	/// Records each call in order; the one-argument callbacks store 0 as the int so that every
	/// entry has the same tuple shape.
	/// </summary>
	class Listener : Java.Lang.Object, IWindowInsetsAnimationControlListenerCompat {
		public readonly List<(string, WindowInsetsAnimationControllerCompat, int)> Calls = new ();

		public void OnReady (WindowInsetsAnimationControllerCompat controller, int types) => Calls.Add (("ready", controller, types));

		public void OnFinished (WindowInsetsAnimationControllerCompat controller) => Calls.Add (("finished", controller, 0));

		public void OnCancelled (WindowInsetsAnimationControllerCompat controller) => Calls.Add (("cancelled", controller, 0));
	}

	/// <summary>
	/// Calls a listener method by JNI, as Java code would. Two argument slots are always filled,
	/// and JNI reads only as many as the signature lists, so the int slot is ignored for onFinished
	/// and onCancelled.
	/// </summary>
	static unsafe void CallJava (IntPtr listener, string name, string signature, IntPtr controller, int types = 0)
	{
		JValue* args = stackalloc JValue [2];
		args [0] = new JValue (controller);
		args [1] = new JValue (types);
		// The method ID is looked up on the object's own class, so the call resolves against the
		// class that Java sees for the C# listener.
		JNIEnv.CallVoidMethod (listener, JNIEnv.GetMethodID (JNIEnv.GetObjectClass (listener), name, signature), args);
	}

	[Fact]
	public void JavaCallsReachTheCSharpListenerWithControllerAndTypes ()
	{
		var listener = new Listener ();
		var controller = MenuItemCompatTests.NewJava<WindowInsetsAnimationControllerCompat> ("androidx/core/view/WindowInsetsAnimationControllerCompat");
		CallJava (listener.Handle, "onReady", "(" + Controller + "I)V", controller.Handle, 8);
		// A zero handle is a null reference, so OnReady is expected to receive a null controller
		// here.
		CallJava (listener.Handle, "onReady", "(" + Controller + "I)V", IntPtr.Zero, 3);
		CallJava (listener.Handle, "onFinished", "(" + Controller + ")V", controller.Handle);
		CallJava (listener.Handle, "onCancelled", "(" + Controller + ")V", controller.Handle);
		Assert.Equal (new [] { ("ready", controller, 8), ("ready", null, 3), ("finished", controller, 0), ("cancelled", controller, 0) }, listener.Calls);
	}

	[Fact]
	public void InvokerCallsReachTheJavaListener ()
	{
		// A Java object of a Java listener class, wrapped as the interface, so calls made here go
		// from C# to Java.
		var listener = MenuItemCompatTests.NewJava<IWindowInsetsAnimationControlListenerCompat> ("standin/RecordingInsetsListener");
		var controller = MenuItemCompatTests.NewJava<WindowInsetsAnimationControllerCompat> ("androidx/core/view/WindowInsetsAnimationControllerCompat");
		listener.OnReady (controller, 8);
		listener.OnFinished (controller);
		listener.OnCancelled (null);
		// The Java object's string form is expected to list every call it received, with a null
		// controller shown as null.
		Assert.Equal ($"onReady({controller}, 8); onFinished({controller}); onCancelled(null)", listener.ToString ());
	}

	[Fact]
	public void InvokerRefusesAJavaObjectThatIsNoListener ()
	{
		// java/lang/Object does not implement the listener interface, so the conversion is
		// expected to throw.
		var e = Assert.Throws<InvalidCastException> (() => MenuItemCompatTests.NewJava<IWindowInsetsAnimationControlListenerCompat> ("java/lang/Object"));
		Assert.Equal ("Unable to convert instance of type 'java.lang.Object' to type 'androidx.core.view.WindowInsetsAnimationControlListenerCompat'.", e.Message);
	}
}
