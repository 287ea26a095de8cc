/*
 * Lets managed code drive the analytics SDK's Java track-helper builders through JNI. Each nested
 * wrapper holds a member cache for its Java class and finds Java methods through it by a
 * "name.signature" key. Managed members turn their arguments into JNI values, call the Java method
 * virtually and wrap any returned handle. Calls from Java into a managed subclass go the other
 * way: a delegate is created on first request and cached, and a static n_ method uses it to find
 * the managed object and call the virtual member. A typical chain sets fields such as Title or
 * Category, then either passes the event to a tracker or the tracking application with With, or
 * calls Build to get the TrackMe record.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Pro.Piwik.Sdk.Extra;
using Object = Java.Lang.Object;
using String = System.String;

namespace Pro.Piwik.Sdk.Extra
{
    public partial class TrackHelper : global::Java.Lang.Object {
        public partial class Order : global::Java.Lang.Object {
            /// <summary>
            /// Member cache for the Java class named in the string. Every call below finds its Java
            /// method through it by a "name.signature" key, so each key must match the Java class
            /// exactly or the lookup fails at run time.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Order", typeof (Order));

            /// <summary>
            /// Returns the marshaling delegate for the Java with(Tracker) method, creating it on
            /// the first request and reusing the cached one afterwards. The Register attribute on
            /// With names this method, which is how the runtime routes Java calls into a managed
            /// override.
            /// </summary>
            static Delegate? GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }
            /// <summary>
            /// Runs when Java code calls with(Tracker) on an object backed by a managed subclass.
            /// Both handles belong to the Java caller, hence DoNotTransfer, so the wrappers must
            /// not free them. A null tracker handle arrives as a null p0 and is passed on
            /// unchanged.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
                // Because this is a virtual call, it reaches the subclass override if there is one
                // instead of going back into Java.
                __this.With (p0);
            }

            /// <summary>
            /// The signature string ties this member to the Java method that takes a Tracker and
            /// returns void. It must match the key passed to InvokeVirtualVoidMethod below.
            /// </summary>
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                try {
                    // One argument slot allocated on the stack. It needs no heap allocation and is
                    // gone once the method returns.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null tracker becomes IntPtr.Zero, which Java receives as null. Otherwise
                    // the wrapper's existing JNI handle is passed, and no new reference is
                    // created.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    // A virtual invocation, so a Java subclass override of with runs.
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
                } finally {
                    // Keeps p0 reachable until the Java call has returned. Without it, the wrapper
                    // could be collected and its handle released while Java is still using it.
                    GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Counterpart of the Tracker callback for the overload that takes the tracking
            /// application, with the same borrowing rules for both handles.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.With (p0);
            }

            /// <summary>
            /// Both Java methods are named with, so the overloads differ only in the JNI signature
            /// given here and in the lookup key.
            /// </summary>
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The cast reaches the Handle of the base Java.Lang.Object wrapper. A null
                    // application is passed as a zero handle, which is Java null.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

        }

        /// <summary>
        /// Binds a Java nested class that already exists in the SDK. DoNotGenerateAcw stops the
        /// build from emitting a Java wrapper class for it.
        /// </summary>
        [global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Outlink", DoNotGenerateAcw=true)]
        public class Outlink : global::Java.Lang.Object {
            static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Outlink", typeof (Outlink));

            /// <summary>
            /// JNI class reference for the Java Outlink class. The new modifier hides the base
            /// member of the same name, so code in this type sees its own class.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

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
            /// The runtime uses this to wrap a Java object that already exists, for example when
            /// GetObject turns a returned handle into an Outlink. The transfer value says whether
            /// the wrapper takes over the reference or only borrows it.
            /// </summary>
            protected Outlink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Cached delegate for the getApplicationName callback, null until first requested.
            /// </summary>
            static Delegate? cb_getApplicationName;
            static Delegate? GetGetApplicationNameHandler ()
            {
                if (cb_getApplicationName == null)
                    cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
                return cb_getApplicationName;
            }

            /// <summary>
            /// Java-to-managed path for the getter. It reads the managed ApplicationName and
            /// returns a new Java string as a local reference, which the JNI caller then owns.
            /// </summary>
            static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Outlink __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Outlink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.ApplicationName);
            }

            /// <summary>
            /// The Java getter getApplicationName appears here as a read-only property. Because it
            /// is virtual, a subclass override is also what Java sees through the callback above.
            /// </summary>
            public virtual unsafe string ApplicationName {
                // The Register attribute sits on the getter, because that accessor is what maps to
                // the Java method.
                [global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
                get {
                    // TransferLocalRef lets GetString convert the returned local reference to a
                    // managed string and then free it. The null-forgiving operator only silences
                    // nullability checks, so a Java null still yields null.
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            static Delegate? cb_build;
            static Delegate? GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Converts the managed TrackMe back into a local JNI handle for the Java caller. A
            /// null result gives IntPtr.Zero.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Outlink __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Outlink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            /// <summary>
            /// Finishes the builder and returns the resulting TrackMe record. The returned local
            /// reference passes to the new wrapper, and a Java null return gives a null TrackMe.
            /// </summary>
            [global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
            {
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lpro/piwik/sdk/TrackMe;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            static Delegate? GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
                    cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
                return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            }

            /// <summary>
            /// Same pattern as the Order callbacks: borrow both handles, wrap them, then call the
            /// virtual managed With so that any override runs.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Outlink __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Outlink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.With (p0);
            }

            /// <summary>
            /// Passes the outbound-link event to the tracking application rather than to a tracker.
            /// </summary>
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
            static Delegate? GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Outlink __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Outlink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.With (p0);
            }

            /// <summary>
            /// Tracker overload of with for Outlink. The key on the next call must carry the same
            /// signature as this attribute.
            /// </summary>
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Tracker exposes Handle directly, so no cast is needed here. The same JNI
                    // handle is passed either way, and null still maps to Java null.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
                } finally {
                    // Holds the tracker wrapper alive until the Java call has finished, even when
                    // the call throws.
                    GC.KeepAlive (p0);
                }
            }

        }
        /// <summary>
        /// Screen binding. It is a chainable builder: Title returns a Screen, so several calls can
        /// be strung together before With or Build.
        /// </summary>
        [global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Screen", DoNotGenerateAcw=true)]
        public class Screen : global::Java.Lang.Object {
            /// <summary>
            /// Member cache keyed to the Java Screen class. All Screen lookups below go through it,
            /// separate from the Outlink cache.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Screen", typeof (Screen));

            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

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
            /// Wraps an existing Java Screen handle. Title and Build reach this constructor through
            /// GetObject when no managed wrapper exists yet.
            /// </summary>
            protected Screen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static Delegate? cb_getApplicationName;
            static Delegate? GetGetApplicationNameHandler ()
            {
                if (cb_getApplicationName == null)
                    cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
                return cb_getApplicationName;
            }

            /// <summary>
            /// Same string path as in Outlink. A null managed name gives a zero handle, which Java
            /// reads as null.
            /// </summary>
            static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.ApplicationName);
            }

            public virtual unsafe string ApplicationName {
                [global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
                get {
                    // The local reference returned by Java is freed during conversion, so nothing
                    // leaks even if this is called in a loop.
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            static Delegate? cb_build;
            static Delegate? GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Reverse path for build. Any exception thrown by an override is handled by the
            /// marshaling delegate created in GetBuildHandler, not here.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            [global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
            {
                // Build reads no arguments, so null is passed instead of an argument array.
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lpro/piwik/sdk/TrackMe;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_title_Ljava_lang_String_;
            static Delegate? GetTitle_Ljava_lang_String_Handler ()
            {
                if (cb_title_Ljava_lang_String_ == null)
                    cb_title_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Title_Ljava_lang_String_);
                return cb_title_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed path for title. The incoming string is borrowed and copied into a
            /// managed string, and the Screen returned by the managed Title goes back to Java as a
            /// new local reference, or IntPtr.Zero if it is null.
            /// </summary>
            static IntPtr n_Title_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Despite the null-forgiving operator, a Java null title still arrives here as
                // null.
                string? title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Title (title));
            }

            [global::Android.Runtime.Register ("title", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Screen;", "GetTitle_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.Screen? Title (string? title)
            {
                // Creates a Java string as a local reference, or IntPtr.Zero when title is null,
                // so that Java receives null.
                IntPtr native_title = JNIEnv.NewString (title);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_title);
                    // Wraps the Screen handle that Java returns and takes over its local
                    // reference, giving null when Java returns null. For example,
                    // screen.Title("Home") returns a Screen on which With or Build can be called
                    // next.
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (_members.InstanceMethods.InvokeVirtualObjectMethod ("title.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Screen;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Deletes the argument's local reference whether the call returned or threw.
                    // Without this, repeated calls in a long-lived native frame would fill the JNI
                    // local-reference table.
                    JNIEnv.DeleteLocalRef (native_title);
                }
            }

            static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            static Delegate? GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
                    cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
                return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            }

            /// <summary>
            /// Tracking-application callback for Screen. Both handles are borrowed and never freed
            /// here.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.With (p0);
            }

            /// <summary>
            /// Passes the screen event to the tracking application. The lookup key and the
            /// attribute must name the same signature.
            /// </summary>
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
            static Delegate? GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Tracker callback for Screen. A null native_p0 becomes a null p0 before the managed
            /// With is called.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.With (p0);
            }

            /// <summary>
            /// Tracker overload for Screen, matching the one on Outlink.
            /// </summary>
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

        }

        /// <summary>
        /// Screens binding. Unlike the other wrappers it has a public constructor, so managed code
        /// can create the Java object directly from a parent track helper and a list of paths.
        /// </summary>
        [global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Screens", DoNotGenerateAcw=true)]
        public class Screens : global::Java.Lang.Object {
            static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Screens", typeof (Screens));

            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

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
            /// Wrapping constructor for an existing Java Screens handle. It does not run the Java
            /// constructor.
            /// </summary>
            protected Screens (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Registered under the JNI name .ctor with the Java constructor's signature. The empty
            /// handler string means no Java-to-managed callback is bound to it.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "(Lpro/piwik/sdk/extra/TrackHelper;Ljava/util/List;)V", "")]
            public unsafe Screens (global::Pro.Piwik.Sdk.Extra.TrackHelper baseBuilder, global::System.Collections.Generic.IList<string>? pathes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Handle is already set when the Java side created the object first and the
                // runtime is now building its managed peer. Returning here avoids creating a
                // second Java instance.
                if (Handle != IntPtr.Zero)
                    return;

                // Copies the managed list into a new java.util.List and returns a local reference
                // to it. For example, ["home", "settings"] becomes a two-element Java list of
                // strings.
                IntPtr native_pathes = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (pathes);
                try {

                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    // Slot 0 holds the parent helper and slot 1 the list, in the order of the
                    // constructor signature. A null baseBuilder is passed as Java null even though
                    // the parameter is declared non-nullable.
                    __args [0] = new JniArgumentValue ((baseBuilder == null) ? IntPtr.Zero : baseBuilder.Handle);
                    __args [1] = new JniArgumentValue (native_pathes);
                    // Allocates the Java object for GetType(), so a managed subclass gets its own
                    // Java class rather than plain Screens. The Java constructor has not run yet.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Lpro/piwik/sdk/extra/TrackHelper;Ljava/util/List;)V", GetType (), __args);
                    // Attaching the handle before FinishCreateInstance means any Java callback
                    // made during the constructor can find this managed peer. TransferLocalRef
                    // hands the local reference to the wrapper.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Runs the Java constructor on the object allocated above, with the same two
                    // arguments.
                    _members.InstanceMethods.FinishCreateInstance ("(Lpro/piwik/sdk/extra/TrackHelper;Ljava/util/List;)V", this, __args);
                } finally {
                    // The Java list was needed only for the constructor call, and its local
                    // reference is freed even if construction threw.
                    JNIEnv.DeleteLocalRef (native_pathes);
                    // Keeps both managed arguments reachable until the Java constructor has
                    // finished with their handles.
                    GC.KeepAlive (baseBuilder);
                    GC.KeepAlive (pathes);
                }
            }

            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
            static Delegate? GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// The parameter is named tracker here rather than p0. The JNI signature, not the
            /// parameter name, is what ties it to the Java method.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Screens __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screens> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker? tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer);
                __this.With (tracker);
            }

            /// <summary>
            /// Screens exposes only the Tracker overload of with.
            /// </summary>
            [global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? tracker)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null tracker passes Java null. Otherwise the tracker's own handle is lent
                    // to the call without a new reference.
                    __args [0] = new JniArgumentValue ((tracker == null) ? IntPtr.Zero : tracker.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
                } finally {
                    GC.KeepAlive (tracker);
                }
            }

        }

        [global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Search", DoNotGenerateAcw=true)]
        public partial class Search : global::Java.Lang.Object {

            /// <summary>
            /// JNI class reference for the Java Search class, read from this class's member cache
            /// _members.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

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
            /// Wraps an existing Java Search handle, for example the one returned by Category.
            /// </summary>
            protected Search (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static Delegate? cb_getApplicationName;
            static Delegate? GetGetApplicationNameHandler ()
            {
                if (cb_getApplicationName == null)
                    cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
                return cb_getApplicationName;
            }

            /// <summary>
            /// Reverse path for the application-name getter on Search. The string returned to Java
            /// is a new local reference owned by the caller.
            /// </summary>
            static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.ApplicationName);
            }

            public virtual unsafe string ApplicationName {
                [global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
                get {
                    // Converts the returned Java string and releases its local reference in the
                    // same step.
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            static Delegate? cb_build;
            static Delegate? GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Lets a Java caller receive the TrackMe produced by a managed Build override.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            [global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
            {
                // Ends the search builder and returns its TrackMe record, or null if Java returns
                // null.
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lpro/piwik/sdk/TrackMe;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate? cb_category_Ljava_lang_String_;
            static Delegate? GetCategory_Ljava_lang_String_Handler ()
            {
                if (cb_category_Ljava_lang_String_ == null)
                    cb_category_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Category_Ljava_lang_String_);
                return cb_category_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed path for category. The returned Search goes back to Java as a new
            /// local reference.
            /// </summary>
            static IntPtr n_Category_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category)
            {
                Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Category (category));
            }

            /// <summary>
            /// Fluent setter that returns the wrapped Search from the Java method so calls can be
            /// chained, for example search.Category("docs").Build().
            /// </summary>
            [global::Android.Runtime.Register ("category", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Search;", "GetCategory_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.Search? Category (string? category)
            {
                // A null category becomes IntPtr.Zero, so the Java method receives null.
                IntPtr native_category = JNIEnv.NewString (category);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_category);
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (_members.InstanceMethods.InvokeVirtualObjectMethod ("category.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Search;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the category string's local reference even if the Java call threw.
                    JNIEnv.DeleteLocalRef (native_category);
                }
            }

            /// <summary>
            /// Cached delegate for the Java count method, which takes a boxed java.lang.Integer.
            /// The _JniMarshal_PPL_L type stands for the JNI environment, this, one reference
            /// argument and a reference result.
            /// </summary>
            static Delegate? cb_count_Ljava_lang_Integer_;
            static Delegate? GetCount_Ljava_lang_Integer_Handler ()
            {
                if (cb_count_Ljava_lang_Integer_ == null)
                    cb_count_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Count_Ljava_lang_Integer_);
                return cb_count_Ljava_lang_Integer_;
            }

            /// <summary>
            /// Delegate caches for the two with overloads of Search, each null until its handler is
            /// first requested.
            /// </summary>
            static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
        }
    }
}
