/*
 * Wraps the Java CartUpdate builder for shopping-cart events. Build turns the builder into a
 * TrackMe, and ApplicationName reads a string from the Java object. The n_ bridges connect Java
 * calls of build, items and getApplicationName to the managed members, with each delegate built
 * once and cached. The peer properties link the wrapper to its Java class.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Pro.Piwik.Sdk.Extra;

namespace Pro.Piwik.Sdk.Extra
{
    public partial class TrackHelper
    {

        [Register("pro/piwik/sdk/extra/TrackHelper$CartUpdate", DoNotGenerateAcw = true)]
        public partial class CartUpdate : global::Java.Lang.Object
        {

            /// <summary>
            /// Stays null until the getter handler first runs; it is separate from the cache field
            /// of the same name in the audience event class.
            /// </summary>
            static Delegate? cb_getApplicationName;
#pragma warning disable 0169
            /// <summary>
            /// Builds the getter bridge delegate on first use and returns the same one afterwards.
            /// </summary>
            static Delegate GetGetApplicationNameHandler ()
            {
                if (cb_getApplicationName == null)
                    cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
                return cb_getApplicationName;
            }

            /// <summary>
            /// Runs when Java reads the application name. It reads the managed property and returns
            /// the string as a new Java reference.
            /// </summary>
            static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ApplicationName);
            }
#pragma warning restore 0169

            /// <summary>
            /// Every read calls into Java; the managed side keeps no copy.
            /// </summary>
            public virtual unsafe string? ApplicationName
            {
                [Register("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
                get
                {
                    const string __id = "getApplicationName.()Ljava/lang/String;";
                    // No arguments are passed to the getter.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Turns the Java string into a managed one and releases the returned local
                    // reference.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Holds the build bridge delegate after its first request.
            /// </summary>
            static Delegate? cb_build;
#pragma warning disable 0169
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                // The TrackMe built by the managed Build goes back to Java as a new local
                // reference.
                return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Build ());
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.CartUpdate']/method[@name='build' and count(parameter)=0]"
            [global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.TrackMe Build ()
            {
                const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
                // Calls build virtually, so a Java subclass override runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Takes ownership of the returned reference while wrapping it as a managed
                // TrackMe.
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_items_Lpro_piwik_sdk_extra_EcommerceItems_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates the items bridge delegate; the single-reference-in, reference-out
            /// shape matches items(EcommerceItems).
            /// </summary>
            static Delegate GetItems_Lpro_piwik_sdk_extra_EcommerceItems_Handler ()
            {
                if (cb_items_Lpro_piwik_sdk_extra_EcommerceItems_ == null)
                    cb_items_Lpro_piwik_sdk_extra_EcommerceItems_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Items_Lpro_piwik_sdk_extra_EcommerceItems_);
                return cb_items_Lpro_piwik_sdk_extra_EcommerceItems_;
            }

            /// <summary>
            /// Runs when Java calls items. It finds this cart peer and the items peer without
            /// taking their references, then calls the managed Items.
            /// </summary>
            static IntPtr n_Items_Lpro_piwik_sdk_extra_EcommerceItems_(IntPtr jnienv, IntPtr native__this, IntPtr native_items)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // A null items reference from Java becomes a null managed argument.
                global::Pro.Piwik.Sdk.Extra.EcommerceItems? items = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems> (native_items, JniHandleOwnership.DoNotTransfer);
                // The cart update returned by Items goes back to Java as a new local reference, so
                // Java-side chaining still works.
                return JNIEnv.ToLocalJniHandle (__this.Items (items));
            }
#pragma warning restore 0169

            static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;

            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;

            internal static IntPtr class_ref
            {
                // Exposes the raw Java class handle of CartUpdate within the assembly.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                // Gives the invoke helpers the peer table that holds CartUpdate's method IDs.
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                // The base class compares this class with the runtime type to decide how calls
                // dispatch.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used to wrap an existing Java cart update, for example the result of a builder call.
            /// The transfer value sets who releases the reference.
            /// </summary>
            protected CartUpdate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }
}
