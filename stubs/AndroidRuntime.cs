/*
 * Stand-in for the Android.Runtime surface that the binding calls: the [Register] attribute,
 * handle ownership, JNIEnv's calls and the delegate wrapper. JNIEnv works on the stand-in Java VM
 * in Jvm.cs.
 */
using System;
using Java.Interop;
using StandIn;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor, Inherited = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	/// <summary>One JNI argument; an object is its handle.</summary>
	public readonly struct JValue {
		internal readonly long value;

		public JValue (IntPtr value) => this.value = (long) value;

		public JValue (int value) => this.value = value;
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}

		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface)
		{
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged. In Xamarin.Android this wraps the delegate so that a
		/// managed exception thrown inside it is caught and handed to Java instead of escaping the
		/// native call.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class CharSequence {
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value) => JNIEnv.ToLocalJniHandle (value);
	}

	public static unsafe class JNIEnv {
		/// <summary>The JNIEnv pointer that Java hands each native method.</summary>
		public static IntPtr Handle { get; } = (IntPtr) 0x4a4e49;

		public static IntPtr FindClass (string classname) => Jvm.NewRef (JavaClass.ForName (classname), false);

		public static IntPtr AllocObject (IntPtr jclass) => Jvm.NewRef (((JavaClass) Jvm.Resolve (jclass)).NewInstance (), false);

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Jvm.NewRef (new JString (text), false);

		public static IntPtr GetObjectClass (IntPtr jobject) => Jvm.NewRef (Jvm.Resolve (jobject).Class, false);

		/// <summary>As in JNI, null is an instance of every class.</summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) =>
			obj == IntPtr.Zero || ((JavaClass) Jvm.Resolve (clazz)).IsAssignableFrom (Jvm.Resolve (obj).Class);

		public static string GetClassNameFromInstance (IntPtr jobject) => Jvm.Resolve (jobject).Class.Name.Replace ('/', '.');

		public static IntPtr NewGlobalRef (IntPtr jobject) => Jvm.NewRef (Jvm.Resolve (jobject), true);

		public static void DeleteGlobalRef (IntPtr jobject) => Jvm.DeleteRef (jobject, true);

		public static void DeleteLocalRef (IntPtr jobject) => Jvm.DeleteRef (jobject, false);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : Jvm.NewRef (Jvm.Resolve (value.Handle), false);

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			((JavaClass) Jvm.Resolve (kls)).FindMethod (name + signature);
			return Jvm.MethodId (name + signature);
		}

		static object Call (IntPtr jobject, IntPtr jmethod, JValue* parms) => Jvm.CallVirtualFromManaged (jobject, Jvm.MethodKey (jmethod), (long*) parms);

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call (jobject, jmethod, parms);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
	}
}
