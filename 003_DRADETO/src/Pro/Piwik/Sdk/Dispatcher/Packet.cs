/*
 * Wraps a Java packet that pairs a target URL with a post body, an event count, a type code and a
 * time stamp. An instance comes either from one of the two constructors, which build the Java
 * object, or from the runtime wrapping a Java object made elsewhere. Each property getter calls
 * the matching Java getter on every read, converting strings and URLs across JNI. The n_ handlers
 * carry calls the other way, letting Java reach managed overrides of those getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Dispatcher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Packet']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/dispatcher/Packet", DoNotGenerateAcw=true)]
	public class Packet : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java packet class, taken from the shared member table.
		/// </summary>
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
		/// <summary>
		/// The runtime compares an instance's real type with these two values to decide whether a
		/// Java call must dispatch virtually to reach a managed override.
		/// </summary>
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

		/// <summary>
		/// Used by the runtime to wrap an existing Java packet; transfer says whether the wrapper
		/// owns the given reference.
		/// </summary>
		protected Packet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getEventCount;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and caches it; the Register attribute on EventCount names this
		/// method as its connector.
		/// </summary>
		static Delegate GetGetEventCountHandler ()
		{
			if (cb_getEventCount == null)
				cb_getEventCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEventCount);
			return cb_getEventCount;
		}

		static int n_GetEventCount (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the caller's JNI frame owns the reference to this instance.
			global::Pro.Piwik.Sdk.Dispatcher.Packet __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Packet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EventCount;
		}
#pragma warning restore 0169

		static Delegate cb_getPostString;
#pragma warning disable 0169
		static Delegate GetGetPostStringHandler ()
		{
			if (cb_getPostString == null)
				cb_getPostString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPostString);
			return cb_getPostString;
		}

		static IntPtr n_GetPostString (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Packet __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Packet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a java.lang.String, so the managed string is copied into a new Java
			// string whose local reference becomes the return value.
			return global::Android.Runtime.JNIEnv.NewString (__this.PostString);
		}
#pragma warning restore 0169

		static Delegate cb_getTargetURL;
#pragma warning disable 0169
		static Delegate GetGetTargetURLHandler ()
		{
			if (cb_getTargetURL == null)
				cb_getTargetURL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTargetURL);
			return cb_getTargetURL;
		}

		static IntPtr n_GetTargetURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Packet __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Packet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The URL wrapper already refers to a Java object; a new local reference to it is
			// returned to Java.
			return JNIEnv.ToLocalJniHandle (__this.TargetURL);
		}
#pragma warning restore 0169

		static Delegate cb_getTimeStamp;
#pragma warning disable 0169
		static Delegate GetGetTimeStampHandler ()
		{
			if (cb_getTimeStamp == null)
				cb_getTimeStamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimeStamp);
			return cb_getTimeStamp;
		}

		static long n_GetTimeStamp (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Packet __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Packet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returned as a JNI long, matching the J in the getTimeStamp signature.
			return __this.TimeStamp;
		}
#pragma warning restore 0169

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType;
		}

		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.Packet __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.Packet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds this type to its Java class; the name and signature strings in each call below
		/// must match the Java declarations.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/dispatcher/Packet", typeof (Packet));

		public virtual unsafe int EventCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Packet']/method[@name='getEventCount' and count(parameter)=0]"
			[Register ("getEventCount", "()I", "GetGetEventCountHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getEventCount.()I", this, null);
			}
		}

		public virtual unsafe string PostString {
			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Packet']/method[@name='getPostString' and count(parameter)=0]"
			[Register ("getPostString", "()Ljava/lang/String;", "GetGetPostStringHandler")]
			get {
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, deletes the call's local reference afterward.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPostString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Protected, so only this class and managed subclasses can read the URL directly.
		/// </summary>
		protected virtual unsafe global::Java.Net.URL TargetURL {
			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Packet']/method[@name='getTargetURL' and count(parameter)=0]"
			[Register ("getTargetURL", "()Ljava/net/URL;", "GetGetTargetURLHandler")]
			get {
				// GetObject reuses or creates a managed URL wrapper for the returned reference and
				// takes ownership of that reference.
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTargetURL.()Ljava/net/URL;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe long TimeStamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Packet']/method[@name='getTimeStamp' and count(parameter)=0]"
			[Register ("getTimeStamp", "()J", "GetGetTimeStampHandler")]
			get {
				// The J in the signature means a 64-bit value, read here as a long.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getTimeStamp.()J", this, null);
			}
		}

		public virtual unsafe int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Packet']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				// Returns Java's int type code unchanged; no mapping to named values is done here.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Packet']/constructor[@name='Packet' and count(parameter)=1 and parameter[1][@type='java.net.URL']]"
		[Register (".ctor", "(Ljava/net/URL;)V", "")]
		public unsafe Packet (global::Java.Net.URL targetURL)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and only the managed peer is
			// being attached, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null URL becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (targetURL == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetURL).Handle);
				// GetType() lets a managed subclass get its own Java class instead of the base
				// packet class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;)V", GetType (), __args);
				// The handle is stored before the Java constructor runs in FinishCreateInstance;
				// the wrapper owns the reference from here on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;)V", this, __args);
			} finally {
				// Keeps the URL wrapper alive until Java has finished reading its reference.
				GC.KeepAlive (targetURL);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='Packet']/constructor[@name='Packet' and count(parameter)=4 and parameter[1][@type='java.net.URL'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;II)V", "")]
		public unsafe Packet (global::Java.Net.URL targetURL, string postString, int eventCount, int type)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the one-argument constructor, for an already existing Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try, so the finally below always has a reference to delete.
			IntPtr native_postString = JNIEnv.NewString (postString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (targetURL == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetURL).Handle);
				__args [1] = new JniArgumentValue (native_postString);
				// eventCount and type go over as plain JNI ints, in the order the signature lists
				// them: URL, String, int, int.
				__args [2] = new JniArgumentValue (eventCount);
				__args [3] = new JniArgumentValue (type);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;Ljava/lang/String;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;Ljava/lang/String;II)V", this, __args);
			} finally {
				// Only the Java string needs deleting; the URL reference belongs to its wrapper,
				// which KeepAlive holds until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_postString);
				GC.KeepAlive (targetURL);
			}
		}

	}
}
