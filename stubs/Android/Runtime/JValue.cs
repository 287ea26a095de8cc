// Stand-in for Mono.Android's Android.Runtime.JValue, one JNI call argument.
namespace Android.Runtime
{
	public partial struct JValue
	{
		readonly long value;

		public JValue (bool value) { this.value = value ? 1 : 0; }
		public JValue (IntPtr value) { this.value = (long) value; }
	}
}
