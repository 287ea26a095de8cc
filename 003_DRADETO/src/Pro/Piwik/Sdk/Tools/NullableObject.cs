/*
 * Wraps a Java object that holds one Comparable value, which may be null, and orders such holders
 * against each other. The constructor passes the value to Java, ExtractValue reads it back as a
 * general Java object, and CompareTo asks Java to compare two holders. The untyped
 * CompareTo(Java.Lang.Object) meets Java.Lang.IComparable by casting and forwarding, so every
 * ordering rule stays on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Tools
{
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.tools']/class[@name='NullableObject']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/tools/NullableObject", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T extends java.lang.Comparable<T>"})]
	public class NullableObject : global::Java.Lang.Object, global::Java.Lang.IComparable {
		// JNI handle of the Java holder class, taken from the shared member table.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		// Used by the runtime to wrap an existing Java holder; transfer says whether the wrapper
		// owns the given reference.
		protected NullableObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// A null argument passes through as null, while an object whose managed type is not
		// NullableObject makes the cast throw InvalidCastException before Java is called.
		public int CompareTo (global::Java.Lang.Object o)
		{
			return CompareTo ((NullableObject) o);
		}

		static Delegate cb_compareTo_Lpro_piwik_sdk_tools_NullableObject_;
#pragma warning disable 0169
		// Builds the delegate once and caches it; the typed CompareTo names this method in its
		// Register attribute.
		static Delegate GetCompareTo_Lpro_piwik_sdk_tools_NullableObject_Handler ()
		{
			if (cb_compareTo_Lpro_piwik_sdk_tools_NullableObject_ == null)
				cb_compareTo_Lpro_piwik_sdk_tools_NullableObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_CompareTo_Lpro_piwik_sdk_tools_NullableObject_);
			return cb_compareTo_Lpro_piwik_sdk_tools_NullableObject_;
		}

		static int n_CompareTo_Lpro_piwik_sdk_tools_NullableObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_that)
		{
			global::Pro.Piwik.Sdk.Tools.NullableObject __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tools.NullableObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This GetObject overload takes no JNIEnv; a zero native_that gives null, which
			// CompareTo then sends back to Java as null.
			global::Pro.Piwik.Sdk.Tools.NullableObject that = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tools.NullableObject> (native_that, JniHandleOwnership.DoNotTransfer);
			return __this.CompareTo (that);
		}
#pragma warning restore 0169

		static Delegate cb_extractValue;
#pragma warning disable 0169
		static Delegate GetExtractValueHandler ()
		{
			if (cb_extractValue == null)
				cb_extractValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ExtractValue);
			return cb_extractValue;
		}

		static IntPtr n_ExtractValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Tools.NullableObject __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tools.NullableObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference, which is returned to Java.
			return JNIEnv.ToLocalJniHandle (__this.ExtractValue ());
		}
#pragma warning restore 0169

		// Binds this type to its Java class; the signature strings below must match the Java
		// declarations exactly.
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/tools/NullableObject", typeof (NullableObject));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.tools']/class[@name='NullableObject']/constructor[@name='NullableObject' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register (".ctor", "(Ljava/lang/Comparable;)V", "")]
		public unsafe NullableObject (global::Java.Lang.Object nullableValue)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The value is typed Java.Lang.Object here because T exists only on the Java side; the
			// constructor signature takes a Comparable.
			IntPtr native_nullableValue = JNIEnv.ToLocalJniHandle (nullableValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_nullableValue);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Comparable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Comparable;)V", this, __args);
			} finally {
				// Freed in finally, so the value's local reference is released even when the Java
				// constructor throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nullableValue);
				GC.KeepAlive (nullableValue);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.tools']/class[@name='NullableObject']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.tools.NullableObject&lt;T&gt;']]"
		[Register ("compareTo", "(Lpro/piwik/sdk/tools/NullableObject;)I", "GetCompareTo_Lpro_piwik_sdk_tools_NullableObject_Handler")]
		public virtual unsafe int CompareTo (global::Pro.Piwik.Sdk.Tools.NullableObject that)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null that becomes a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue (that == null ? IntPtr.Zero : ((global::Java.Lang.Object) that).Handle);
				// The result follows Java's compareTo rule: negative, zero or positive when this
				// holder orders before, equal to or after that.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("compareTo.(Lpro/piwik/sdk/tools/NullableObject;)I", this, __args);
			} finally {
				GC.KeepAlive (that);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.tools']/class[@name='NullableObject']/method[@name='extractValue' and count(parameter)=0]"
		[Register ("extractValue", "()Ljava/lang/Comparable;", "GetExtractValueHandler")]
		public virtual unsafe global::Java.Lang.Object ExtractValue ()
		{
			// The Java method returns a Comparable, but the managed result is typed
			// Java.Lang.Object, so callers needing the concrete type must cast it.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("extractValue.()Ljava/lang/Comparable;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
