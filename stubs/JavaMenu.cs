/*
 * Stand-in Java classes for the menu jobs: the menu item that keeps what is set on it, the static
 * helpers of androidx/core/view/MenuItemCompat that work on it, and the plain Java objects that
 * they take. standin/RecordingExpandListener is a Java listener that keeps its calls.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace StandIn {

	[JavaClass ("android/content/Context")]
	sealed class JContext : JObject {
	}

	[JavaClass ("android/view/View")]
	sealed class JView : JObject {
		/// <summary>For a view made from a layout, the layout's resource id.</summary>
		public int Id;
	}

	[JavaClass ("android/content/res/ColorStateList")]
	sealed class JColorStateList : JObject {
		public int DefaultColor;
	}

	[JavaClass ("android/graphics/PorterDuff$Mode")]
	sealed class JPorterDuffMode : JObject {
		static readonly ConcurrentDictionary<string, JPorterDuffMode> values = new ();
		string name;

		/// <summary>Like a Java enum's valueOf, the same object for the same name.</summary>
		public static JPorterDuffMode ValueOf (string name) => values.GetOrAdd (name, n => new JPorterDuffMode { name = n });

		public override JString JavaToString () => new JString (name);
	}

	[JavaClass ("androidx/core/view/ActionProvider")]
	class JActionProvider : JObject {
		/// <summary>
		/// Stores nothing. AndroidX's ActionProvider keeps the context, which its getContext
		/// returns.
		/// </summary>
		[Java ("<init>", "(Landroid/content/Context;)V")]
		void Init (JObject context)
		{
		}
	}

	[JavaClass ("androidx/core/view/MenuItemCompat$OnActionExpandListener")]
	static class JOnActionExpandListener {
	}

	[JavaClass ("android/view/MenuItem")]
	sealed class JMenuItem : JObject {
		readonly string title;

		public JMenuItem (string title) => this.title = title;

		// Android's default modifier for a shortcut is KeyEvent.META_CTRL_ON.
		public char NumericShortcut, AlphabeticShortcut;
		public int NumericModifiers = 0x1000, AlphabeticModifiers = 0x1000, ShowAsAction;
		public JObject ContentDescription, TooltipText, IconTintList, IconTintMode, ActionView, ActionProvider, Listener;
		public bool Expanded;

		/// <summary>Asks the listener first; its false answer leaves the item as it is.</summary>
		public bool Expand (bool expand)
		{
			// Any item expands or collapses as the listener allows. Android's menu item instead
			// returns false when the item has no collapsible action view or lacks the
			// collapse-action-view show-as-action flag.
			if (Listener != null && !(bool) Jvm.Call (Listener, expand ? "onMenuItemActionExpand" : "onMenuItemActionCollapse", "(Landroid/view/MenuItem;)Z", this))
				return false;
			Expanded = expand;
			return true;
		}

		public override JString JavaToString () => new JString (title);
	}

	[JavaClass ("androidx/core/view/MenuItemCompat")]
	static class JMenuItemCompat {
		const string Item = "(Landroid/view/MenuItem;";

		[Java ("setActionView", Item + "Landroid/view/View;)Landroid/view/MenuItem;")]
		static JMenuItem SetActionView (JMenuItem item, JView view)
		{
			item.ActionView = view;
			return item;
		}

		/// <summary>
		/// Creates an empty view that keeps only the id. Android's setActionView(int) inflates that
		/// layout resource.
		/// </summary>
		[Java ("setActionView", Item + "I)Landroid/view/MenuItem;")]
		static JMenuItem SetActionView (JMenuItem item, int resId) => SetActionView (item, new JView { Id = resId });

		[Java ("getActionView", Item + ")Landroid/view/View;")]
		static JObject GetActionView (JMenuItem item) => item.ActionView;

		[Java ("expandActionView", Item + ")Z")]
		static bool ExpandActionView (JMenuItem item) => item.Expand (true);

		[Java ("collapseActionView", Item + ")Z")]
		static bool CollapseActionView (JMenuItem item) => item.Expand (false);

		[Java ("isActionViewExpanded", Item + ")Z")]
		static bool IsActionViewExpanded (JMenuItem item) => item.Expanded;

		[Java ("setOnActionExpandListener", Item + "Landroidx/core/view/MenuItemCompat$OnActionExpandListener;)Landroid/view/MenuItem;")]
		static JMenuItem SetOnActionExpandListener (JMenuItem item, JObject listener)
		{
			item.Listener = listener;
			return item;
		}

		[Java ("setActionProvider", Item + "Landroidx/core/view/ActionProvider;)Landroid/view/MenuItem;")]
		static JMenuItem SetActionProvider (JMenuItem item, JActionProvider provider)
		{
			item.ActionProvider = provider;
			return item;
		}

		[Java ("getActionProvider", Item + ")Landroidx/core/view/ActionProvider;")]
		static JObject GetActionProvider (JMenuItem item) => item.ActionProvider;

		[Java ("setShortcut", Item + "CCII)V")]
		static void SetShortcut (JMenuItem item, char numericChar, char alphaChar, int numericModifiers, int alphaModifiers)
		{
			SetNumericShortcut (item, numericChar, numericModifiers);
			SetAlphabeticShortcut (item, alphaChar, alphaModifiers);
		}

		[Java ("setNumericShortcut", Item + "CI)V")]
		static void SetNumericShortcut (JMenuItem item, char numericChar, int numericModifiers)
		{
			item.NumericShortcut = numericChar;
			item.NumericModifiers = numericModifiers;
		}

		[Java ("setAlphabeticShortcut", Item + "CI)V")]
		static void SetAlphabeticShortcut (JMenuItem item, char alphaChar, int alphaModifiers)
		{
			item.AlphabeticShortcut = char.ToLowerInvariant (alphaChar);
			item.AlphabeticModifiers = alphaModifiers;
		}

		[Java ("getNumericModifiers", Item + ")I")]
		static int GetNumericModifiers (JMenuItem item) => item.NumericModifiers;

		[Java ("getAlphabeticModifiers", Item + ")I")]
		static int GetAlphabeticModifiers (JMenuItem item) => item.AlphabeticModifiers;

		[Java ("setContentDescription", Item + "Ljava/lang/CharSequence;)V")]
		static void SetContentDescription (JMenuItem item, JObject text) => item.ContentDescription = text;

		[Java ("getContentDescription", Item + ")Ljava/lang/CharSequence;")]
		static JObject GetContentDescription (JMenuItem item) => item.ContentDescription;

		[Java ("setTooltipText", Item + "Ljava/lang/CharSequence;)V")]
		static void SetTooltipText (JMenuItem item, JObject text) => item.TooltipText = text;

		[Java ("getTooltipText", Item + ")Ljava/lang/CharSequence;")]
		static JObject GetTooltipText (JMenuItem item) => item.TooltipText;

		[Java ("setIconTintList", Item + "Landroid/content/res/ColorStateList;)V")]
		static void SetIconTintList (JMenuItem item, JColorStateList tint) => item.IconTintList = tint;

		[Java ("getIconTintList", Item + ")Landroid/content/res/ColorStateList;")]
		static JObject GetIconTintList (JMenuItem item) => item.IconTintList;

		[Java ("setIconTintMode", Item + "Landroid/graphics/PorterDuff$Mode;)V")]
		static void SetIconTintMode (JMenuItem item, JPorterDuffMode mode) => item.IconTintMode = mode;

		[Java ("getIconTintMode", Item + ")Landroid/graphics/PorterDuff$Mode;")]
		static JObject GetIconTintMode (JMenuItem item) => item.IconTintMode;

		/// <summary>
		/// Stores any int. Android's menu item throws IllegalArgumentException when more than one
		/// of the always, if-room and never choices is set.
		/// </summary>
		[Java ("setShowAsAction", Item + "I)V")]
		static void SetShowAsAction (JMenuItem item, int actionEnum) => item.ShowAsAction = actionEnum;
	}

	/// <summary>A Java object that keeps the calls made on it, which its toString tells.</summary>
	abstract class JRecorder : JObject {
		readonly List<string> calls = new ();

		protected void Record (string method, params object [] args) =>
			calls.Add (method + "(" + string.Join (", ", args.Select (a => a is JObject o ? o.JavaToString ().Text : a ?? "null")) + ")");

		public override JString JavaToString () => new JString (string.Join ("; ", calls));
	}

	[JavaClass ("standin/RecordingExpandListener", typeof (JOnActionExpandListener))]
	sealed class JRecordingExpandListener : JRecorder {
		[Java ("onMenuItemActionExpand", "(Landroid/view/MenuItem;)Z")]
		bool OnMenuItemActionExpand (JObject item)
		{
			Record ("onMenuItemActionExpand", item);
			return true;
		}

		[Java ("onMenuItemActionCollapse", "(Landroid/view/MenuItem;)Z")]
		bool OnMenuItemActionCollapse (JObject item)
		{
			Record ("onMenuItemActionCollapse", item);
			return true;
		}
	}
}
