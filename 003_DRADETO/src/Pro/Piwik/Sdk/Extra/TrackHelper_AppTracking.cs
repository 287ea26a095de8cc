/*
 * Wraps the Java AppTracking helper, which is built from a TrackHelper and an Application. Its
 * With call takes a Tracker and returns activity lifecycle callbacks, which are then registered on
 * the application. The constructor either adopts a handle the runtime already set, or creates the
 * Java object in two steps around SetHandle. The overridden peer properties tell the base Java
 * object class which Java class and managed type this wrapper stands for.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra
{
	public partial class TrackHelper
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AppTracking']"
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$AppTracking", DoNotGenerateAcw=true)]
		public class AppTracking : global::Java.Lang.Object {
			// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AppTracking']/constructor[@name='TrackHelper.AppTracking' and count(parameter)=2 and parameter[1][@type='pro.piwik.sdk.extra.TrackHelper'] and parameter[2][@type='android.app.Application']]"
			[global::Android.Runtime.Register (".ctor", "(Lpro/piwik/sdk/extra/TrackHelper;Landroid/app/Application;)V", "")]
			public unsafe AppTracking (global::Pro.Piwik.Sdk.Extra.TrackHelper baseBuilder, global::Android.App.Application application) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the runtime is building this peer for an
				// existing Java object, so a second Java instance must not be created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				const string __id = "(Lpro/piwik/sdk/extra/TrackHelper;Landroid/app/Application;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((baseBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseBuilder).Handle);
					__args [1] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
					// The runtime type is passed instead of AppTracking, so a managed subclass
					// gets the Java class that matches it.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// The handle is attached before the Java constructor runs, so callbacks made
					// during construction can find this managed peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the same arguments. It must follow
					// StartCreateInstance and SetHandle.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Both arguments stay reachable until construction ends, because their Java
					// handles are used by the constructor call.
					global::System.GC.KeepAlive (baseBuilder);
					global::System.GC.KeepAlive (application);
				}
			}

			/// <summary>
			/// Holds the cached reverse-call delegate for With. It stays null until
			/// GetWith_Lpro_piwik_sdk_Tracker_Handler first runs.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			static IntPtr n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.AppTracking __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AppTracking> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer);
				// The callbacks object returned by the managed With is passed back to Java as a
				// new local reference.
				return JNIEnv.ToLocalJniHandle (__this.With (tracker));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.AppTracking']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)Landroid/app/Application$ActivityLifecycleCallbacks;", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe global::Android.App.Application.IActivityLifecycleCallbacks With (global::Pro.Piwik.Sdk.Tracker? tracker)
			{
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)Landroid/app/Application$ActivityLifecycleCallbacks;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((tracker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tracker).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result is wrapped as the lifecycle callbacks interface, so it can be
					// passed to the application's callback registration.
					return global::Java.Lang.Object.GetObject<global::Android.App.Application.IActivityLifecycleCallbacks> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (tracker);
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$AppTracking", typeof (AppTracking));

			/// <summary>
			/// Exposes the Java class handle from the peer table for code in this assembly that
			/// needs the raw class.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// The invoke helpers use this table to resolve method IDs for this class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Together with ThresholdType, this lets the base class tell an exact AppTracking
				// from a managed subclass when choosing how to dispatch calls.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java object is wrapped, for example by GetObject. The transfer
			/// value decides whether the wrapper takes over the reference.
			/// </summary>
			protected AppTracking (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
