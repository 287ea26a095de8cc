/*
 * Exposes the Java event cache, which is built around an EventDiskCache. Events are added one at a
 * time, drained in bulk into a caller's list, put back with requeue, cleared and checked for
 * emptiness; updateState takes an online flag and returns a boolean. Every call is forwarded to
 * the Java object through the peer-members table. Each virtual member has a cached delegate and a
 * static entry point, so a managed subclass can override it and still be called from Java. List
 * arguments cross as temporary Java list references, which are released after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Dispatcher;

/// <java-name>pro/piwik/sdk/dispatcher/EventCache</java-name>
[global::Android.Runtime.Register ("pro/piwik/sdk/dispatcher/EventCache", DoNotGenerateAcw=true)]
public class EventCache : global::Java.Lang.Object {
	/// <summary>
	/// Resolves every member below by Java name and signature; the strings must match the Java
	/// class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/dispatcher/EventCache", typeof (EventCache));
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Giving the runtime this table lets calls made on a managed subclass go to the Java
	/// implementation rather than back into its overrides.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// One cached delegate per member that can be overridden, each created on first request by its
	/// handler method and then reused.
	/// </summary>
	static Delegate? cb_isEmpty;
	static Delegate? cb_add_Lpro_piwik_sdk_dispatcher_Event_;
	static Delegate? cb_clear;
	static Delegate? cb_drainTo_Ljava_util_List_;
	static Delegate? cb_requeue_Ljava_util_List_;
	static Delegate? cb_updateState_Z;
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
	/// Wraps an existing Java cache; the ownership flag decides whether this wrapper takes over the
	/// reference.
	/// </summary>
	protected EventCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventCache']/constructor[@name='EventCache' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.dispatcher.EventDiskCache']]"
	[global::Android.Runtime.Register (".ctor", "(Lpro/piwik/sdk/dispatcher/EventDiskCache;)V", "")]
	public unsafe EventCache (global::Pro.Piwik.Sdk.Dispatcher.EventDiskCache? cache)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Already set when the runtime is attaching a managed peer to a Java object built on the
		// Java side; returning here avoids a second instance.
		if (Handle != IntPtr.Zero)
			return;

		try {
			var __args = stackalloc JniArgumentValue [1];
			// The disk cache is passed by its handle, a null cache as a null reference.
			__args [0] = new JniArgumentValue (cache is null ? IntPtr.Zero : ((global::Java.Lang.Object) cache).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lpro/piwik/sdk/dispatcher/EventDiskCache;)V", GetType (), __args);
			// The handle is bound between start and finish, so any callback during the Java
			// constructor can find this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lpro/piwik/sdk/dispatcher/EventDiskCache;)V", this, __args);
		} finally {
			// Keeps the disk-cache wrapper alive until the Java constructor has returned.
			global::System.GC.KeepAlive (cache);
		}
	}

	static Delegate GetIsEmptyHandler ()
	{
		if (cb_isEmpty == null)
			cb_isEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEmpty);
		return cb_isEmpty;
	}

	/// <summary>
	/// Java calls to isEmpty arrive here and read the managed IsEmpty, so an override in a subclass
	/// gives the answer.
	/// </summary>
	static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
	{
		return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsEmpty;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventCache']/method[@name='isEmpty' and count(parameter)=0]"
	public virtual unsafe bool IsEmpty {
		[global::Android.Runtime.Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
		get {
			const string __id = "isEmpty.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}
	}

	/// <summary>
	/// Named in Add's Register attribute; the runtime calls it when it registers native methods for
	/// a managed subclass of this class.
	/// </summary>
	static Delegate GetAdd_Lpro_piwik_sdk_dispatcher_Event_Handler ()
	{
		if (cb_add_Lpro_piwik_sdk_dispatcher_Event_ == null)
			cb_add_Lpro_piwik_sdk_dispatcher_Event_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lpro_piwik_sdk_dispatcher_Event_);
		return cb_add_Lpro_piwik_sdk_dispatcher_Event_;
	}

	static void n_Add_Lpro_piwik_sdk_dispatcher_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
	{
		// Both references are wrapped without taking ownership, because Java still owns them; a
		// null event reaches Add as null.
		global::Pro.Piwik.Sdk.Dispatcher.EventCache __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Pro.Piwik.Sdk.Dispatcher.Event? e = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Event> (native_e, JniHandleOwnership.DoNotTransfer);
		__this.Add (e);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventCache']/method[@name='add' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.dispatcher.Event']]"
	[global::Android.Runtime.Register ("add", "(Lpro/piwik/sdk/dispatcher/Event;)V", "GetAdd_Lpro_piwik_sdk_dispatcher_Event_Handler")]
	public virtual unsafe void Add (global::Pro.Piwik.Sdk.Dispatcher.Event? e)
	{
		const string __id = "add.(Lpro/piwik/sdk/dispatcher/Event;)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// A null event goes across as a null reference.
			__args [0] = new JniArgumentValue (e is null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the event wrapper alive until Java has finished with its handle.
			global::System.GC.KeepAlive (e);
		}
	}

	static Delegate GetClearHandler ()
	{
		if (cb_clear == null)
			cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
		return cb_clear;
	}

	static void n_Clear (IntPtr jnienv, IntPtr native__this)
	{
		// Clear has no arguments and no result, so Java only needs to find the managed peer and
		// call its Clear.
		global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Clear ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventCache']/method[@name='clear' and count(parameter)=0]"
	[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
	public virtual unsafe void Clear ()
	{
		const string __id = "clear.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate GetDrainTo_Ljava_util_List_Handler ()
	{
		if (cb_drainTo_Ljava_util_List_ == null)
			cb_drainTo_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrainTo_Ljava_util_List_);
		return cb_drainTo_Ljava_util_List_;
	}

	static void n_DrainTo_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drainedEvents)
	{
		global::Pro.Piwik.Sdk.Dispatcher.EventCache __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the list Java passed in without taking ownership, so a managed DrainTo override
		// works on that same Java list.
		global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event>? drainedEvents = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.FromJniHandle (native_drainedEvents, JniHandleOwnership.DoNotTransfer);
		__this.DrainTo (drainedEvents);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventCache']/method[@name='drainTo' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;pro.piwik.sdk.dispatcher.Event&gt;']]"
	[global::Android.Runtime.Register ("drainTo", "(Ljava/util/List;)V", "GetDrainTo_Ljava_util_List_Handler")]
	public virtual unsafe void DrainTo (global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event>? drainedEvents)
	{
		const string __id = "drainTo.(Ljava/util/List;)V";
		// The list becomes a Java list handle, null as a null reference. After drainTo returns,
		// that local reference is deleted; the managed list is kept alive until then.
		IntPtr native_drainedEvents = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.ToLocalJniHandle (drainedEvents);
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_drainedEvents);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_drainedEvents);
			global::System.GC.KeepAlive (drainedEvents);
		}
	}

	static Delegate GetRequeue_Ljava_util_List_Handler ()
	{
		if (cb_requeue_Ljava_util_List_ == null)
			cb_requeue_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Requeue_Ljava_util_List_);
		return cb_requeue_Ljava_util_List_;
	}

	static void n_Requeue_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_events)
	{
		global::Pro.Piwik.Sdk.Dispatcher.EventCache __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Same wrapping as for drainTo, applied to the events Java passes to requeue.
		global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event>? events = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.FromJniHandle (native_events, JniHandleOwnership.DoNotTransfer);
		__this.Requeue (events);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventCache']/method[@name='requeue' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;pro.piwik.sdk.dispatcher.Event&gt;']]"
	[global::Android.Runtime.Register ("requeue", "(Ljava/util/List;)V", "GetRequeue_Ljava_util_List_Handler")]
	public virtual unsafe void Requeue (global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event>? events)
	{
		const string __id = "requeue.(Ljava/util/List;)V";
		// Takes a list with the same Event element type that DrainTo uses. Its handle is released
		// in finally, even if requeue throws.
		IntPtr native_events = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.ToLocalJniHandle (events);
		try {
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_events);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_events);
			global::System.GC.KeepAlive (events);
		}
	}

	static Delegate GetUpdateState_ZHandler ()
	{
		if (cb_updateState_Z == null)
			cb_updateState_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_UpdateState_Z);
		return cb_updateState_Z;
	}

	static bool n_UpdateState_Z (IntPtr jnienv, IntPtr native__this, bool online)
	{
		global::Pro.Piwik.Sdk.Dispatcher.EventCache __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The boolean returned by a managed override goes back to Java as the result of
		// updateState.
		return __this.UpdateState (online);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventCache']/method[@name='updateState' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[global::Android.Runtime.Register ("updateState", "(Z)Z", "GetUpdateState_ZHandler")]
	public virtual unsafe bool UpdateState (bool online)
	{
		const string __id = "updateState.(Z)Z";

		// A boolean argument needs no temporary Java reference, so there is nothing to release and
		// no finally block.
		var __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (online);
		// Returns Java's boolean as it is; for example, UpdateState(true) passes true and returns
		// whatever the Java cache reports.
		return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
	}

}
