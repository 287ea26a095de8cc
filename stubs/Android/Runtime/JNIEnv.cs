// Stand-in for Mono.Android's Android.Runtime.JNIEnv. With no Java VM, a Java string made here is
// the managed string kept under a fake handle (so GetString finds it again), a peer's handle is
// its own fake handle, and arrays and class lookups reach nothing (null / zero).
using Java.Interop;

namespace Android.Runtime
{
	public static unsafe partial class JNIEnv
	{
		public static IntPtr NewString (string text)
		{
			return JniHandles.Register (text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = JniHandles.Lookup (value);
			return text as string ?? text?.ToString ();
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			if (JniHandles.Lookup (jobject) is string)
				JniHandles.Remove (jobject);
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
		}

		/// <summary>
		/// Returns the same handle, and DeleteGlobalRef frees nothing, so no separate global
		/// reference exists.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return jobject;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return IntPtr.Zero;
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			// Always true whatever the object and class; JNI checks the object's class.
			return true;
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JniHandles.Lookup (jobject)?.GetType ().FullName;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return IntPtr.Zero;
		}

		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature)
		{
			return IntPtr.Zero;
		}

		public static IntPtr GetStaticObjectField (IntPtr kls, IntPtr fieldID)
		{
			return IntPtr.Zero;
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type = null)
		{
			return JniHandles.Lookup (array_ptr) as Array;
		}

		public static IntPtr NewArray<T> (T [] array)
		{
			return JniHandles.Register (array);
		}

		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			if (JniHandles.Lookup (src) is T [] source && dest != null)
				Array.Copy (source, dest, Math.Min (source.Length, dest.Length));
		}

		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
			if (JniHandles.Lookup (dest) is T [] target && src != null)
				Array.Copy (src, target, Math.Min (src.Length, target.Length));
		}
	}
}
