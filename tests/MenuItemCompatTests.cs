/*
 * Tests the MenuItemCompat helpers on a menu item. Most tests set a value through a helper and
 * read it back, either through MenuItemCompat or through the item itself. The rest check that Java
 * calls a C# expand listener, and that C# calls reach a Java listener. xUnit builds a new instance
 * for each test, so every test gets its own item. NewJava is also used by the other test classes
 * to make Java objects wrapped as bound types.
 */
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using AndroidX.Core.View;
using StandIn;
using Xunit;

public class MenuItemCompatTests {
	readonly IMenuItem item = AndroidHost.AddMenuItem ("Search");

	/// <summary>
	/// FindClass resolves the class and AllocObject makes an instance without running a
	/// constructor. GetObject wraps the local reference and takes it over. For an interface type, a
	/// Java object whose class does not implement that interface gives InvalidCastException, as the
	/// Invoker tests assert.
	/// </summary>
	internal static T NewJava<T> (string className) where T : class, IJavaObject =>
		Java.Lang.Object.GetObject<T> (JNIEnv.AllocObject (JNIEnv.FindClass (className)), JniHandleOwnership.TransferLocalRef);

	/// <summary>
	/// Returns Answer from both callbacks, so a test can let an expand or collapse proceed, or stop
	/// it.
	/// </summary>
	class Listener : Java.Lang.Object, MenuItemCompat.IOnActionExpandListener {
		public bool Answer;
		public readonly List<(string, IMenuItem)> Calls = new ();

		public bool OnMenuItemActionExpand (IMenuItem item)
		{
			Calls.Add (("expand", item));
			return Answer;
		}

		public bool OnMenuItemActionCollapse (IMenuItem item)
		{
			Calls.Add (("collapse", item));
			return Answer;
		}
	}

	/// <summary>
	/// A managed subclass, so a test can check that the same instance comes back rather than a new
	/// wrapper.
	/// </summary>
	class Provider : ActionProvider {
		public Provider () : base (AndroidHost.Context)
		{
		}
	}

	[Fact]
	public void ActionViewIsSetByViewOrLayoutAndExpands ()
	{
		var view = new View (AndroidHost.Context);
		// The setter returns the item it was given, which lets calls be chained.
		Assert.Same (item, MenuItemCompat.SetActionView (item, view));
		Assert.Same (view, MenuItemCompat.GetActionView (item));
		// With a layout resource, the getter returns an inflated view that carries this ID.
		MenuItemCompat.SetActionView (item, 0x7f0b0001);
		Assert.Equal (0x7f0b0001, MenuItemCompat.GetActionView (item).Id);

		// With no listener set, each change succeeds and returns true.
		Assert.True (MenuItemCompat.ExpandActionView (item));
		Assert.True (MenuItemCompat.IsActionViewExpanded (item));
		Assert.True (MenuItemCompat.CollapseActionView (item));
		Assert.False (MenuItemCompat.IsActionViewExpanded (item));
	}

	[Fact]
	public void JavaCallsTheCSharpExpandListenerWithTheSameItem ()
	{
		var listener = new Listener { Answer = true };
		MenuItemCompat.SetOnActionExpandListener (item, listener);
		MenuItemCompat.ExpandActionView (item);
		MenuItemCompat.CollapseActionView (item);
		// Java reports the expand and then the collapse, and passes the same item to both.
		Assert.Equal (new [] { ("expand", item), ("collapse", item) }, listener.Calls);
	}

	[Fact]
	public void ListenerAnsweringFalseStopsExpandAndCollapse ()
	{
		var listener = new Listener { Answer = false };
		MenuItemCompat.SetOnActionExpandListener (item, listener);
		// A false answer stops the expand, so the call returns false and the item stays collapsed.
		Assert.False (MenuItemCompat.ExpandActionView (item));
		Assert.False (MenuItemCompat.IsActionViewExpanded (item));

		// The item is first expanded with a true answer, so the false answer below is checked on a
		// collapse.
		listener.Answer = true;
		MenuItemCompat.ExpandActionView (item);
		listener.Answer = false;
		Assert.False (MenuItemCompat.CollapseActionView (item));
		Assert.True (MenuItemCompat.IsActionViewExpanded (item));
	}

	[Fact]
	public void JavaListenerIsCalledThroughTheInvoker ()
	{
		// A Java object of a Java listener class; its callbacks are expected to return true.
		var listener = NewJava<MenuItemCompat.IOnActionExpandListener> ("standin/RecordingExpandListener");
		Assert.True (listener.OnMenuItemActionExpand (item));
		// A null item passes through as null and is recorded as null.
		Assert.True (listener.OnMenuItemActionCollapse (null));
		Assert.Equal ("onMenuItemActionExpand(Search); onMenuItemActionCollapse(null)", listener.ToString ());
	}

	[Fact]
	public void InvokerRefusesAJavaObjectThatIsNoListener ()
	{
		// android/view/View does not implement the listener interface.
		var e = Assert.Throws<InvalidCastException> (() => NewJava<MenuItemCompat.IOnActionExpandListener> ("android/view/View"));
		Assert.Equal ("Unable to convert instance of type 'android.view.View' to type 'androidx.core.view.MenuItemCompat.OnActionExpandListener'.", e.Message);
	}

	[Fact]
	public void TheSameActionProviderComesBack ()
	{
		var provider = new Provider ();
		MenuItemCompat.SetActionProvider (item, provider);
		// Same, not Equal: the managed provider object is returned, not a new wrapper.
		Assert.Same (provider, MenuItemCompat.GetActionProvider (item));
	}

	[Fact]
	public void ShortcutsKeepTheirCharsAndModifiers ()
	{
		// Sets both shortcut characters and both modifier masks in one call.
		MenuItemCompat.SetShortcut (item, '1', 's', 0x1000, 0x2);
		Assert.Equal (('1', 's'), (item.NumericShortcut, item.AlphabeticShortcut));
		Assert.Equal ((0x1000, 0x2), (MenuItemCompat.GetNumericModifiers (item), MenuItemCompat.GetAlphabeticModifiers (item)));

		// Each single setter replaces only its own character and mask, overwriting the values from
		// SetShortcut.
		MenuItemCompat.SetNumericShortcut (item, '2', 0x1);
		MenuItemCompat.SetAlphabeticShortcut (item, 'x', 0x10000);
		Assert.Equal (('2', 'x'), (item.NumericShortcut, item.AlphabeticShortcut));
		Assert.Equal ((0x1, 0x10000), (MenuItemCompat.GetNumericModifiers (item), MenuItemCompat.GetAlphabeticModifiers (item)));
	}

	[Fact]
	public void ContentDescriptionPassesStringsCharSequencesAndNull ()
	{
		// The string overload. The ICharSequence overload below must return the same text through
		// the Formatted getter.
		MenuItemCompat.SetContentDescription (item, "Find");
		Assert.Equal ("Find", MenuItemCompat.GetContentDescription (item));
		MenuItemCompat.SetContentDescription (item, new Java.Lang.String ("Look up"));
		Assert.Equal ("Look up", MenuItemCompat.GetContentDescriptionFormatted (item).ToString ());
		// The cast selects the string overload for null. After it, both getters must return null.
		MenuItemCompat.SetContentDescription (item, (string) null);
		Assert.Null (MenuItemCompat.GetContentDescription (item));
		Assert.Null (MenuItemCompat.GetContentDescriptionFormatted (item));
	}

	[Fact]
	public void TooltipTextPassesStringsCharSequencesAndNull ()
	{
		MenuItemCompat.SetTooltipText (item, "Find");
		Assert.Equal ("Find", MenuItemCompat.GetTooltipText (item));
		MenuItemCompat.SetTooltipText (item, new Java.Lang.String ("Look up"));
		Assert.Equal ("Look up", MenuItemCompat.GetTooltipTextFormatted (item).ToString ());
		MenuItemCompat.SetTooltipText (item, (string) null);
		Assert.Null (MenuItemCompat.GetTooltipText (item));
		Assert.Null (MenuItemCompat.GetTooltipTextFormatted (item));
	}

	[Fact]
	public void IconTintListAndModeComeBack ()
	{
		MenuItemCompat.SetIconTintList (item, ColorStateList.ValueOf (0x12345678));
		MenuItemCompat.SetIconTintMode (item, PorterDuff.Mode.Multiply);
		Assert.Equal (0x12345678, MenuItemCompat.GetIconTintList (item).DefaultColor);
		// Same: the mode is a Java object, and the instance passed in is expected to come back.
		Assert.Same (PorterDuff.Mode.Multiply, MenuItemCompat.GetIconTintMode (item));
	}

	[Fact]
	public void ShowAsActionFlagsAreStoredOnTheJavaItem ()
	{
		// 2 | 8 is 10, and it is expected to be stored on the Java item unchanged.
		MenuItemCompat.SetShowAsAction (item, 2 | 8);
		Assert.Equal (10, AndroidHost.GetShowAsAction (item));
	}
}
