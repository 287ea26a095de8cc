// Stand-in for Mono.Android's Java.Lang.Throwable (a System.Exception that is also a Java peer)
// and the Java exception classes the code names. The message and cause are kept managed-side.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : global::System.Exception, IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public Throwable ()
		{
			SetHandle (JniHandles.NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Throwable (string message)
			: base (message)
		{
			SetHandle (JniHandles.NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Throwable (string message, Throwable cause)
			: base (message, cause)
		{
			SetHandle (JniHandles.NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The message is cause.ToString(), which for this System.Exception gives the .NET class
		/// name and can add inner exceptions and a stack trace, unlike Java's toString.
		/// </summary>
		public Throwable (Throwable cause)
			: base (cause?.ToString (), cause)
		{
			SetHandle (JniHandles.NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle, JniObjectReferenceType.Global);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			JniHandles.Register (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle != IntPtr.Zero)
				JniHandles.Remove (Handle);
			Handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public partial class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
	}
}

namespace Java.Lang
{
	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
	public partial class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException (string message) : base (message) { }
	}

	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public partial class IllegalStateException : RuntimeException
	{
		public IllegalStateException (string message) : base (message) { }
	}
}
