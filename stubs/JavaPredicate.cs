/*
 * Stand-in for the Java interface androidx/core/util/Predicate: its default methods and, or and
 * negate, and its static methods isEqual and not, each giving a Java predicate that asks its
 * operands' test.
 */
using System;

namespace StandIn {

	[JavaClass ("androidx/core/util/Predicate")]
	static class JPredicate {
		const string Predicate = "Landroidx/core/util/Predicate;";

		static bool Test (JObject predicate, JObject t) => (bool) Jvm.Call (predicate, "test", "(Ljava/lang/Object;)Z", t);

		[Java ("and", "(" + Predicate + ")" + Predicate)]
		static JObject And (JObject self, JObject other) => new JPredicateLambda (t => Test (self, t) && Test (other, t));

		[Java ("or", "(" + Predicate + ")" + Predicate)]
		static JObject Or (JObject self, JObject other) => new JPredicateLambda (t => Test (self, t) || Test (other, t));

		[Java ("negate", "()" + Predicate)]
		static JObject Negate (JObject self) => new JPredicateLambda (t => !Test (self, t));

		/// <summary>Java equality: the target's equals, or null for a null target.</summary>
		[Java ("isEqual", "(Ljava/lang/Object;)" + Predicate)]
		static JObject IsEqual (JObject target) =>
			new JPredicateLambda (t => target == null ? t == null : (bool) Jvm.Call (target, "equals", "(Ljava/lang/Object;)Z", t));

		[Java ("not", "(" + Predicate + ")" + Predicate)]
		static JObject Not (JObject target) => (JObject) Jvm.Call (target, "negate", "()" + Predicate);
	}

	[JavaClass ("androidx/core/util/Predicate$$Lambda", typeof (JPredicate))]
	sealed class JPredicateLambda : JObject {
		readonly Func<JObject, bool> test;

		public JPredicateLambda (Func<JObject, bool> test) => this.test = test;

		[Java ("test", "(Ljava/lang/Object;)Z")]
		bool Test (JObject t) => test (t);
	}
}
