// Stand-in for Mono.Android's Android.Runtime.XAPeerMembers, the member cache of a bound Java type.
// With no Java VM, every call through it reaches nothing and gives the default value.
using Java.Interop;

namespace Android.Runtime
{
	public partial class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}
}
