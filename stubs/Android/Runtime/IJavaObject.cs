// Stand-in for Mono.Android's Android.Runtime.IJavaObject: a managed peer of a Java object.
namespace Android.Runtime
{
	public partial interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}
}
