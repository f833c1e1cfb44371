/*
 * Stand-in for the Java.Interop surface that the binding calls: peer members that call Java
 * methods by "name.(sig)", object references, argument values and peer objects. Calls go to the
 * stand-in Java VM in Jvm.cs.
 */
using System;
using StandIn;

namespace Java.Interop {

	public interface IJavaPeerable : IDisposable {
		JniObjectReference PeerReference { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string [] typeParameters) => TypeParameters = typeParameters;

		public string [] TypeParameters { get; }
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle) => Handle = handle;

		public IntPtr Handle { get; }
	}

	/// <summary>One JNI argument; an object is its handle.</summary>
	public readonly struct JniArgumentValue {
		internal readonly long value;

		public JniArgumentValue (IntPtr value) => this.value = (long) value;

		public JniArgumentValue (int value) => this.value = value;
	}

	public sealed class JniType {
		internal JniType (string name) => PeerReference = new JniObjectReference (Jvm.NewRef (JavaClass.ForName (name), true));

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly Lazy<JniType> type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface = false)
		{
			type = new Lazy<JniType> (() => new JniType (jniPeerTypeName));
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods ();
			StaticMethods = new JniStaticMethods (this);
		}

		public JniType JniPeerType => type.Value;
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		internal static string Key (string encodedMember) => encodedMember.Remove (encodedMember.IndexOf ('.'), 1);
	}

	/// <summary>
	/// Here StartCreateInstance only allocates the Java object and FinishCreateInstance always runs
	/// its constructor. Java.Interop builds the object and runs its constructor in one step when
	/// the managed type is the bound type itself, and splits the two steps only for a subclass.
	/// </summary>
	public sealed unsafe class JniInstanceMethods {
		internal JniInstanceMethods ()
		{
		}

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
			new JniObjectReference ((IntPtr) Jvm.CallVirtualFromManaged (self.PeerReference.Handle, JniPeerMembers.Key (encodedMember), (long*) parameters));

		/// <summary>Allocates the Java object for a new managed object of the given type.</summary>
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new JniObjectReference (Jvm.NewRef (JavaClass.ForManaged (declaringType).NewInstance (), false));

		/// <summary>Runs the Java constructor on the object that StartCreateInstance made.</summary>
		public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) =>
			Jvm.CallVirtualFromManaged (self.PeerReference.Handle, "<init>" + constructorSignature, (long*) parameters);
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members) => this.members = members;

		object Invoke (string encodedMember, JniArgumentValue* parameters) =>
			Jvm.CallFromManaged (null, (JavaClass) Jvm.Resolve (members.JniPeerType.PeerReference.Handle), JniPeerMembers.Key (encodedMember), (long*) parameters);

		public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, parameters);

		public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => (int) Invoke (encodedMember, parameters);

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
			new JniObjectReference ((IntPtr) Invoke (encodedMember, parameters));

		public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters);
	}
}
