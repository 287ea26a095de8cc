/*
 * Exposes the Java dispatcher factory to managed code, so the app can create it and call build
 * with a tracker, and so a managed subclass can override Build and still be reached from Java.
 * Every call goes through the static peer-members table, which finds Java members by
 * name-and-signature strings. Construction always runs in three steps: start, bind the handle,
 * finish.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Dispatcher;

/// <summary>
/// <para>The factory for Dispatcher implementations.</para>
/// </summary>
/// <java-name>pro/piwik/sdk/dispatcher/DispatcherFactory</java-name>
[global::Android.Runtime.Register("pro/piwik/sdk/dispatcher/DispatcherFactory", DoNotGenerateAcw=true)]
public class DispatcherFactory : global::Java.Lang.Object {
	/// <summary>
	/// Table bound to the Java class name. Every constructor and method lookup below resolves
	/// against it, so its strings must match the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/dispatcher/DispatcherFactory", typeof (DispatcherFactory));
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Giving the runtime this table lets calls made on a managed subclass go straight to the Java
	/// implementation instead of looping back into its overrides.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// Stays null until the runtime first asks for the build handler.
	/// </summary>
	static Delegate? cb_build_Lpro_piwik_sdk_Tracker_;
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

	protected DispatcherFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='DispatcherFactory']/constructor[@name='DispatcherFactory' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe DispatcherFactory ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle is already set when Java built the object and the runtime is attaching this
		// managed peer; returning here avoids creating a second Java instance.
		if (Handle != IntPtr.Zero)
			return;

		// Passing GetType() gives a managed subclass an instance of its own Java class. The handle
		// is bound before the Java constructor runs, so callbacks made during construction can
		// find this peer.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	static Delegate GetBuild_Lpro_piwik_sdk_Tracker_Handler ()
	{
		if (cb_build_Lpro_piwik_sdk_Tracker_ == null)
			cb_build_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Lpro_piwik_sdk_Tracker_);
		return cb_build_Lpro_piwik_sdk_Tracker_;
	}

	/// <summary>
	/// Java calls to build arrive here. It wraps both references without taking ownership, calls
	/// the virtual Build and returns a new local reference, or a null handle if Build returns null.
	/// </summary>
	static IntPtr n_Build_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
	{
		global::Pro.Piwik.Sdk.Dispatcher.DispatcherFactory __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatcherFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Pro.Piwik.Sdk.Tracker? tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.Build (tracker));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='DispatcherFactory']/method[@name='build' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
	[global::Android.Runtime.Register ("build", "(Lpro/piwik/sdk/Tracker;)Lpro/piwik/sdk/dispatcher/Dispatcher;", "GetBuild_Lpro_piwik_sdk_Tracker_Handler")]
	public virtual unsafe global::Pro.Piwik.Sdk.Dispatcher.Dispatcher? Build (global::Pro.Piwik.Sdk.Tracker? tracker)
	{
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (tracker is null ? IntPtr.Zero : ((global::Java.Lang.Object) tracker).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Lpro/piwik/sdk/Tracker;)Lpro/piwik/sdk/dispatcher/Dispatcher;", this, __args);
			// Wraps the returned local reference and releases it; a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the tracker wrapper alive until Java has finished using its handle.
			global::System.GC.KeepAlive (tracker);
		}
	}

}
