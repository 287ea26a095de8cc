// Stand-in for Mono.Android's Android.Runtime.Extensions.JavaCast: with managed peers only, a cast
// to a bound interface or class is the managed cast.
namespace Android.Runtime
{
	public static partial class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance)
			where TResult : class, IJavaObject
		{
			return instance as TResult;
		}
	}
}
