// Stand-in for Mono.Android's Java.Net.URL: the bindings only name the type; nothing here makes one.
using Android.Runtime;

namespace Java.Net
{
	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public sealed partial class URL : Java.Lang.Object
	{
	}
}
