/*
 * Tests the Predicate binding: the Java default methods and, or and negate, and the static isEqual
 * and not, compose a C# predicate. They call back into its Test, which Java reaches through its
 * connector. isEqual follows Java equals, and a default that the C# type overrides is used instead
 * of Java's.
 */
using System;
using System.Collections.Generic;
using AndroidX.Core.Util;
using Xunit;

public class PredicateTests {
	static Java.Lang.String S (string text) => new Java.Lang.String (text);

	/// <summary>
	/// Records every object it is asked about, which proves that Java called back into C#.
	/// </summary>
	class EvenLength : Java.Lang.Object, IPredicate {
		public readonly List<object> Tested = new ();

		public bool Test (Java.Lang.Object t)
		{
			Tested.Add (t);
			return t.ToString ().Length % 2 == 0;
		}
	}

	/// <summary>
	/// Overrides Negate. Java's static not calls the target's negate, and Jvm maps only the
	/// defaults a type overrides to connectors, so this method is reached.
	/// </summary>
	class OwnNegate : Java.Lang.Object, IPredicate {
		public readonly IPredicate Negation = IPredicate.IsEqual (null);

		public bool Test (Java.Lang.Object t) => true;

		public IPredicate Negate () => Negation;
	}

	[Fact]
	public void JavaComposesTheCSharpPredicateThroughItsDefaults ()
	{
		var even = new EvenLength ();
		IPredicate p = even;
		var isAb = IPredicate.IsEqual (S ("ab"));
		var and = p.And (isAb);
		var or = p.Or (isAb);
		var negate = p.Negate ();
		var not = IPredicate.Not (even);
		// For example, "abcd" has even length but does not equal "ab", so and gives false, or
		// gives true, and both negations give false.
		foreach (var (text, isEven, equal) in new [] { ("ab", true, true), ("abcd", true, false), ("abc", false, false) }) {
			var t = S (text);
			Assert.Equal (isEven && equal, and.Test (t));
			Assert.Equal (isEven || equal, or.Test (t));
			Assert.Equal (!isEven, negate.Test (t));
			Assert.Equal (!isEven, not.Test (t));
			Assert.Contains (t, even.Tested);
		}
	}

	[Fact]
	public void IsEqualUsesJavaEquality ()
	{
		Assert.True (IPredicate.IsEqual (S ("menu")).Test (S ("menu")));
		Assert.False (IPredicate.IsEqual (S ("menu")).Test (S ("item")));
		// With a null target, only a null operand matches.
		Assert.True (IPredicate.IsEqual (null).Test (null));
		Assert.False (IPredicate.IsEqual (null).Test (S ("menu")));
	}

	[Fact]
	public void JavaCallsAnOverriddenDefaultThroughItsConnector ()
	{
		var own = new OwnNegate ();
		// Not must return exactly the object that the overridden Negate gives.
		Assert.Same (own.Negation, IPredicate.Not (own));
	}

	[Fact]
	public void InvokerRefusesAJavaObjectThatIsNoPredicate ()
	{
		var e = Assert.Throws<InvalidCastException> (() => MenuItemCompatTests.NewJava<IPredicate> ("android/view/View"));
		Assert.Equal ("Unable to convert instance of type 'android.view.View' to type 'androidx.core.util.Predicate'.", e.Message);
	}
}
