/*
 * Wraps a Java tracker configuration object so .NET code can create one and read back its server
 * URL, site id and tracker name. Every call goes through the shared _members lookup table. The
 * constructor and CreateDefault turn .NET strings into Java local references, pass them in a
 * stack-allocated argument array and release them afterwards. The three getters call the Java
 * getter and convert the result back. Each getter also has a cached callback path (handler and n_
 * method) that lets Java calls reach an overriding .NET property.
 */
namespace Pro.Piwik.Sdk
{
	using System;
	using Android.Runtime;

	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk']/class[@name='TrackerConfig']"
	[global::Android.Runtime.Register("pro/piwik/sdk/TrackerConfig", DoNotGenerateAcw=true)]
	public class TrackerConfig : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle that _members resolved for pro/piwik/sdk/TrackerConfig; the
		/// new modifier hides the base class member of the same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's member table, so its operations resolve
		/// methods on the Java TrackerConfig class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Returns the same class handle as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered with _members, which is TrackerConfig.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of javaReference, and no new Java object is created.
		/// </summary>
		protected TrackerConfig (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk']/class[@name='TrackerConfig']/constructor[@name='TrackerConfig' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe TrackerConfig (string? apiUrl, string? siteId, string? trackerName)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so a second Java object is
			// not created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_apiUrl = global::Android.Runtime.JNIEnv.NewString (apiUrl);
			global::System.IntPtr native_siteId = global::Android.Runtime.JNIEnv.NewString (siteId);
			global::System.IntPtr native_trackerName = global::Android.Runtime.JNIEnv.NewString (trackerName);
			// This JNI signature selects the Java constructor taking three String parameters and
			// must match it exactly for the lookup to succeed.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				// The slot order must follow the signature: apiUrl, siteId, trackerName.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_apiUrl);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_siteId);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_trackerName);
				// StartCreateInstance uses GetType() so a .NET subclass gets its own Java class,
				// SetHandle makes this wrapper own the returned local reference, and
				// FinishCreateInstance completes construction on that handle; the handle must be
				// set before that last step.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Released in finally so the string references do not pile up in the JNI local
				// reference table, even when construction throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiUrl);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_siteId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_trackerName);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the Java-to-.NET getBaseApiUrl callback, built on the first request and
		/// reused after that.
		/// </summary>
		static Delegate? cb_getBaseApiUrl;
#pragma warning restore 0169

		/// <summary>
		/// Named as the connector in the Register attribute on BaseApiUrl's getter.
		/// </summary>
		static Delegate GetGetBaseApiUrlHandler ()
		{
			if (cb_getBaseApiUrl == null)
				cb_getBaseApiUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseApiUrl);
			return cb_getBaseApiUrl;
		}

		/// <summary>
		/// Runs when Java calls getBaseApiUrl on a .NET-backed instance. It looks up the managed
		/// wrapper without taking ownership of native__this, reads the property and returns a new
		/// local reference to Java.
		/// </summary>
		static IntPtr n_GetBaseApiUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackerConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BaseApiUrl);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk']/class[@name='TrackerConfig']/method[@name='getBaseApiUrl' and count(parameter)=0]"
		public unsafe virtual global::Java.Net.URL? BaseApiUrl {
			[global::Android.Runtime.Register ("getBaseApiUrl", "()Ljava/net/URL;", "GetGetBaseApiUrlHandler")]
			get {
				const string __id = "getBaseApiUrl.()Ljava/net/URL;";
				// Virtual invocation lets Java overrides apply; TransferLocalRef gives the
				// returned reference to the URL wrapper, which then owns it.
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the getSiteId callback, built the same way as cb_getBaseApiUrl.
		/// </summary>
		static Delegate? cb_getSiteId;
#pragma warning restore 0169

		static Delegate GetGetSiteIdHandler ()
		{
			if (cb_getSiteId == null)
				cb_getSiteId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSiteId);
			return cb_getSiteId;
		}

		/// <summary>
		/// Same path as n_GetBaseApiUrl, but NewString converts the .NET string into a Java string
		/// reference.
		/// </summary>
		static IntPtr n_GetSiteId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackerConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.SiteId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk']/class[@name='TrackerConfig']/method[@name='getSiteId' and count(parameter)=0]"
		public unsafe virtual string? SiteId {
			[global::Android.Runtime.Register ("getSiteId", "()Ljava/lang/String;", "GetGetSiteIdHandler")]
			get {
				const string __id = "getSiteId.()Ljava/lang/String;";
				// GetString copies the Java string into a .NET string and, through
				// TransferLocalRef, frees the local reference.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the getTrackerName callback.
		/// </summary>
		static Delegate? cb_getTrackerName;
#pragma warning restore 0169

		static Delegate GetGetTrackerNameHandler ()
		{
			if (cb_getTrackerName == null)
				cb_getTrackerName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackerName);
			return cb_getTrackerName;
		}

		/// <summary>
		/// Java-to-.NET entry for getTrackerName; the result is returned as a new Java string
		/// reference.
		/// </summary>
		static IntPtr n_GetTrackerName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackerConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.TrackerName);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk']/class[@name='TrackerConfig']/method[@name='getTrackerName' and count(parameter)=0]"
		public unsafe virtual string? TrackerName {
			[global::Android.Runtime.Register ("getTrackerName", "()Ljava/lang/String;", "GetGetTrackerNameHandler")]
			get {
				// Reads the name through the Java getter and converts it the same way as SiteId.
				const string __id = "getTrackerName.()Ljava/lang/String;";
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk']/class[@name='TrackerConfig']/method[@name='createDefault' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createDefault", "(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/TrackerConfig;", "")]
		public unsafe static global::Pro.Piwik.Sdk.TrackerConfig? CreateDefault (string? apiUrl, string? siteId)
		{
			// Static factory that, unlike the constructor, takes no tracker name and gets its
			// instance from the Java createDefault method.
			const string __id = "createDefault.(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/TrackerConfig;";
			IntPtr native_apiUrl = global::Android.Runtime.JNIEnv.NewString (apiUrl);
			IntPtr native_siteId = global::Android.Runtime.JNIEnv.NewString (siteId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_apiUrl);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_siteId);
				// The static call returns a local reference; GetObject takes ownership of it and
				// yields null for a zero handle, which is why the return type is nullable.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackerConfig> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument strings are freed here, because the result reference already
				// belongs to the returned wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_apiUrl);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_siteId);
			}
		}

		/// <summary>
		/// Lookup table for the Java class, shared by every member above and created once when the
		/// type is initialized.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("pro/piwik/sdk/TrackerConfig", typeof (global::Pro.Piwik.Sdk.TrackerConfig));
	}
}
