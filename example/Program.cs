// The app's part: runs the binding's jobs on the stand-in Android host (stubs/) and prints what
// comes back through the Java side.
using System;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using AndroidX.Core.Util;
using AndroidX.Core.View;
using StandIn;

// AndroidHost returns managed peers of Java objects that it creates, so each MenuItemCompat call
// below crosses into Java.
var context = AndroidHost.Context;
// The item's Java toString is its title, which both the printed lines and ExpandListener use to
// tell the items apart.
var search = AndroidHost.AddMenuItem ("Search");
var share = AndroidHost.AddMenuItem ("Share");
var items = new [] { search, share };

Console.WriteLine ("action view");
var searchView = new View (context);
// searchView was created in C#, so its peer is already registered for its Java object, and the
// getter finds that same peer instead of wrapping the object again.
MenuItemCompat.SetActionView (search, searchView);
// The int overload makes the Java side create a new View that keeps this number as its Id and has
// no C# peer yet.
MenuItemCompat.SetActionView (share, 0x7f0b001c);
Console.WriteLine ($"  {search}: the same View back: {MenuItemCompat.GetActionView (search) == searchView}");
// That View has no peer, so GetActionView wraps a new one, and its Id prints as 7f0b001c.
Console.WriteLine ($"  {share}: a View made from layout 0x{MenuItemCompat.GetActionView (share).Id:x}");

Console.WriteLine ("expand listener (the C# listener lets Search through and stops Share)");
var listener = new ExpandListener ("Search");
foreach (var item in items) {
	MenuItemCompat.SetOnActionExpandListener (item, listener);
	// Search expands (True, expanded True) and then collapses (True, expanded False). For Share
	// the listener answers false, so both calls return False and the item stays collapsed. The
	// listener's own line prints before each result.
	Console.WriteLine ($"  {item}: expand -> {MenuItemCompat.ExpandActionView (item)}, expanded: {MenuItemCompat.IsActionViewExpanded (item)}");
	Console.WriteLine ($"  {item}: collapse -> {MenuItemCompat.CollapseActionView (item)}, expanded: {MenuItemCompat.IsActionViewExpanded (item)}");
}
// The Java recorder has no C# peer, so calls on the object that GetObject returns go to Java,
// where each call is recorded and answered with true.
var javaListener = Java.Lang.Object.GetObject<MenuItemCompat.IOnActionExpandListener> (
	JNIEnv.AllocObject (JNIEnv.FindClass ("standin/RecordingExpandListener")), JniHandleOwnership.TransferLocalRef);
Console.WriteLine ($"  Java listener through {javaListener.GetType ().Name}: expand {javaListener.OnMenuItemActionExpand (share)}, collapse {javaListener.OnMenuItemActionCollapse (search)}");
// Its Java toString lists the recorded calls: onMenuItemActionExpand(Share);
// onMenuItemActionCollapse(Search).
Console.WriteLine ($"  it kept: {javaListener}");

Console.WriteLine ("action provider");
// The base constructor creates the Java object for ShareProvider and registers this object as its
// peer.
var provider = new ShareProvider (context);
MenuItemCompat.SetActionProvider (share, provider);
var back = MenuItemCompat.GetActionProvider (share);
// GetObject finds that registered peer, so the same object comes back and the comparison prints
// True.
Console.WriteLine ($"  {share}: a {back.GetType ().Name} back, the same object: {back == provider}");

Console.WriteLine ("shortcuts");
// Sets both shortcuts: '1' with 0x1000 and 'S' with 0x1002. The Java side lowercases the letter,
// so Search prints 's'.
MenuItemCompat.SetShortcut (search, '1', 'S', 0x1000, 0x1002);
MenuItemCompat.SetNumericShortcut (share, '2', 0x10000);
// Each of these calls leaves the other shortcut as it was, so Share ends with '2' and 0x10000, and
// 'h' and 0x1.
MenuItemCompat.SetAlphabeticShortcut (share, 'h', 0x1);
foreach (var item in items)
	Console.WriteLine ($"  {item}: numeric '{item.NumericShortcut}' modifiers 0x{MenuItemCompat.GetNumericModifiers (item):x}, alphabetic '{item.AlphabeticShortcut}' modifiers 0x{MenuItemCompat.GetAlphabeticModifiers (item):x}");

Console.WriteLine ("content description, tooltip text");
MenuItemCompat.SetContentDescription (search, "Search the catalogue");
MenuItemCompat.SetTooltipText (search, new Java.Lang.String ("Find a book"));
// The cast selects the string overload, because a bare null would fit both that overload and the
// ICharSequence one.
MenuItemCompat.SetContentDescription (share, (string) null);
MenuItemCompat.SetTooltipText (share, "Share this page");
foreach (var item in items) {
	// Show distinguishes the form each getter returns: null, a C# string in quotes, or any other
	// object with its type name.
	Console.WriteLine ($"  {item}: description {Show (MenuItemCompat.GetContentDescription (item))}, as {Show (MenuItemCompat.GetContentDescriptionFormatted (item))}");
	Console.WriteLine ($"  {item}: tooltip {Show (MenuItemCompat.GetTooltipText (item))}, as {Show (MenuItemCompat.GetTooltipTextFormatted (item))}");
}

Console.WriteLine ("icon tint");
// unchecked lets a literal above int.MaxValue become a negative int. The :x8 format then prints it
// back as ff2196f3.
MenuItemCompat.SetIconTintList (search, ColorStateList.ValueOf (unchecked ((int) 0xff2196f3)));
MenuItemCompat.SetIconTintMode (search, PorterDuff.Mode.SrcIn);
MenuItemCompat.SetIconTintList (share, ColorStateList.ValueOf (unchecked ((int) 0xffe91e63)));
MenuItemCompat.SetIconTintMode (share, PorterDuff.Mode.Multiply);
// The mode prints its Java toString, which is the enum name: SRC_IN for Search and MULTIPLY for
// Share.
foreach (var item in items)
	Console.WriteLine ($"  {item}: tint list 0x{MenuItemCompat.GetIconTintList (item).DefaultColor:x8}, mode {MenuItemCompat.GetIconTintMode (item)}");

Console.WriteLine ("show as action");
// The value is stored as given: 2 | 8 prints as 0xa here, and 1 | 4 prints as 0x5 for Share.
MenuItemCompat.SetShowAsAction (search, 2 | 8);
MenuItemCompat.SetShowAsAction (share, 1 | 4);
foreach (var item in items)
	Console.WriteLine ($"  {item}: flags on the Java menu item 0x{AndroidHost.GetShowAsAction (item):x}");

Console.WriteLine ("predicates (the C# predicate: a string of even length)");
IPredicate even = new EvenLength ();
var isMenu = IPredicate.IsEqual (new Java.Lang.String ("menu"));
var predicates = new (string Name, IPredicate Test) [] {
	("isEqual(menu)", isMenu), ("not(even)", IPredicate.Not (even)), ("even.and(isEqual)", even.And (isMenu)),
	("even.or(isEqual)", even.Or (isMenu)), ("even.negate()", even.Negate ()),
};
Console.WriteLine ("  " + string.Join (" ", predicates.Select (p => p.Name)));
// The words have lengths 4, 5, 4 and 3. By the usual meaning of and, or and negate, "icon" is even
// but is not "menu", so its row reads False, False, False, True, False.
foreach (var word in new [] { "menu", "share", "icon", "tab" })
	Console.WriteLine ($"  {word,-5}: " + string.Join (", ", predicates.Select (p => p.Test.Test (new Java.Lang.String (word)))));
try {
	// Neither java/lang/String nor its superclasses is bound to a C# IPredicate, so GetObject
	// falls back to the interface's invoker. The catch expects an InvalidCastException from there,
	// which GetObject rethrows without its TargetInvocationException wrapper.
	Java.Lang.Object.GetObject<IPredicate> (JNIEnv.NewString ("menu"), JniHandleOwnership.TransferLocalRef);
} catch (InvalidCastException e) {
	Console.WriteLine ("  a Java string as a predicate: " + e.Message);
}

Console.WriteLine ("window insets animation control listener");
// The JNI type descriptor of the controller class, joined into each method signature below.
const string Controller = "Landroidx/core/view/WindowInsetsAnimationControllerCompat;";
var insetsListener = new InsetsListener ();
var controller = JNIEnv.AllocObject (JNIEnv.FindClass ("androidx/core/view/WindowInsetsAnimationControllerCompat"));
// Simulates Java calling the C# listener's onReady, which prints types 0x8 here and 0x3 on the
// next call.
CallJava (insetsListener.Handle, "onReady", "(" + Controller + "I)V", controller, 8);
CallJava (insetsListener.Handle, "onReady", "(" + Controller + "I)V", controller, 1 | 2);
CallJava (insetsListener.Handle, "onFinished", "(" + Controller + ")V", controller);
CallJava (insetsListener.Handle, "onCancelled", "(" + Controller + ")V", controller);
var javaInsets = Java.Lang.Object.GetObject<IWindowInsetsAnimationControlListenerCompat> (
	JNIEnv.AllocObject (JNIEnv.FindClass ("standin/RecordingInsetsListener")), JniHandleOwnership.TransferLocalRef);
// TransferLocalRef deletes the local reference to the controller, so the raw handle cannot be used
// after this point. That is why the CallJava calls come first.
var controllerPeer = Java.Lang.Object.GetObject<WindowInsetsAnimationControllerCompat> (controller, JniHandleOwnership.TransferLocalRef);
javaInsets.OnReady (controllerPeer, 8);
javaInsets.OnFinished (controllerPeer);
javaInsets.OnCancelled (null);
// Prints onReady with the controller's Java text and 8, then onFinished, then onCancelled(null),
// joined by semicolons.
Console.WriteLine ($"  Java listener through {javaInsets.GetType ().Name} kept: {javaInsets}");
try {
	// The recorder's Java class is an expand listener, not an insets listener, so wrapping it as
	// an insets listener is expected to throw InvalidCastException.
	Java.Lang.Object.GetObject<IWindowInsetsAnimationControlListenerCompat> (
		JNIEnv.AllocObject (JNIEnv.FindClass ("standin/RecordingExpandListener")), JniHandleOwnership.TransferLocalRef);
} catch (InvalidCastException e) {
	Console.WriteLine ("  an expand listener as an insets listener: " + e.Message);
}

// Plays Java's call of a listener method, with the controller and the types mask as arguments.
static unsafe void CallJava (IntPtr listener, string name, string signature, IntPtr controller, int types = 0)
{
	var type = JNIEnv.GetObjectClass (listener);
	// There are always two slots. onFinished and onCancelled take only the controller, so the
	// types slot is not read for them.
	JValue* args = stackalloc JValue [2];
	args [0] = new JValue (controller);
	args [1] = new JValue (types);
	JNIEnv.CallVoidMethod (listener, JNIEnv.GetMethodID (type, name, signature), args);
	// GetObjectClass returned a new local reference, which is released after the call.
	JNIEnv.DeleteLocalRef (type);
}

static string Show (object text) => text == null ? "null" : text is string ? $"\"{text}\"" : $"{text.GetType ().Name} \"{text}\"";

/// <summary>
/// Deriving from Java.Lang.Object gives the listener a Java object, which the menu item stores and
/// calls back.
/// </summary>
class ExpandListener : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener {
	readonly string allowed;

	public ExpandListener (string allowed) => this.allowed = allowed;

	public bool OnMenuItemActionExpand (IMenuItem item) => Answer ("expand", item);

	public bool OnMenuItemActionCollapse (IMenuItem item) => Answer ("collapse", item);

	bool Answer (string what, IMenuItem item)
	{
		// The ToString of a menu item is its Java title, so only the item whose title equals the
		// allowed text gets true.
		var yes = item.ToString () == allowed;
		Console.WriteLine ($"    C# listener asked to {what} {item}: {yes}");
		return yes;
	}
}

class EvenLength : Java.Lang.Object, IPredicate {
	/// <summary>
	/// Uses the Java toString of t, so a null t throws NullReferenceException.
	/// </summary>
	public bool Test (Java.Lang.Object t) => t.ToString ().Length % 2 == 0;
}

class InsetsListener : Java.Lang.Object, IWindowInsetsAnimationControlListenerCompat {
	public void OnReady (WindowInsetsAnimationControllerCompat controller, int types) =>
		Console.WriteLine ($"    C# listener: ready, {controller}, types 0x{types:x}");

	public void OnFinished (WindowInsetsAnimationControllerCompat controller) => Console.WriteLine ($"    C# listener: finished, {controller}");

	public void OnCancelled (WindowInsetsAnimationControllerCompat controller) => Console.WriteLine ($"    C# listener: cancelled, {controller}");
}

/// <summary>
/// Adds nothing to ActionProvider. Its Java object comes from the base constructor that takes a
/// Context.
/// </summary>
class ShareProvider : ActionProvider {
	public ShareProvider (Context context) : base (context)
	{
	}
}
