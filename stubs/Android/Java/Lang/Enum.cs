// Stand-in for Mono.Android's Java.Lang.Enum (base of bound Java enums) and Java.Lang.Thread with
// its IUncaughtExceptionHandler. Threads here are the managed ones.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Object, IComparable
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public int Ordinal () => 0;
		public int CompareTo (Object o) => Ordinal ().CompareTo ((o as Enum)?.Ordinal () ?? 0);
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public partial class Thread : Object, IRunnable
	{
		public virtual void Run ()
		{
		}

		[Register ("java/lang/Thread$UncaughtExceptionHandler", DoNotGenerateAcw = true)]
		public partial interface IUncaughtExceptionHandler : IJavaObject, IJavaPeerable
		{
			void UncaughtException (Thread t, Throwable e);
		}
	}
}
