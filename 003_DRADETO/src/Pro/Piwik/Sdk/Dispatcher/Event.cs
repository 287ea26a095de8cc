/*
 * Exposes the Java event record. An event is built from a query string, a string map, or a
 * timestamp plus query, each with an integer type code, and is read back through its encoded
 * query, timestamp and type. All three constructors follow the same path: turn the arguments into
 * JNI values, create the Java instance, bind its handle, run the Java constructor, then release
 * the temporary references. The getters are virtual, and each has a cached delegate that lets Java
 * reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Dispatcher;

/// <java-name>pro/piwik/sdk/dispatcher/Event</java-name>
[global::Android.Runtime.Register ("pro/piwik/sdk/dispatcher/Event", DoNotGenerateAcw=true)]
public class Event : global::Java.Lang.Object {
	/// <java-name>ANALYTICS_EVENT</java-name>
	[global::Android.Runtime.Register ("ANALYTICS_EVENT")]
	public const int AnalyticsEvent = (int) 0;

	/// <java-name>AUDIENCEMANAGER_EVENT</java-name>
	[global::Android.Runtime.Register ("AUDIENCEMANAGER_EVENT")]
	public const int AudiencemanagerEvent = (int) 1;
	/// <summary>
	/// The type codes above are the values the constructors' type argument takes and Type returns.
	/// This table resolves every lookup below.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/dispatcher/Event", typeof (Event));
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

	/// <summary>
	/// Cached delegates for the three getters, each built on first request by its handler method.
	/// </summary>
	static Delegate? cb_getEncodedQuery;
	static Delegate? cb_getTimeStamp;
	static Delegate? cb_getType;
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
	/// Wraps an existing Java event when the runtime hands a Java reference to managed code.
	/// </summary>
	protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Event']/constructor[@name='Event' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;I)V", "")]
	public unsafe Event (string? query, int type)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skipped when the runtime is attaching this peer to a Java object that already exists.
		if (Handle != IntPtr.Zero)
			return;

		// The query goes across as a temporary Java string, a null query as a null reference. It
		// is deleted in finally once the constructor has run.
		global::System.IntPtr native_query = JNIEnv.NewString (query);
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_query);
			// The type is a plain int, so nothing here checks its range; for example,
			// AnalyticsEvent passes 0.
			__args [1] = new JniArgumentValue (type);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_query);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Event']/constructor[@name='Event' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='int']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/util/Map;I)V", "")]
	public unsafe Event (global::System.Collections.Generic.IDictionary<string, string>? eventData, int type)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// The dictionary becomes a Java map handle, null as a null reference. The local reference
		// is deleted afterwards, and the dictionary is kept alive until the constructor has
		// finished.
		global::System.IntPtr native_eventData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (eventData);
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_eventData);
			__args [1] = new JniArgumentValue (type);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;I)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_eventData);
			GC.KeepAlive (eventData);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Event']/constructor[@name='Event' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
	[global::Android.Runtime.Register (".ctor", "(JLjava/lang/String;I)V", "")]
	public unsafe Event (long timestamp, string? query, int type)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		global::System.IntPtr native_query = JNIEnv.NewString (query);
		try {
			var __args = stackalloc JniArgumentValue [3];
			// The timestamp is a Java long and comes first, to match the (JLjava/lang/String;I)V
			// signature.
			__args [0] = new JniArgumentValue (timestamp);
			__args [1] = new JniArgumentValue (native_query);
			__args [2] = new JniArgumentValue (type);
			var __r = _members.InstanceMethods.StartCreateInstance ("(JLjava/lang/String;I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JLjava/lang/String;I)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_query);
		}
	}

	/// <summary>
	/// Named in the getter's Register attribute; it creates the delegate once and returns the
	/// cached one after that.
	/// </summary>
	static Delegate GetGetEncodedQueryHandler ()
	{
		if (cb_getEncodedQuery == null)
			cb_getEncodedQuery = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncodedQuery);
		return cb_getEncodedQuery;
	}

	static IntPtr n_GetEncodedQuery (IntPtr jnienv, IntPtr native__this)
	{
		// Turns the string from the virtual EncodedQuery into a new Java string, which is returned
		// to the Java caller.
		return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EncodedQuery);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Event']/method[@name='getEncodedQuery' and count(parameter)=0]"
	public virtual unsafe string? EncodedQuery {
		[global::Android.Runtime.Register ("getEncodedQuery", "()Ljava/lang/String;", "GetGetEncodedQueryHandler")]
		get {
			const string __id = "getEncodedQuery.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java string into a managed string and frees the local
				// reference; a null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	static Delegate GetGetTimeStampHandler ()
	{
		if (cb_getTimeStamp == null)
			cb_getTimeStamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimeStamp);
		return cb_getTimeStamp;
	}

	static long n_GetTimeStamp (IntPtr jnienv, IntPtr native__this)
	{
		// Java calls to getTimeStamp land here and read the managed TimeStamp, so Java sees an
		// override in a managed subclass.
		return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TimeStamp;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Event']/method[@name='getTimeStamp' and count(parameter)=0]"
	public virtual unsafe long TimeStamp {
		[global::Android.Runtime.Register ("getTimeStamp", "()J", "GetGetTimeStampHandler")]
		get {
			const string __id = "getTimeStamp.()J";
			try {
				// When a managed subclass calls base.TimeStamp, the call goes non-virtually to the
				// Java getter, so it does not loop back through n_GetTimeStamp.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}
	}

	static Delegate GetGetTypeHandler ()
	{
		if (cb_getType == null)
			cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetType);
		return cb_getType;
	}

	static int n_GetType (IntPtr jnienv, IntPtr native__this)
	{
		// Same route for getType: Java receives whatever int the managed Type returns.
		return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Type;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Event']/method[@name='getType' and count(parameter)=0]"
	public virtual unsafe int Type {
		[global::Android.Runtime.Register ("getType", "()I", "GetGetTypeHandler")]
		get {
			const string __id = "getType.()I";
			try {
				// Returns Java's int unchanged; compare it with AnalyticsEvent (0) or
				// AudiencemanagerEvent (1).
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}
	}

}
