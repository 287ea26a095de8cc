// Stand-in for Mono.Android's conversion of a Java object array to Java.Lang.Object (a callback
// such as IValueCallback.OnReceiveValue takes the array as one object).
namespace Java.Lang
{
	public partial class Object
	{
		public static implicit operator Object (Object[] value) => value == null ? null : new Android.Widget.JavaObjectWrapper (value);
	}
}
