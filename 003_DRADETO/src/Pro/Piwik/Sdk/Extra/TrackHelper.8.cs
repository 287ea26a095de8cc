/*
 * Lets C# code drive the Java helper classes nested in the tracking SDK's TrackHelper, and lets
 * Java reach C# subclasses of them. A call from C# packs each argument's JNI handle, or
 * IntPtr.Zero for null, into a stack array. It then asks the class's static _members table to
 * invoke the Java method named by a "name.signature" id, and wraps any returned local reference as
 * a managed object that takes ownership of it. Calls from Java go the other way: each Register
 * attribute names a handler getter, which builds and caches a delegate to a static n_ method, and
 * that method wraps the borrowed handles and calls the managed virtual. The only shared state is
 * the per-class _members table and the cached delegates, so wrappers can be used in any order. The
 * builder-like types return wrappers from Count and Network and a TrackMe from Build, and
 * UncaughtExceptions.With returns a handler.
 */
using System;
using Android.Runtime;

namespace Pro.Piwik.Sdk.Extra
{
    // Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']"
    public partial class TrackHelper : global::Java.Lang.Object
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.Search']"
        public partial class Search : global::Java.Lang.Object
        {
            /// <summary>
            /// Binds this wrapper to the Java class TrackHelper$Search. Every call below finds its
            /// Java method through this table by the id string, so the class path must match the
            /// Java side exactly or the lookup fails at run time.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Search", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.Search));

            /// <summary>
            /// Entry point used when Java calls count on an object backed by a C# subclass. It
            /// wraps the borrowed this and argument handles with DoNotTransfer, so the wrappers
            /// never free them, then calls the managed virtual Count, so an override runs.
            /// </summary>
            static IntPtr n_Count_Ljava_lang_Integer_ (nint jnienv, nint native__this, nint native_count)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // A null Java Integer arrives as a zero handle and becomes null here, and Count
                // then passes it on to Java as IntPtr.Zero.
                global::Java.Lang.Integer? count = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_count, JniHandleOwnership.DoNotTransfer);
                // ToLocalJniHandle gives Java a new local reference to the returned wrapper's
                // object, which the JNI caller owns once this method returns.
                return JNIEnv.ToLocalJniHandle (__this.Count (count));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.Search']/method[@name='count' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
            [global::Android.Runtime.Register ("count", "(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Search;", "GetCount_Ljava_lang_Integer_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.Search Count (global::Java.Lang.Integer? count)
            {
                // The id joins the Java method name to its JNI signature. Here
                // (Ljava/lang/Integer;) is one java.lang.Integer parameter and the part after the
                // parenthesis is a TrackHelper$Search return, so the result is another Search
                // wrapper that can take the next call.
                const string __id = "count.(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Search;";
                try {
                    // A one-slot argument array on the stack; its length must match the single
                    // parameter in the signature, and it lives only for this call.
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null count is passed as IntPtr.Zero, which Java sees as null; otherwise
                    // the Integer's JNI handle is passed.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((count == null) ? IntPtr.Zero : ((global::Java.Lang.Object) count).Handle);
                    // Virtual invocation means an override of count in a Java subclass runs, not
                    // only the base method.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // TransferLocalRef hands the returned local reference to the new wrapper,
                    // which takes care of releasing it. Without that, each call would leave a JNI
                    // local reference behind until control returns to Java.
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Keeps the managed Integer reachable until the Java call has returned.
                    // Otherwise the collector could finalize it mid-call, and the handle already
                    // passed to Java would no longer be backed by a live peer.
                    global::System.GC.KeepAlive (count);
                }
            }

            /// <summary>
            /// Named by the Register attribute on With(PiwikApplication). The runtime calls it when
            /// it needs a native callback for that method, and the delegate is built once and then
            /// reused from the static field.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
                    cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
                return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            }

            /// <summary>
            /// Return path for with(PiwikApplication). Java's call on a C# subclass instance is
            /// routed to the managed With overload chosen by p0's declared type, so the
            /// PiwikApplication and Tracker versions never mix.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (nint jnienv, nint native__this, nint native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.Search']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.PiwikApplication']]"
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
            {
                // The signature (Lpro/piwik/sdk/extra/PiwikApplication;)V means one
                // PiwikApplication argument and a void (V) return, so the call goes through
                // InvokeVirtualVoidMethod and nothing comes back.
                const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The handle is read through the Java.Lang.Object base; a null p0 becomes
                    // IntPtr.Zero.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    // If the Java method throws, the exception surfaces here as a managed
                    // exception, and the finally block still runs.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Both With overloads share the Java name "with" but differ in signature. Each
            /// therefore has its own handler getter and cache field, and Register must name the
            /// matching one.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Same routing as the PiwikApplication version, but the borrowed handle is wrapped as
            /// a Tracker, so the Tracker overload of With is the one called.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.Search']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                // Only the signature separates this from the PiwikApplication overload, since both
                // Java methods are named with. A wrong type in the id would bind the call to the
                // other method or to none.
                const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Tracker peer alive until the Java call has completed, for the same
                    // reason as in Count.
                    global::System.GC.KeepAlive (p0);
                }
            }

        }
        // Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendApplicationDownload']"
        [global::Android.Runtime.Register("pro/piwik/sdk/extra/TrackHelper$SendApplicationDownload", DoNotGenerateAcw=true)]
        public class SendApplicationDownload : global::Java.Lang.Object
        {
            /// <summary>
            /// Raw JNI class handle of TrackHelper$SendApplicationDownload, read from _members. It
            /// hides the base class's class_ref, so a lookup through this type resolves to this
            /// Java class.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Gives the base Java.Lang.Object this class's member table, so the shared
                // invocation machinery works with TrackHelper$SendApplicationDownload and not with
                // a base class.
                get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // The Java class here and the managed type below are the base's reference points
                // for this wrapper. Both come from _members, so they always agree with the class
                // path declared further down.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The runtime calls this to wrap an existing Java object. transfer states whether the
            /// wrapper takes ownership of javaReference (TransferLocalRef) or only borrows it
            /// (DoNotTransfer). With no public constructor, C# code gets instances only from Java.
            /// </summary>
            protected SendApplicationDownload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// This is declared after the properties that read it. Static field initialization
            /// still finishes before any of them can be used.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$SendApplicationDownload", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.SendApplicationDownload));

#pragma warning disable 0649, 0169
            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning restore 0649, 0169

            /// <summary>
            /// The lazy initialization has no lock, so two threads may each build a delegate. Both
            /// wrap the same n_ method, so whichever one is stored behaves the same.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Called when Java invokes with(Tracker) on a C# subclass instance. It wraps both
            /// borrowed handles and forwards the call to the managed With, so an override can
            /// intercept it.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_tracker)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SendApplicationDownload __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendApplicationDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer)!;
                __this.With (tracker);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendApplicationDownload']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker tracker)
            {
                // One Tracker argument and a void return, so unlike Search.Count nothing is handed
                // back.
                const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // tracker is declared non-nullable, but a null still reaches Java, passed as
                    // IntPtr.Zero.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((tracker == null) ? IntPtr.Zero : tracker.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the tracker wrapper reachable until Java has finished with its handle.
                    global::System.GC.KeepAlive (tracker);
                }
            }

        }
        // Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']"
        [global::Android.Runtime.Register("pro/piwik/sdk/extra/TrackHelper$SendDownloadBuilder", DoNotGenerateAcw=true)]
        public class SendDownloadBuilder : global::Java.Lang.Object
        {
            /// <summary>
            /// Raw JNI class handle of TrackHelper$SendDownloadBuilder, taken from _members like
            /// the other members that name this Java class.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Routes the base class's member lookups to TrackHelper$SendDownloadBuilder.
                get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // The Java class and, below, the managed type the base uses as this wrapper's
                // reference points; both come from the same _members table.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The only constructor; the runtime uses it to wrap a Java-created builder under the
            /// ownership rule given by transfer.
            /// </summary>
            protected SendDownloadBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// The table every method of this builder uses to resolve its Java counterpart by id.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$SendDownloadBuilder", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder));

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the getApplicationName callback delegate once the handler getter has built it.
            /// </summary>
            static Delegate? cb_getApplicationName;
#pragma warning restore 0649, 0169

            /// <summary>
            /// Builds the delegate on first request and returns the cached one after that; PP_L
            /// matches n_GetApplicationName, which takes the env and this handles and returns a
            /// handle.
            /// </summary>
            static Delegate GetGetApplicationNameHandler ()
            {
                if (cb_getApplicationName == null)
                    cb_getApplicationName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetApplicationName);
                return cb_getApplicationName;
            }

            /// <summary>
            /// Return path for the getApplicationName getter. It reads the managed property, so a
            /// C# override is used, and returns a new Java string holding a copy of it; a null
            /// value becomes a zero handle, which Java sees as null.
            /// </summary>
            static IntPtr n_GetApplicationName (nint jnienv, nint native__this)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.ApplicationName);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']/method[@name='getApplicationName' and count(parameter)=0]"
            public virtual unsafe string ApplicationName {
                // Register sits on the get accessor because the Java method getApplicationName
                // maps to this property's getter, not to a separate method.
                [global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
                get {
                    const string __id = "getApplicationName.()Ljava/lang/String;";
            
                    // null stands for the empty argument list, since the signature
                    // ()Ljava/lang/String; takes no parameters.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // GetString copies the Java text into a managed string and, under
                    // TransferLocalRef, releases the local reference. The null-forgiving operator
                    // only quiets the compiler: a null Java result still comes back as null.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the build callback delegate, built on first use.
            /// </summary>
            static Delegate? cb_build;
#pragma warning restore 0649, 0169

            /// <summary>
            /// Same one-time cached creation as the other handler getters, with a delegate shape
            /// that returns a handle.
            /// </summary>
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Return path for build: the managed Build runs, so a C# override decides the TrackMe,
            /// and its object is returned to Java as a new local reference.
            /// </summary>
            static IntPtr n_Build (nint jnienv, nint native__this)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']/method[@name='build' and count(parameter)=0]"
            [global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.TrackMe Build ()
            {
                // The signature ()Lpro/piwik/sdk/TrackMe; means no arguments and a TrackMe result,
                // so this step yields a TrackMe wrapper rather than the builder itself.
                const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
            
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The wrapper takes over the returned local reference; a null Java result yields
                // null despite the non-nullable return type.
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the delegate for with(PiwikApplication) on this builder, separate from the one
            /// in Search because each nested class keeps its own cache.
            /// </summary>
            static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning restore 0649, 0169

            /// <summary>
            /// Built once per class and then reused for every with(PiwikApplication) callback on
            /// this builder.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
                    cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
                return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            }

            /// <summary>
            /// Wraps the borrowed handles and dispatches to the PiwikApplication overload of With.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (nint jnienv, nint native__this, nint native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.PiwikApplication']]"
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
            {
                // The id pins the PiwikApplication overload of with on
                // TrackHelper$SendDownloadBuilder; the void return means the builder itself is not
                // handed back.
                const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null p0 is sent as IntPtr.Zero; otherwise the handle is read through the
                    // Java.Lang.Object base.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps p0 alive until the Java side has returned, so its handle stays valid
                    // throughout the call.
                    global::System.GC.KeepAlive (p0);
                }
            }

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the delegate for the Tracker overload of with on this builder.
            /// </summary>
            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning restore 0649, 0169

            /// <summary>
            /// Lazily creates and then returns the callback that the Register attribute on
            /// With(Tracker) names.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Wraps the borrowed handles and calls the managed With(Tracker).
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                // Same Java name as the previous method; the Tracker parameter type in the
                // signature is what selects this overload.
                const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // Here p0.Handle is read directly, without the Java.Lang.Object cast used in
                    // the PiwikApplication overload; both give the JNI handle passed to Java.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds the Tracker peer until the call has completed.
                    global::System.GC.KeepAlive (p0);
                }
            }

        }
        // Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']"
        [global::Android.Runtime.Register("pro/piwik/sdk/extra/TrackHelper$SocialInteraction", DoNotGenerateAcw=true)]
        public class SocialInteraction : global::Java.Lang.Object
        {
            /// <summary>
            /// Raw JNI class handle of TrackHelper$SocialInteraction, read from this class's own
            /// _members.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Makes the base class resolve members against TrackHelper$SocialInteraction.
                get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // The Java class used as this wrapper's reference point; it comes from _members
                // like ThresholdType below.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The runtime creates instances through this constructor when Java hands back a
            /// SocialInteraction, for example as the result of Network.
            /// </summary>
            protected SocialInteraction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Member table for TrackHelper$SocialInteraction; the Network, Build, ApplicationName
            /// and With calls all look up their Java methods here.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$SocialInteraction", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction));

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the getApplicationName callback for this class, separate from the builder's
            /// field of the same name.
            /// </summary>
            static Delegate? cb_getApplicationName;
#pragma warning restore 0649, 0169

            /// <summary>
            /// Returns the cached delegate, creating it on the first request.
            /// </summary>
            static Delegate GetGetApplicationNameHandler ()
            {
                if (cb_getApplicationName == null)
                    cb_getApplicationName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetApplicationName);
                return cb_getApplicationName;
            }

            /// <summary>
            /// Java's getApplicationName on a C# subclass reads the managed property and returns a
            /// fresh Java string, or a zero handle for null.
            /// </summary>
            static IntPtr n_GetApplicationName (nint jnienv, nint native__this)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.ApplicationName);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='getApplicationName' and count(parameter)=0]"
            public virtual unsafe string ApplicationName {
                [global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
                get {
                    // The same Java name and signature as the builder's getter, but it is resolved
                    // against TrackHelper$SocialInteraction through this class's _members.
                    const string __id = "getApplicationName.()Ljava/lang/String;";
            
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Copies the Java string and releases the local reference; a null result stays
                    // null.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the build callback delegate for this class.
            /// </summary>
            static Delegate? cb_build;
#pragma warning restore 0649, 0169

            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Runs the managed Build and returns its TrackMe to Java as a new local reference.
            /// </summary>
            static IntPtr n_Build (nint jnienv, nint native__this)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='build' and count(parameter)=0]"
            [global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.TrackMe Build ()
            {
                // No arguments and a TrackMe result. Calling Build after Network gives the TrackMe
                // for whatever the Java object holds at that moment.
                const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
            
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The wrapper takes ownership of the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the callback for network, the one method here that takes a string.
            /// </summary>
            static Delegate? cb_network_Ljava_lang_String_;
#pragma warning restore 0649, 0169

            /// <summary>
            /// PPL_L matches n_Network below: the env and this handles, one argument handle, and a
            /// handle result.
            /// </summary>
            static Delegate GetNetwork_Ljava_lang_String_Handler ()
            {
                if (cb_network_Ljava_lang_String_ == null)
                    cb_network_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_Network_Ljava_lang_String_);
                return cb_network_Ljava_lang_String_;
            }

            /// <summary>
            /// Return path for network: the borrowed Java string is converted to a managed string,
            /// the managed Network runs, and its result goes back as a new local reference.
            /// </summary>
            static IntPtr n_Network_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_network)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // DoNotTransfer copies the text and leaves the caller's reference untouched; a
                // null Java string gives null despite the null-forgiving operator.
                string? network = JNIEnv.GetString (native_network, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Network (network));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='network' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("network", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$SocialInteraction;", "GetNetwork_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction Network (string? network)
            {
                // network takes one java.lang.String and returns TrackHelper$SocialInteraction. So
                // Network("x") returns a wrapper on which Build or another Network call can
                // follow.
                const string __id = "network.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$SocialInteraction;";
                // The managed string is copied into a new Java string before the try; a null
                // network gives IntPtr.Zero, which Java receives as null.
                IntPtr native_network = JNIEnv.NewString (network);
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // The raw string handle is passed as it is; a string has no managed peer to
                    // keep alive.
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_network);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned SocialInteraction reference is handed to a wrapper, which takes
                    // ownership of it.
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    // Deletes the local reference made by NewString whether the call returns or
                    // throws. Without this, repeated calls would pile up JNI local references
                    // until control returns to Java. No KeepAlive is needed, since no managed
                    // object owns this handle.
                    JNIEnv.DeleteLocalRef (native_network);
                }
            }

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the with(PiwikApplication) callback for this class.
            /// </summary>
            static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning restore 0649, 0169

            /// <summary>
            /// Built once, then reused by the runtime for every with(PiwikApplication) callback on
            /// this class.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
                    cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
                return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            }

            /// <summary>
            /// Wraps both borrowed handles and calls the managed PiwikApplication overload.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (nint jnienv, nint native__this, nint native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.PiwikApplication']]"
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
            {
                // Void return, so this call does not produce a SocialInteraction for chaining the
                // way Network does.
                const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null p0 is passed as IntPtr.Zero; otherwise the underlying Java handle is
                    // passed.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps p0 reachable until Java has returned.
                    global::System.GC.KeepAlive (p0);
                }
            }

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the with(Tracker) callback for this class.
            /// </summary>
            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning restore 0649, 0169

            /// <summary>
            /// Returns the cached delegate, creating it on first use.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Routes Java's with(Tracker) to the managed Tracker overload.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                // The Tracker parameter in the signature separates this with from the
                // PiwikApplication one.
                const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null Tracker is passed as IntPtr.Zero; otherwise its handle is read
                    // directly.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds the Tracker peer until the call has completed.
                    global::System.GC.KeepAlive (p0);
                }
            }

        }
        // Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.UncaughtExceptions']"
        [global::Android.Runtime.Register("pro/piwik/sdk/extra/TrackHelper$UncaughtExceptions", DoNotGenerateAcw=true)]
        public class UncaughtExceptions : global::Java.Lang.Object
        {
            /// <summary>
            /// Raw JNI class handle of TrackHelper$UncaughtExceptions, taken from _members.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                // Routes the base class's member lookups to TrackHelper$UncaughtExceptions.
                get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                // The managed type recorded in _members, which pairs with the Java class in
                // ThresholdClass.
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Instances come only from Java; transfer sets whether the wrapper owns javaReference.
            /// </summary>
            protected UncaughtExceptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Member table for TrackHelper$UncaughtExceptions; With resolves its Java method
            /// through it.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$UncaughtExceptions", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.UncaughtExceptions));

#pragma warning disable 0649, 0169
            /// <summary>
            /// Holds the with(Tracker) callback for this class.
            /// </summary>
            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning restore 0649, 0169

            /// <summary>
            /// Unlike the other With callbacks, this uses PPL_L, because n_With below returns a
            /// handle instead of void.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Java's with(Tracker) on a C# subclass instance returns the managed handler as a new
            /// local reference. A null handler becomes a zero handle.
            /// </summary>
            static IntPtr n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_tracker)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.UncaughtExceptions __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.UncaughtExceptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.With (tracker));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.UncaughtExceptions']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)Ljava/lang/Thread$UncaughtExceptionHandler;", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe global::Java.Lang.Thread.IUncaughtExceptionHandler? With (global::Pro.Piwik.Sdk.Tracker tracker)
            {
                // The signature ends in Ljava/lang/Thread$UncaughtExceptionHandler;, so this With
                // returns a handler object. Nothing here installs it; what is done with the result
                // is left to the caller.
                const string __id = "with.(Lpro/piwik/sdk/Tracker;)Ljava/lang/Thread$UncaughtExceptionHandler;";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // tracker is declared non-nullable, yet a null is still sent to Java as
                    // IntPtr.Zero.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((tracker == null) ? IntPtr.Zero : tracker.Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The wrapper takes ownership of the returned reference and exposes it through
                    // the IUncaughtExceptionHandler interface. The result is nullable: a null Java
                    // return yields null.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Thread.IUncaughtExceptionHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Keeps the tracker wrapper alive until Java has finished the call and
                    // returned the handler.
                    global::System.GC.KeepAlive (tracker);
                }
            }

        }
    }
}
