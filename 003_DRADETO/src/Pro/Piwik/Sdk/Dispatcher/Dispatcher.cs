/*
 * Wraps a Java dispatcher object so managed code can configure and drive it, and lets Java calls
 * reach managed overrides. Each member works in two directions. The public virtual member packs
 * its arguments into JNI values and calls the Java method through the shared _members table, keyed
 * by a name-plus-signature string. A paired static n_ method, reached through a lazily cached
 * delegate named in the Register attribute, turns the raw handles Java passes in back into managed
 * objects and calls the same virtual member. References created for one call are deleted
 * afterwards, and managed arguments stay alive until the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Dispatcher {
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/dispatcher/Dispatcher", DoNotGenerateAcw=true)]
	public class Dispatcher : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member of this class: it holds the Java class for the registered name
		/// and looks up and caches JNI method IDs from the "name.signature" strings each member
		/// passes. A wrong name or signature string fails only when that member is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/dispatcher/Dispatcher", typeof (Dispatcher));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer type that _members resolved; it is
		/// not a per-instance reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members makes the base Java.Lang.Object machinery resolve
		/// methods against the dispatcher class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
		/// type this wrapper stands for. This lets a call made on a managed subclass be told apart
		/// from a call on this exact type.
		/// </summary>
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
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller. GetObject uses
		/// this path when a Java dispatcher is handed to managed code.
		/// </summary>
		protected Dispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/constructor[@name='Dispatcher' and count(parameter)=3 and parameter[1][@type='EventCache'] and parameter[2][@type='Connectivity'] and parameter[3][@type='PacketFactory']]"
		[Register (".ctor", "(Lpro/piwik/sdk/dispatcher/EventCache;Lpro/piwik/sdk/tools/Connectivity;Lpro/piwik/sdk/dispatcher/PacketFactory;)V", "")]
		public unsafe Dispatcher (global::Pro.Piwik.Sdk.Dispatcher.EventCache eventCache, global::Pro.Piwik.Sdk.Tools.Connectivity connectivity, global::Pro.Piwik.Sdk.Dispatcher.PacketFactory packetFactory) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object came first and this managed peer is
			// being attached to it; building a second Java object here would orphan the first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Space for the three constructor arguments. A null managed argument becomes
				// IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((eventCache == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventCache).Handle);
				__args [1] = new JniArgumentValue ((connectivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connectivity).Handle);
				__args [2] = new JniArgumentValue ((packetFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) packetFactory).Handle);
				// Passing the runtime type rather than typeof(Dispatcher) lets a managed subclass
				// be created as its own Java class instead of a plain dispatcher.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lpro/piwik/sdk/dispatcher/EventCache;Lpro/piwik/sdk/tools/Connectivity;Lpro/piwik/sdk/dispatcher/PacketFactory;)V", ((object) this).GetType (), __args);
				// The wrapper takes ownership of the new local reference and is bound to it before
				// FinishCreateInstance runs the Java constructor. Any callback that constructor
				// makes into an overridden member then finds this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lpro/piwik/sdk/dispatcher/EventCache;Lpro/piwik/sdk/tools/Connectivity;Lpro/piwik/sdk/dispatcher/PacketFactory;)V", this, __args);
			} finally {
				// Keeps the three managed wrappers from being collected, and their Java references
				// released, while their raw handles are still being used by the constructor call.
				global::System.GC.KeepAlive (eventCache);
				global::System.GC.KeepAlive (connectivity);
				global::System.GC.KeepAlive (packetFactory);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of the getter; it stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate? cb_getConnectionTimeOut;
#pragma warning disable 0169
		/// <summary>
		/// Runtime lookup target named in the getter's Register attribute. The delegate is created
		/// once and reused, because JNI keeps calling the same native entry point.
		/// </summary>
		static Delegate GetGetConnectionTimeOutHandler ()
		{
			if (cb_getConnectionTimeOut == null)
				cb_getConnectionTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetConnectionTimeOut);
			return cb_getConnectionTimeOut;
		}

		/// <summary>
		/// Entry point when Java calls the timeout getter on a managed peer. DoNotTransfer is used
		/// because the reference belongs to the Java caller. Reading the virtual property means a
		/// managed override supplies the value.
		/// </summary>
		static int n_GetConnectionTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ConnectionTimeOut;
		}
#pragma warning restore 0169

		static Delegate? cb_setConnectionTimeOut_I;
#pragma warning disable 0169
		static Delegate GetSetConnectionTimeOut_IHandler ()
		{
			if (cb_setConnectionTimeOut_I == null)
				cb_setConnectionTimeOut_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetConnectionTimeOut_I);
			return cb_setConnectionTimeOut_I;
		}

		/// <summary>
		/// Java passes the int by value, so there is no reference to convert or free before it is
		/// stored through the virtual setter.
		/// </summary>
		static void n_SetConnectionTimeOut_I (IntPtr jnienv, IntPtr native__this, int timeOut)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectionTimeOut = timeOut;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='getConnectionTimeOut' and count(parameter)=0]"
		public virtual unsafe int ConnectionTimeOut {
			// The third Register argument names the handler method above, which links this getter
			// to its Java-callable counterpart.
			[Register ("getConnectionTimeOut", "()I", "GetGetConnectionTimeOutHandler")]
			get {
				const string id = "getConnectionTimeOut.()I";
				// The null argument pointer matches the empty parameter list. A virtual invoke
				// lets a Java subclass override take effect.
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// A plain int needs no KeepAlive or reference cleanup, unlike the object-typed setters
			// further down.
			[Register ("setConnectionTimeOut", "(I)V", "GetSetConnectionTimeOut_IHandler")] set {
				const string id = "setConnectionTimeOut.(I)V";
				// A single stack slot holds the int argument; it is freed with the frame when the
				// setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		static Delegate? cb_getDispatchInterval;
#pragma warning disable 0169
		static Delegate GetGetDispatchIntervalHandler ()
		{
			if (cb_getDispatchInterval == null)
				cb_getDispatchInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDispatchInterval);
			return cb_getDispatchInterval;
		}

		/// <summary>
		/// The J in the signature is a Java long, so this handler returns a 64-bit value to Java
		/// where the timeout handler returns a 32-bit int.
		/// </summary>
		static long n_GetDispatchInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DispatchInterval;
		}
#pragma warning restore 0169

		static Delegate? cb_setDispatchInterval_J;
#pragma warning disable 0169
		static Delegate GetSetDispatchInterval_JHandler ()
		{
			if (cb_setDispatchInterval_J == null)
				cb_setDispatchInterval_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDispatchInterval_J);
			return cb_setDispatchInterval_J;
		}

		/// <summary>
		/// Stores the long from Java through the virtual setter, so a managed override of
		/// DispatchInterval sees the assignment.
		/// </summary>
		static void n_SetDispatchInterval_J (IntPtr jnienv, IntPtr native__this, long dispatchInterval)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DispatchInterval = dispatchInterval;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='getDispatchInterval' and count(parameter)=0]"
		public virtual unsafe long DispatchInterval {
			[Register ("getDispatchInterval", "()J", "GetGetDispatchIntervalHandler")]
			get {
				const string id = "getDispatchInterval.()J";
				// The Int64 invoke matches the ()J signature; calling an int variant against this
				// signature would not find the right JNI call.
				return _members.InstanceMethods.InvokeVirtualInt64Method (id, this, null);
			}
			[Register ("setDispatchInterval", "(J)V", "GetSetDispatchInterval_JHandler")] set {
				const string id = "setDispatchInterval.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Same pattern as the timeout setter, but the slot carries a 64-bit value.
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		static Delegate? cb_getDispatchMode;
#pragma warning disable 0169
		static Delegate GetGetDispatchModeHandler ()
		{
			if (cb_getDispatchMode == null)
				cb_getDispatchMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDispatchMode);
			return cb_getDispatchMode;
		}

		/// <summary>
		/// Returns an object, so the handler must give Java a reference rather than a value.
		/// </summary>
		static IntPtr n_GetDispatchMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a fresh local reference to the mode object. The Java caller owns it after
			// return, so it is not deleted here.
			return JNIEnv.ToLocalJniHandle (__this.DispatchMode);
		}
#pragma warning restore 0169

		static Delegate? cb_setDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_;
#pragma warning disable 0169
		static Delegate GetSetDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_Handler ()
		{
			if (cb_setDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_ == null)
				cb_setDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_);
			return cb_setDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_;
		}

		static void n_SetDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dispatchMode)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Looks up or creates a managed wrapper for the incoming mode handle without taking
			// ownership, since Java still holds that reference.
			global::Pro.Piwik.Sdk.Dispatcher.DispatchMode dispatchMode = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatchMode> (native_dispatchMode, JniHandleOwnership.DoNotTransfer)!;
			__this.DispatchMode = dispatchMode;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='getDispatchMode' and count(parameter)=0]"
		public virtual unsafe global::Pro.Piwik.Sdk.Dispatcher.DispatchMode DispatchMode {
			[Register ("getDispatchMode", "()Lpro/piwik/sdk/dispatcher/DispatchMode;", "GetGetDispatchModeHandler")]
			get {
				const string id = "getDispatchMode.()Lpro/piwik/sdk/dispatcher/DispatchMode;";
				// TransferLocalRef lets the returned wrapper take over the local reference the
				// call produced, so no separate delete is needed here.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatchMode> (_members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setDispatchMode", "(Lpro/piwik/sdk/dispatcher/DispatchMode;)V", "GetSetDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_Handler")] set {
				const string id = "setDispatchMode.(Lpro/piwik/sdk/dispatcher/DispatchMode;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null mode is passed to Java as a null reference; how Java treats it is
					// decided on the Java side.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
				} finally {
					// Keeps the mode wrapper alive until the Java call has finished with its
					// handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getDryRunTarget;
#pragma warning disable 0169
		static Delegate GetGetDryRunTargetHandler ()
		{
			if (cb_getDryRunTarget == null)
				cb_getDryRunTarget = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDryRunTarget);
			return cb_getDryRunTarget;
		}

		/// <summary>
		/// Returns a java.util.List of packets; the managed list has to be turned into a Java list
		/// reference before Java can use it.
		/// </summary>
		static IntPtr n_GetDryRunTarget (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a local reference for a Java list standing for the managed IList. Java owns
			// it once the handler returns.
			return global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.ToLocalJniHandle (__this.DryRunTarget);
		}
#pragma warning restore 0169

		static Delegate? cb_setDryRunTarget_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetDryRunTarget_Ljava_util_List_Handler ()
		{
			if (cb_setDryRunTarget_Ljava_util_List_ == null)
				cb_setDryRunTarget_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDryRunTarget_Ljava_util_List_);
			return cb_setDryRunTarget_Ljava_util_List_;
		}

		static void n_SetDryRunTarget_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dryRunTarget)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the incoming Java list as an IList of Packet without taking ownership of
			// the caller's reference.
			global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Packet>? dryRunTarget = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.FromJniHandle (native_dryRunTarget, JniHandleOwnership.DoNotTransfer)!;
			__this.DryRunTarget = dryRunTarget!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='getDryRunTarget' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Packet>? DryRunTarget {
			[Register ("getDryRunTarget", "()Ljava/util/List;", "GetGetDryRunTargetHandler")]
			get {
				const string id = "getDryRunTarget.()Ljava/util/List;";
				// The returned IList is backed by the Java list reference taken over through
				// TransferLocalRef, so it is a Java-side list rather than a managed array.
				return global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDryRunTarget", "(Ljava/util/List;)V", "GetSetDryRunTarget_Ljava_util_List_Handler")] set {
				const string id = "setDryRunTarget.(Ljava/util/List;)V";
				// The list reference is created before the try block so the finally can always
				// delete it, including when the Java call throws.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
				} finally {
					// Deletes the local reference made by ToLocalJniHandle. Without it, each set
					// would leave one reference behind until the thread returned to Java.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the five-argument audience check that Java may call into a managed
		/// override.
		/// </summary>
		static Delegate? cb_checkAudienceMembership_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_;
#pragma warning disable 0169
		static Delegate GetCheckAudienceMembership_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_Handler ()
		{
			if (cb_checkAudienceMembership_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_ == null)
				cb_checkAudienceMembership_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_CheckAudienceMembership_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_);
			return cb_checkAudienceMembership_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_;
		}

		/// <summary>
		/// All five incoming handles are borrowed with DoNotTransfer. Strings are copied into
		/// managed strings, while the URL and callback get wrappers bound to their Java objects.
		/// </summary>
		static void n_CheckAudienceMembership_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_ (IntPtr jnienv, IntPtr native__this, IntPtr native_audienceId, IntPtr native_visitorId, IntPtr native_websiteId, IntPtr native_apiUrl, IntPtr native__callback)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? audienceId = JNIEnv.GetString (native_audienceId, JniHandleOwnership.DoNotTransfer);
			string? visitorId = JNIEnv.GetString (native_visitorId, JniHandleOwnership.DoNotTransfer);
			string? websiteId = JNIEnv.GetString (native_websiteId, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URL? apiUrl = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (native_apiUrl, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Tracker.IOnCheckAudienceMembership? __callback = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker.IOnCheckAudienceMembership> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method so a managed override runs. The result does not come
			// back as a return value; the method is void and the result goes through the callback.
			__this.CheckAudienceMembership (audienceId!, visitorId!, websiteId!, apiUrl!, __callback!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='checkAudienceMembership' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.net.URL'] and parameter[5][@type='Tracker.OnCheckAudienceMembership']]"
		[Register ("checkAudienceMembership", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/net/URL;Lpro/piwik/sdk/Tracker$OnCheckAudienceMembership;)V", "GetCheckAudienceMembership_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_Handler")]
		public virtual unsafe void CheckAudienceMembership (string? audienceId, string? visitorId, string? websiteId, global::Java.Net.URL? apiUrl, global::Pro.Piwik.Sdk.Tracker.IOnCheckAudienceMembership? callback)
		{
			const string __id = "checkAudienceMembership.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/net/URL;Lpro/piwik/sdk/Tracker$OnCheckAudienceMembership;)V";
			// Each string becomes a new Java string local reference owned by this call. All three
			// are made before the try, and the finally deletes them.
			IntPtr native_audienceId = JNIEnv.NewString (audienceId);
			IntPtr native_visitorId = JNIEnv.NewString (visitorId);
			IntPtr native_websiteId = JNIEnv.NewString (websiteId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_audienceId);
				__args [1] = new JniArgumentValue (native_visitorId);
				__args [2] = new JniArgumentValue (native_websiteId);
				// The URL and the callback are already Java objects, so their existing handles are
				// passed and no new references are created.
				__args [3] = new JniArgumentValue ((apiUrl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) apiUrl).Handle);
				// The callback must stay a live Java object for as long as the Java side holds it.
				// This call only keeps it alive until the invoke returns.
				__args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The three string references are released in the order they were made. The URL
				// and callback are only kept alive, not deleted, because this method did not
				// create their references.
				JNIEnv.DeleteLocalRef (native_audienceId);
				JNIEnv.DeleteLocalRef (native_visitorId);
				JNIEnv.DeleteLocalRef (native_websiteId);
				global::System.GC.KeepAlive (apiUrl);
				global::System.GC.KeepAlive (callback);
			}
		}

		static Delegate? cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Java-side entry for Clear: it takes no arguments, so only the peer lookup is needed
		/// before the virtual call.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// The null argument pointer matches the ()V signature of no parameters and no result.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_dispatch_Lpro_piwik_sdk_dispatcher_Packet_;
#pragma warning disable 0169
		static Delegate GetDispatch_Lpro_piwik_sdk_dispatcher_Packet_Handler ()
		{
			if (cb_dispatch_Lpro_piwik_sdk_dispatcher_Packet_ == null)
				cb_dispatch_Lpro_piwik_sdk_dispatcher_Packet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Dispatch_Lpro_piwik_sdk_dispatcher_Packet_);
			return cb_dispatch_Lpro_piwik_sdk_dispatcher_Packet_;
		}

		/// <summary>
		/// Java receives the bool from Dispatch directly as its boolean result, with the packet
		/// borrowed only for the duration of the call.
		/// </summary>
		static bool n_Dispatch_Lpro_piwik_sdk_dispatcher_Packet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packet)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Dispatcher.Packet? packet = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Packet> (native_packet, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Dispatch (packet!);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='dispatch' and count(parameter)=1 and parameter[1][@type='Packet']]"
		[Register ("dispatch", "(Lpro/piwik/sdk/dispatcher/Packet;)Z", "GetDispatch_Lpro_piwik_sdk_dispatcher_Packet_Handler")]
		public virtual unsafe bool Dispatch (global::Pro.Piwik.Sdk.Dispatcher.Packet? packet)
		{
			// The Z at the end of the signature is a Java boolean, so the invoke below must be the
			// Boolean variant.
			const string __id = "dispatch.(Lpro/piwik/sdk/dispatcher/Packet;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null packet is passed as a Java null reference and is not checked here.
				__args [0] = new JniArgumentValue ((packet == null) ? IntPtr.Zero : ((global::Java.Lang.Object) packet).Handle);
				// The boolean is returned unchanged; this wrapper adds no meaning of its own to
				// true or false.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the packet wrapper alive until the Java call has finished with its handle.
				global::System.GC.KeepAlive (packet);
			}
		}

		static Delegate? cb_forceDispatch;
#pragma warning disable 0169
		static Delegate GetForceDispatchHandler ()
		{
			if (cb_forceDispatch == null)
				cb_forceDispatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ForceDispatch);
			return cb_forceDispatch;
		}

		/// <summary>
		/// Entry for Java calls of forceDispatch on a managed peer; it returns the override's
		/// boolean to Java.
		/// </summary>
		static bool n_ForceDispatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ForceDispatch ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='forceDispatch' and count(parameter)=0]"
		[Register ("forceDispatch", "()Z", "GetForceDispatchHandler")]
		public virtual unsafe bool ForceDispatch ()
		{
			const string __id = "forceDispatch.()Z";
			// No arguments are passed; the boolean comes from the Java method as-is.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static Delegate? cb_getProfileAttributes_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_;
#pragma warning disable 0169
		static Delegate GetGetProfileAttributes_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_Handler ()
		{
			if (cb_getProfileAttributes_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_ == null)
				cb_getProfileAttributes_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_GetProfileAttributes_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_);
			return cb_getProfileAttributes_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_;
		}

		/// <summary>
		/// Same conversion as the audience check, minus the audience id: two strings are copied
		/// into managed strings, and the URL and callback get wrappers bound to their Java objects.
		/// </summary>
		static void n_GetProfileAttributes_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitorId, IntPtr native_websiteId, IntPtr native_apiUrl, IntPtr native__callback)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? visitorId = JNIEnv.GetString (native_visitorId, JniHandleOwnership.DoNotTransfer);
			string? websiteId = JNIEnv.GetString (native_websiteId, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URL? apiUrl = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (native_apiUrl, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Tracker.IOnGetProfileAttributes? __callback = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker.IOnGetProfileAttributes> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method; any attributes come back through the callback, since
			// the method returns nothing.
			__this.GetProfileAttributes (visitorId!, websiteId!, apiUrl!, __callback!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='getProfileAttributes' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.net.URL'] and parameter[4][@type='Tracker.OnGetProfileAttributes']]"
		[Register ("getProfileAttributes", "(Ljava/lang/String;Ljava/lang/String;Ljava/net/URL;Lpro/piwik/sdk/Tracker$OnGetProfileAttributes;)V", "GetGetProfileAttributes_Ljava_lang_String_Ljava_lang_String_Ljava_net_URL_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_Handler")]
		public virtual unsafe void GetProfileAttributes (string? visitorId, string? websiteId, global::Java.Net.URL? apiUrl, global::Pro.Piwik.Sdk.Tracker.IOnGetProfileAttributes? callback)
		{
			const string __id = "getProfileAttributes.(Ljava/lang/String;Ljava/lang/String;Ljava/net/URL;Lpro/piwik/sdk/Tracker$OnGetProfileAttributes;)V";
			// Two Java string local references are created before the try block and deleted in its
			// finally, whether or not the call throws.
			IntPtr native_visitorId = JNIEnv.NewString (visitorId);
			IntPtr native_websiteId = JNIEnv.NewString (websiteId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_visitorId);
				__args [1] = new JniArgumentValue (native_websiteId);
				// The URL and callback pass their existing handles, and null becomes a Java null
				// reference.
				__args [2] = new JniArgumentValue ((apiUrl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) apiUrl).Handle);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the strings are deleted, because only they were created here; the URL and
				// callback are kept alive until the call ends.
				JNIEnv.DeleteLocalRef (native_visitorId);
				JNIEnv.DeleteLocalRef (native_websiteId);
				global::System.GC.KeepAlive (apiUrl);
				global::System.GC.KeepAlive (callback);
			}
		}

		static Delegate? cb_submit_Lpro_piwik_sdk_TrackMe_;
#pragma warning disable 0169
		static Delegate GetSubmit_Lpro_piwik_sdk_TrackMe_Handler ()
		{
			if (cb_submit_Lpro_piwik_sdk_TrackMe_ == null)
				cb_submit_Lpro_piwik_sdk_TrackMe_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Submit_Lpro_piwik_sdk_TrackMe_);
			return cb_submit_Lpro_piwik_sdk_TrackMe_;
		}

		/// <summary>
		/// The Java caller still owns the TrackMe reference, so the wrapper is looked up with
		/// DoNotTransfer before the virtual Submit runs.
		/// </summary>
		static void n_Submit_Lpro_piwik_sdk_TrackMe_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackMe)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Dispatcher __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Dispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.TrackMe? trackMe = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (native_trackMe, JniHandleOwnership.DoNotTransfer)!;
			__this.Submit (trackMe!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Dispatcher']/method[@name='submit' and count(parameter)=1 and parameter[1][@type='TrackMe']]"
		[Register ("submit", "(Lpro/piwik/sdk/TrackMe;)V", "GetSubmit_Lpro_piwik_sdk_TrackMe_Handler")]
		public virtual unsafe void Submit (global::Pro.Piwik.Sdk.TrackMe? trackMe)
		{
			// Submit has a void result, so the Java call reports nothing back to the caller.
			const string __id = "submit.(Lpro/piwik/sdk/TrackMe;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null trackMe reaches Java as a null reference; this wrapper does not reject
				// it.
				__args [0] = new JniArgumentValue ((trackMe == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackMe).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the TrackMe wrapper, and so its Java reference, alive until the submit
				// call has returned.
				global::System.GC.KeepAlive (trackMe);
			}
		}

	}
}
