/*
 * Binds a Java application base class so managed apps can subclass it and share its analytics
 * objects. One static peer-members table, keyed by the Java class name, resolves every call: the
 * constructor uses it to create the Java object, and the Piwik and Tracker properties use it to
 * call the Java getters. For calls from Java, each handler getter builds and caches a delegate
 * that backs the Java method, so Java calls reach the n_ methods. Those methods find the managed
 * object and return a local handle to its result. Subclasses must implement OnCreateTrackerConfig,
 * which is reached through that same path from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Android.Views;
using Android.Content;

namespace Pro.Piwik.Sdk.Extra {
	[global::Android.Runtime.RegisterAttribute ("pro/piwik/sdk/extra/PiwikApplication", DoNotGenerateAcw=true)]
	public abstract class PiwikApplication : global::Android.App.Application {
		/// <summary>
		/// Every member below reads this one table, so its Java type name must match the class's
		/// Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/PiwikApplication", typeof (PiwikApplication));

		/// <summary>
		/// Same JNI class handle that ThresholdClass returns, taken from the shared table.
		/// </summary>
		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer decides whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected PiwikApplication (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe PiwikApplication () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means a Java object is already attached, and creating another here
			// would give this wrapper two.
			if (base.Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass create an instance of its own Java type.
			// The returned local reference then goes to SetHandle with TransferLocalRef so the
			// wrapper owns it, and FinishCreateInstance completes construction.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, base.GetType (), null);
			base.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate? cb_getPiwik;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on first request and reused from cb_getPiwik afterwards.
		/// </summary>
		static Delegate GetGetPiwikHandler ()
		{
			if (cb_getPiwik == null)
				cb_getPiwik = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPiwik);
			return cb_getPiwik;
		}

		/// <summary>
		/// Entry point for Java's getPiwik. It looks up the managed peer without taking ownership
		/// of native__this, reads Piwik (possibly a subclass override), and returns a fresh local
		/// reference.
		/// </summary>
		static nint n_GetPiwik (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle ( __this.Piwik);
		}
#pragma warning restore 0169

		public virtual unsafe global::Pro.Piwik.Sdk.Piwik? Piwik {
			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='PiwikApplication']/method[@name='getPiwik' and count(parameter)=0]"
			[Register ("getPiwik", "()Lpro/piwik/sdk/Piwik;", "GetGetPiwikHandler")]
			get {
				const string __id = "getPiwik.()Lpro/piwik/sdk/Piwik;";
				// The returned local reference is handed to the wrapper through TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Piwik> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getTracker;
#pragma warning disable 0169
		static Delegate GetGetTrackerHandler ()
		{
			if (cb_getTracker == null)
				cb_getTracker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTracker);
			return cb_getTracker;
		}

		/// <summary>
		/// Same pattern as n_GetPiwik, reading Tracker instead.
		/// </summary>
		static nint n_GetTracker (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle ( __this.Tracker);
		}
#pragma warning restore 0169

		public virtual unsafe global::Pro.Piwik.Sdk.Tracker? Tracker {
			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='PiwikApplication']/method[@name='getTracker' and count(parameter)=0]"
			[Register ("getTracker", "()Lpro/piwik/sdk/Tracker;", "GetGetTrackerHandler")]
			get {
				const string __id = "getTracker.()Lpro/piwik/sdk/Tracker;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_onCreateTrackerConfig;
#pragma warning disable 0169
		static Delegate GetOnCreateTrackerConfigHandler ()
		{
			if (cb_onCreateTrackerConfig == null)
				cb_onCreateTrackerConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnCreateTrackerConfig);
			return cb_onCreateTrackerConfig;
		}

		/// <summary>
		/// Entry point from Java's onCreateTrackerConfig. It dispatches to the subclass's required
		/// override and returns its result as a local reference.
		/// </summary>
		static nint n_OnCreateTrackerConfig (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle ( __this.OnCreateTrackerConfig ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='PiwikApplication']/method[@name='onCreateTrackerConfig' and count(parameter)=0]"
		[Register ("onCreateTrackerConfig", "()Lpro/piwik/sdk/TrackerConfig;", "GetOnCreateTrackerConfigHandler")]
		public abstract global::Pro.Piwik.Sdk.TrackerConfig? OnCreateTrackerConfig ();
	}
}
