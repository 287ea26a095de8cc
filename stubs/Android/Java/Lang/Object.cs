// Stand-in for Mono.Android's Java.Lang.Object, the base of every bound Java type.
// There is no Java VM: a peer gets a fake handle (see Java.Interop.JniHandles) and is found again
// by it; Java-side calls reach nothing. Equality, hash and text are the managed object's own.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object ()
		{
			if (Handle != IntPtr.Zero)
				return;
			SetHandle (JniHandles.NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle, JniObjectReferenceType.Global);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		public Class Class => Class.FromType (GetType ());

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			JniHandles.Register (value, this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			return JniHandles.Lookup (handle) as T;
		}

		public virtual bool Equals (Object obj)
		{
			return ReferenceEquals (this, obj);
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

		public static implicit operator Object (string value) => value == null ? null : new String (value);
	}
}
