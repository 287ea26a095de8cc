// Stand-in for the Java VM's handle table: with no VM, an object made here gets a fake non-zero
// handle, and the managed peer registered under it (or a string made by JNIEnv.NewString) is
// found again by that handle. Weak, so peers are still collected.
namespace Java.Interop
{
	public static partial class JniHandles
	{
		static long next;
		static readonly Dictionary<IntPtr, WeakReference<object>> table = new ();

		public static IntPtr NewHandle ()
		{
			return new IntPtr (Interlocked.Increment (ref next));
		}

		public static IntPtr Register (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = NewHandle ();
			Register (handle, value);
			return handle;
		}

		public static void Register (IntPtr handle, object value)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (table)
				table [handle] = new WeakReference<object> (value);
		}

		public static object Lookup (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (table)
				return table.TryGetValue (handle, out var wr) && wr.TryGetTarget (out var value) ? value : null;
		}

		public static void Remove (IntPtr handle)
		{
			lock (table)
				table.Remove (handle);
		}
	}
}
