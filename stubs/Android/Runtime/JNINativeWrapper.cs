// Stand-in for Mono.Android's Android.Runtime.JNINativeWrapper and the _JniMarshal_* delegate
// types that bindings use for their Java-to-managed callbacks. Nothing calls back from Java here,
// so a wrapped delegate is handed back as it is.
namespace Android.Runtime
{
	public static partial class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}
