// Stand-in for Java.Interop's JniPeerMembers with its instance/static method and field accessors.
// The bindings find a Java member by its "name.(signature)" key and invoke it; with no Java VM,
// an instance creation gives a fresh fake reference and every call reaches nothing and returns
// the default value (void, false, 0, a null reference).
using Android.Runtime;

namespace Java.Interop
{
	public partial class JniType
	{
		public JniType (string name)
		{
			Name = name;
		}

		public string Name { get; }
		/// <summary>
		/// This is always an invalid reference here, while the real JniType holds a reference to
		/// the loaded Java class.
		/// </summary>
		public JniObjectReference PeerReference => default;
	}

	public unsafe partial class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: this (jniPeerTypeName, managedPeerType, false)
		{
		}

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		public partial class JniInstanceMethods
		{
			internal JniInstanceMethods (JniPeerMembers members)
			{
			}

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				// No Java object is built: the reference is a fresh fake handle from JniHandles,
				// and the constructor signature and its parameters are ignored.
				return new JniObjectReference (JniHandles.NewHandle (), JniObjectReferenceType.Local);
			}

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
		}

		public partial class JniStaticMethods
		{
			internal JniStaticMethods (JniPeerMembers members)
			{
			}

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => default;
		}

		public partial class JniInstanceFields
		{
			internal JniInstanceFields (JniPeerMembers members)
			{
			}

			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => default;
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => default;
			public void SetValue (string encodedMember, IJavaPeerable self, bool value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { }
		}

		public partial class JniStaticFields
		{
			internal JniStaticFields (JniPeerMembers members)
			{
			}

			public JniObjectReference GetObjectValue (string encodedMember) => default;
		}
	}
}
