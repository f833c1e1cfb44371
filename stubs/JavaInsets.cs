/*
 * Stand-in Java classes for the window insets animation control listener: the listener
 * interface, a plain controller object, and standin/RecordingInsetsListener, a Java listener that
 * keeps its calls.
 */
namespace StandIn {

	[JavaClass ("androidx/core/view/WindowInsetsAnimationControlListenerCompat")]
	static class JInsetsListener {
	}

	[JavaClass ("androidx/core/view/WindowInsetsAnimationControllerCompat")]
	sealed class JInsetsController : JObject {
	}

	[JavaClass ("standin/RecordingInsetsListener", typeof (JInsetsListener))]
	sealed class JRecordingInsetsListener : JRecorder {
		[Java ("onReady", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;I)V")]
		void OnReady (JObject controller, int types) => Record ("onReady", controller, types);

		[Java ("onFinished", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;)V")]
		void OnFinished (JObject controller) => Record ("onFinished", controller);

		[Java ("onCancelled", "(Landroidx/core/view/WindowInsetsAnimationControllerCompat;)V")]
		void OnCancelled (JObject controller) => Record ("onCancelled", controller);
	}
}
