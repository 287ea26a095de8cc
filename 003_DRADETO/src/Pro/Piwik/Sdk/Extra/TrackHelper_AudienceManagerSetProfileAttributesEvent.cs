/*
 * Wraps the Java builder for an audience-manager profile attributes event. Callers chain Add calls
 * to collect name-value pairs, then call Build to produce a TrackMe. The two With overloads hand
 * the event to a PiwikApplication or a Tracker and return nothing. ApplicationName reads a string
 * from the Java object. Each member has a cached delegate and an n_ bridge so that Java calls
 * reach managed overrides.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra
{
	public partial class TrackHelper
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AudienceManagerSetProfileAttributesEvent']"
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$AudienceManagerSetProfileAttributesEvent", DoNotGenerateAcw=true)]
		public class AudienceManagerSetProfileAttributesEvent : global::Java.Lang.Object {


			/// <summary>
			/// Stays null until GetGetApplicationNameHandler first runs; after that it holds the
			/// shared delegate for the getter bridge.
			/// </summary>
			static Delegate? cb_getApplicationName;
#pragma warning disable 0169
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Runs when Java reads getApplicationName. It reads the managed property, so an
			/// override applies, and turns the result into a new Java string reference owned by
			/// Java.
			/// </summary>
			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ApplicationName);
			}
#pragma warning restore 0169

			/// <summary>
			/// The getter runs a Java call on every read, because no value is cached on the managed
			/// side.
			/// </summary>
			public virtual unsafe string? ApplicationName {
				// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AudienceManagerSetProfileAttributesEvent']/method[@name='getApplicationName' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					const string __id = "getApplicationName.()Ljava/lang/String;";
					// No arguments are passed, because the getter has no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the returned Java string to a managed string and releases the local
					// reference at the same time.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// A separate cache for the two-string add bridge, so it does not collide with the
			/// other handlers in this class.
			/// </summary>
			static Delegate? cb_add_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAdd_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_add_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_add_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Add_Ljava_lang_String_Ljava_lang_String_);
				return cb_add_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridges a Java add call into the managed Add. Both strings are read without taking
			/// ownership, because Java still holds them.
			/// </summary>
			static IntPtr n_Add_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.Add (name, value);
				// The builder returned by Add goes back to Java as a new local reference, which
				// keeps Java-side chaining working.
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AudienceManagerSetProfileAttributesEvent']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("add", "(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$AudienceManagerSetProfileAttributesEvent;", "GetAdd_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent Add (string? name, string? value)
			{
				// Name and value each become a Java local reference; they are deleted in the
				// finally block below once the call ends.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				const string __id = "add.(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$AudienceManagerSetProfileAttributesEvent;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_name);
					__args [1] = new JniArgumentValue (native_value);
					// Calls add virtually, so a Java subclass override is honoured.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Returns the builder wrapped again, so further Add or Build calls can be
					// chained on the result.
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The string references are released even when add throws, which stops local
					// references from building up when many attributes are added.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}

			/// <summary>
			/// Holds the cached delegate for the build bridge once it is first requested.
			/// </summary>
			static Delegate? cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Runs when Java calls build. It calls the managed Build so an override supplies the
			/// TrackMe, and returns it as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AudienceManagerSetProfileAttributesEvent']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe Build ()
			{
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
				// Build has no parameters and returns the finished TrackMe.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The TrackMe is wrapped with ownership of the returned local reference, so the
				// caller gets a managed object and no reference is leaked.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cache for the PiwikApplication overload of with. It is kept apart from the Tracker
			/// overload because the signatures differ.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// The bridge passes the possibly null application to the managed With and returns
			/// nothing to Java.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AudienceManagerSetProfileAttributesEvent']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.PiwikApplication']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				// The signature in this key selects the PiwikApplication overload over the Tracker
				// one.
				const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null application is passed on as a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// With returns void, so the void invoke helper is used and there is nothing to
					// wrap.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the application peer alive until the Java call returns.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cache for the Tracker overload of with, kept apart from the PiwikApplication cache.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Reverse bridge for with(Tracker); it forwards the possibly null tracker to the
			/// managed overload.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer);
				__this.With (tracker);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AudienceManagerSetProfileAttributesEvent']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? tracker)
			{
				// This key names the Tracker overload, so this call cannot reach
				// with(PiwikApplication).
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null tracker is sent as a null Java reference.
					__args [0] = new JniArgumentValue ((tracker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tracker).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the tracker peer reachable until the call ends.
					global::System.GC.KeepAlive (tracker);
				}
			}

			/// <summary>
			/// Binds this nested Java class, named with the $ separator, to its managed type, and
			/// caches the method IDs used above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$AudienceManagerSetProfileAttributesEvent", typeof (AudienceManagerSetProfileAttributesEvent));

			internal static IntPtr class_ref {
				// Gives other code in the assembly the raw Java class handle for this event type.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points the invoke helpers at this class's own peer table instead of the outer
				// TrackHelper's.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Lets the base class compare the runtime type with this declared type when
				// choosing how to dispatch calls.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java event object; GetObject uses it when Java hands such an
			/// object to managed code.
			/// </summary>
			protected AudienceManagerSetProfileAttributesEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
