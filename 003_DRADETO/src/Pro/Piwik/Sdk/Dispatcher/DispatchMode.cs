/*
 * Exposes the Java enum of dispatch connection modes: its two constants, lookup from a string and
 * the list of all values. Each accessor calls into Java on every use and wraps the reference that
 * comes back. String arguments are turned into temporary Java strings, which are deleted
 * afterwards even when the call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Dispatcher;

/// <summary>
/// <para>The types of connection to dispatch queued events. </para>
/// </summary>
/// <java-name>pro/piwik/sdk/dispatcher/DispatchMode</java-name>
[global::Android.Runtime.Register ("pro/piwik/sdk/dispatcher/DispatchMode", DoNotGenerateAcw=true)]
public sealed class DispatchMode : global::Java.Lang.Enum {
	/// <summary>
	/// All static field and method lookups below resolve against this table, which is keyed by the
	/// Java enum's class name.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/dispatcher/DispatchMode", typeof (DispatchMode));
	/// <java-name>ALWAYS</java-name>
	[global::Android.Runtime.Register ("ALWAYS")]
	public static global::Pro.Piwik.Sdk.Dispatcher.DispatchMode Always {
		get {
			// Reads the static field again on every access, wraps the returned reference and
			// releases the local one; the result is marked non-null.
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatchMode> (_members.StaticFields.GetObjectValue ("ALWAYS.Lpro/piwik/sdk/dispatcher/DispatchMode;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <java-name>WIFI_ONLY</java-name>
	[global::Android.Runtime.Register ("WIFI_ONLY")]
	public static global::Pro.Piwik.Sdk.Dispatcher.DispatchMode WifiOnly {
		get {
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatchMode> (_members.StaticFields.GetObjectValue ("WIFI_ONLY.Lpro/piwik/sdk/dispatcher/DispatchMode;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Raw class handle, for code that needs the Java class itself.
	/// </summary>
	internal static IntPtr class_ref {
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
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Internal because the class is sealed, so instances only come from wrapping Java constants
	/// that already exist.
	/// </summary>
	internal DispatchMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='DispatchMode']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("fromString", "(Ljava/lang/String;)Lpro/piwik/sdk/dispatcher/DispatchMode;", "")]
	public static unsafe global::Pro.Piwik.Sdk.Dispatcher.DispatchMode? FromString (string? raw)
	{
		// A null string becomes a null Java reference. The temporary local reference is deleted in
		// finally, whatever the call does.
		global::System.IntPtr native_raw = JNIEnv.NewString (raw);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_raw);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromString.(Ljava/lang/String;)Lpro/piwik/sdk/dispatcher/DispatchMode;", __args);
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatchMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_raw);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='DispatchMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lpro/piwik/sdk/dispatcher/DispatchMode;", "")]
	public static unsafe global::Pro.Piwik.Sdk.Dispatcher.DispatchMode? ValueOf (string? name)
	{
		// Java's Enum.valueOf needs the exact constant name, such as ALWAYS or WIFI_ONLY. It
		// throws for any other name and for null, and that exception reaches the managed caller.
		global::System.IntPtr native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lpro/piwik/sdk/dispatcher/DispatchMode;", __args);
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatchMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='DispatchMode']/method[@name='values' and count(parameter)=0]"
	[global::Android.Runtime.Register ("values", "()[Lpro/piwik/sdk/dispatcher/DispatchMode;", "")]
	public static unsafe global::Pro.Piwik.Sdk.Dispatcher.DispatchMode[]? Values ()
	{
		// Turns the returned Java array into a managed array of wrappers and releases the local
		// reference. Java's values() returns a new array on each call.
		return (global::Pro.Piwik.Sdk.Dispatcher.DispatchMode[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lpro/piwik/sdk/dispatcher/DispatchMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Pro.Piwik.Sdk.Dispatcher.DispatchMode));
	}

}
