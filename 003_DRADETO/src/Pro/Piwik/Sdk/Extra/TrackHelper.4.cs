/*
 * Wraps the Java builders nested in the tracking library's TrackHelper so managed code can drive
 * them through JNI, and so Java can call back into managed overrides. Going out, each builder
 * method turns its arguments into JNI handles and invokes the Java method through the class's
 * cached JniPeerMembers, keyed by a "name.signature" string. It then wraps the returned Java
 * object, so calls chain until Build yields a TrackMe or With hands the event to an application or
 * tracker. Coming back in, each overridable method pairs a lazily cached delegate factory with a
 * static native callback that rewraps the raw handles and dispatches to the managed virtual
 * method. Argument local references are freed in finally blocks, and GC.KeepAlive holds argument
 * wrappers until each Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra {
    public partial class TrackHelper : global::Java.Lang.Object {


        public partial class CartUpdate : global::Java.Lang.Object {
            /// <summary>
            /// Binds this managed type to its Java class by JNI name. All instance calls below
            /// resolve and cache their Java method IDs through this object, so the class string
            /// must match the Java class exactly or every lookup fails at run time.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$CartUpdate", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate));

            /// <summary>
            /// The Register attribute ties this member to the Java method "items" with the given
            /// JNI signature. Its third argument names the static handler factory the runtime uses
            /// when Java calls into a managed override.
            /// </summary>
            [Register ("items", "(Lpro/piwik/sdk/extra/EcommerceItems;)Lpro/piwik/sdk/extra/TrackHelper$CartUpdate;", "GetItems_Lpro_piwik_sdk_extra_EcommerceItems_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate Items (global::Pro.Piwik.Sdk.Extra.EcommerceItems? items)
            {
                // The try/finally ensures the argument wrapper is kept alive even if the Java call
                // throws and the exception is rethrown into managed code.
                try {
                    // One stack-allocated slot per Java parameter. This needs the unsafe context
                    // and lives only for this call, which is long enough because JNI reads the
                    // arguments synchronously.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null managed argument becomes IntPtr.Zero, which JNI treats as a Java
                    // null. Otherwise the wrapper's existing handle is passed, without creating a
                    // new reference.
                    __args [0] = new JniArgumentValue ((items == null) ? IntPtr.Zero : ((global::Java.Lang.Object) items).Handle);
                    // The lookup key is the method name and JNI signature joined by a dot. The
                    // first call resolves the method ID and later calls reuse it. Virtual dispatch
                    // means a Java subclass override of items runs if the instance is one.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("items.(Lpro/piwik/sdk/extra/EcommerceItems;)Lpro/piwik/sdk/extra/TrackHelper$CartUpdate;", this, __args);
                    // TransferLocalRef hands the returned local reference to the wrapper, which
                    // takes charge of releasing it. The result is the builder Java returned, which
                    // lets calls such as Items(x).With(tracker) chain.
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    GC.KeepAlive (items);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// The runtime calls this handler factory when Java invokes with(PiwikApplication) on
            /// an instance that has a managed override. The delegate is created once and kept in a
            /// static field, so the native side always has a live target.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
                    cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
                return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            }

            /// <summary>
            /// Java enters here with raw handles: the JNI environment, the receiving Java object
            /// and the PiwikApplication argument. The callback's shape (two pointers, one object
            /// reference, void return) matches the _JniMarshal_PPL_V cast in the factory.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // DoNotTransfer leaves ownership of the incoming reference with the Java caller.
                // The lookup returns the managed peer already tied to this Java object, so a
                // managed subclass instance is found.
                global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                // This is a virtual call, so a managed override of With runs. Calling the base
                // implementation would go back to Java through InvokeVirtualVoidMethod.
                __this.With (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// This is the overload taking a PiwikApplication. Its JNI signature differs from the
            /// Tracker overload only in the parameter type, which is enough for Java to resolve it
            /// as a separate method.
            /// </summary>
            [Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null application is passed to Java as a null reference. What Java then
                    // does with it is decided on the Java side.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    // The with methods return void, so there is no result to wrap, only side
                    // effects on the Java object.
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
                } finally {
                    // Keeps the application wrapper reachable until the Java call has finished
                    // using its handle.
                    GC.KeepAlive (p0);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Cached factory for the Tracker overload's callback. Its lazy null check creates the
            /// delegate at most once per stored value.
            /// </summary>
            static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Mirrors the PiwikApplication callback but rewraps the argument as a Tracker before
            /// dispatching to the matching With overload.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// The Tracker overload of with. Overload resolution in C# picks it or the
            /// PiwikApplication version by the static type of the argument, and each maps to its
            /// own JNI signature key.
            /// </summary>
            [Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    // The void-method invoker is used here because the signature's return type is
                    // V.
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

        }

        /// <summary>
        /// DoNotGenerateAcw tells the build not to emit a Java callable wrapper for this class,
        /// because the named Java class already exists and this type only binds to it.
        /// </summary>
        [Register ("pro/piwik/sdk/extra/TrackHelper$ContentImpression", DoNotGenerateAcw=true)]
        public class ContentImpression : global::Java.Lang.Object {
            /// <summary>
            /// Exposes the JNI class handle held by this class's peer members. "new" hides the base
            /// class's class_ref, so code in this type gets the handle for this Java class rather
            /// than the base one.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            /// <summary>
            /// Peer members for ContentImpression. Every method ID used by the builder methods
            /// below is cached here under its "name.signature" key.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$ContentImpression", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression));
            
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            
            /// <summary>
            /// Handle for this exact Java class. The base type compares it against the instance's
            /// real class to tell instances of this type from subclasses.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            /// <summary>
            /// The managed type matching ThresholdClass. It is read together with it when the
            /// runtime checks whether an instance is exactly this type or a subclass.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// There is no public constructor, so instances come only from wrapping existing Java
            /// objects. GetObject uses this constructor, and the transfer value says whether the
            /// wrapper now owns javaReference.
            /// </summary>
            protected ContentImpression (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Cache for the delegate the runtime hands to Java for getApplicationName. It stays
            /// null until the handler factory first runs.
            /// </summary>
            static Delegate cb_getApplicationName;
#pragma warning disable 0169
            /// <summary>
            /// Creates the callback delegate on first request and returns the cached one
            /// afterwards, so the object passed to native code is never collected while registered.
            /// </summary>
            static Delegate GetGetApplicationNameHandler ()
            {
                if (cb_getApplicationName == null)
                    cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
                return cb_getApplicationName;
            }

            /// <summary>
            /// Java calls this when getApplicationName is invoked on a Java object whose managed
            /// peer overrides ApplicationName. The managed string is converted back to a new Java
            /// string that is returned to the caller.
            /// </summary>
            static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // JNIEnv.NewString allocates a new Java string as a local reference. Returning it
                // gives the Java caller the value; a null managed string becomes a null reference.
                return JNIEnv.NewString (__this.ApplicationName);
            }
#pragma warning restore 0169

            /// <summary>
            /// A read-only property backed by the Java getter. Each read crosses into Java and
            /// builds a fresh .NET string, so callers that read it in a loop pay that cost every
            /// time.
            /// </summary>
            public virtual unsafe string? ApplicationName {
                [Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
                get {
                    // null stands for "no arguments", matching the empty parameter list in the
                    // "()Ljava/lang/String;" signature.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null);
                    // GetString copies the Java string into a .NET string and, because of
                    // TransferLocalRef, releases the local reference. A null Java result yields
                    // null.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Delegate cache for the build callback, filled on first use by GetBuildHandler.
            /// </summary>
            static Delegate cb_build;
#pragma warning disable 0169
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Runs the managed Build and returns its TrackMe to Java. ToLocalJniHandle yields a
            /// local reference Java can use, or a null handle when Build returns null.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }
#pragma warning restore 0169

            /// <summary>
            /// Finishes the builder and returns the TrackMe the Java side produces. A null Java
            /// result surfaces as null, which the nullable return type allows for.
            /// </summary>
            [Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
            {
                // The key is held in a constant here, but it is the same "name.signature" form as
                // the inline strings elsewhere.
                const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The wrapper takes the returned local reference, so no separate DeleteLocalRef is
                // needed for it.
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for the piece callback. Each overridable builder step has its own
            /// cache field, handler factory and native callback.
            /// </summary>
            static Delegate cb_piece_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetPiece_Ljava_lang_String_Handler ()
            {
                if (cb_piece_Ljava_lang_String_ == null)
                    cb_piece_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Piece_Ljava_lang_String_);
                return cb_piece_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the incoming Java string without taking ownership, since the reference
            /// belongs to Java's call frame. It then dispatches to the possibly overridden managed
            /// Piece and returns its builder as a new local reference.
            /// </summary>
            static IntPtr n_Piece_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentPiece)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? contentPiece = JNIEnv.GetString (native_contentPiece, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Piece (contentPiece));
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the content piece and returns the builder so steps chain, for example
            /// Piece(p).Target(t).Url(u), ending in Build or With.
            /// </summary>
            [Register ("piece", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", "GetPiece_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression Piece (string? contentPiece)
            {
                // Creates a Java copy of the argument as a local reference this method owns. A
                // null string produces a null reference rather than an empty Java string.
                IntPtr native_contentPiece = JNIEnv.NewString (contentPiece);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_contentPiece);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("piece.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the argument's local reference on every path, including when the Java
                    // call throws. Repeated chained calls would otherwise pile up references in
                    // the current JNI frame.
                    JNIEnv.DeleteLocalRef (native_contentPiece);
                }
            }

            /// <summary>
            /// Delegate cache for the target callback.
            /// </summary>
            static Delegate cb_target_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetTarget_Ljava_lang_String_Handler ()
            {
                if (cb_target_Ljava_lang_String_ == null)
                    cb_target_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Target_Ljava_lang_String_);
                return cb_target_Ljava_lang_String_;
            }

            /// <summary>
            /// Same flow as the piece callback: rewrap the receiver, copy the string argument
            /// without ownership, call the managed Target and hand the result back as a local
            /// reference.
            /// </summary>
            static IntPtr n_Target_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentTarget)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? contentTarget = JNIEnv.GetString (native_contentTarget, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Target (contentTarget));
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the content target. The string marshalling mirrors Piece: a local reference is
            /// allocated for the argument, then freed in finally once Java has returned.
            /// </summary>
            [Register ("target", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", "GetTarget_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression Target (string? contentTarget)
            {
                IntPtr native_contentTarget = JNIEnv.NewString (contentTarget);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_contentTarget);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("target.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_contentTarget);
                }
            }

            /// <summary>
            /// Delegate cache for the url callback. Only this impression builder declares a url
            /// step among the classes here.
            /// </summary>
            static Delegate cb_url_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetUrl_Ljava_lang_String_Handler ()
            {
                if (cb_url_Ljava_lang_String_ == null)
                    cb_url_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Url_Ljava_lang_String_);
                return cb_url_Ljava_lang_String_;
            }

            /// <summary>
            /// Lets a managed override of Url answer a Java-side url call, with the same ownership
            /// rules as the other string callbacks.
            /// </summary>
            static IntPtr n_Url_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentUrl)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? contentUrl = JNIEnv.GetString (native_contentUrl, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Url (contentUrl));
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the content URL and returns the builder for chaining. The JNI signature says
            /// the Java method returns the ContentImpression type itself.
            /// </summary>
            [Register ("url", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", "GetUrl_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression Url (string? contentUrl)
            {
                IntPtr native_contentUrl = JNIEnv.NewString (contentUrl);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_contentUrl);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("url.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_contentUrl);
                }
            }

            /// <summary>
            /// Delegate cache for the with(PiwikApplication) callback of this builder. It is
            /// separate from CartUpdate's field of the same name because static fields belong to
            /// their declaring class.
            /// </summary>
            static Delegate cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning disable 0169
            static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
                    cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
                return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            }

            /// <summary>
            /// Rewraps both handles without ownership and calls the managed With, so an override
            /// decides how the built impression is sent through the application.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Hands the configured impression to the given application. The call returns void, so
            /// the builder is not chained past this point by the return value.
            /// </summary>
            [Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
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

            /// <summary>
            /// Delegate cache for the with(Tracker) callback.
            /// </summary>
            static Delegate cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning disable 0169
            static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Java-to-managed bridge for with(Tracker). It resolves the receiver and tracker
            /// peers, then dispatches virtually.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Hands the configured impression to a Tracker instead of an application. GC.KeepAlive
            /// below holds the tracker wrapper until Java is done with its handle.
            /// </summary>
            [Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

        }

        /// <summary>
        /// Binding for the interaction builder. It follows the same pattern as ContentImpression
        /// but has its own peer members, so its method IDs are cached separately.
        /// </summary>
        [Register ("pro/piwik/sdk/extra/TrackHelper$ContentInteraction", DoNotGenerateAcw=true)]
        public class ContentInteraction : global::Java.Lang.Object {
            /// <summary>
            /// JNI class handle of ContentInteraction, read through this class's own peer members.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            /// <summary>
            /// Peer members keyed to ContentInteraction. Its method keys name ContentInteraction as
            /// the return type, so they never collide with the impression builder's.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$ContentInteraction", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction));
            
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wrapping constructor used when Java returns a ContentInteraction. The transfer
            /// argument decides whether the new wrapper owns the reference.
            /// </summary>
            protected ContentInteraction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            static Delegate cb_getApplicationName;
#pragma warning disable 0169
            static Delegate GetGetApplicationNameHandler ()
            {
                if (cb_getApplicationName == null)
                    cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
                return cb_getApplicationName;
            }

            /// <summary>
            /// Returns the managed ApplicationName to Java as a newly allocated Java string.
            /// </summary>
            static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.ApplicationName);
            }
#pragma warning restore 0169

            /// <summary>
            /// Reads the Java getter on each access and copies the result into a new .NET string; a
            /// null Java value gives null.
            /// </summary>
            public virtual unsafe string? ApplicationName {
                [Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
                get {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate cb_build;
#pragma warning disable 0169
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Returns the result of the managed Build to Java as a local handle, or a null handle
            /// when there is no TrackMe.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }
#pragma warning restore 0169

            /// <summary>
            /// Produces the TrackMe for this interaction. The wrapper takes the returned local
            /// reference.
            /// </summary>
            [Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
            {
                const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for this builder's piece callback.
            /// </summary>
            static Delegate cb_piece_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetPiece_Ljava_lang_String_Handler ()
            {
                if (cb_piece_Ljava_lang_String_ == null)
                    cb_piece_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Piece_Ljava_lang_String_);
                return cb_piece_Ljava_lang_String_;
            }

            /// <summary>
            /// Copies the Java string without taking ownership and returns the managed Piece result
            /// to Java as a local reference.
            /// </summary>
            static IntPtr n_Piece_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentPiece)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? contentPiece = JNIEnv.GetString (native_contentPiece, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Piece (contentPiece));
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the interaction's content piece and returns the builder, mirroring
            /// ContentImpression.Piece but keyed to this class's signature.
            /// </summary>
            [Register ("piece", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", "GetPiece_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction Piece (string? contentPiece)
            {
                IntPtr native_contentPiece = JNIEnv.NewString (contentPiece);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_contentPiece);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("piece.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Releases the argument's local reference whether or not the Java call
                    // succeeded.
                    JNIEnv.DeleteLocalRef (native_contentPiece);
                }
            }

            static Delegate cb_target_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetTarget_Ljava_lang_String_Handler ()
            {
                if (cb_target_Ljava_lang_String_ == null)
                    cb_target_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Target_Ljava_lang_String_);
                return cb_target_Ljava_lang_String_;
            }

            /// <summary>
            /// Bridges a Java target call into a managed override with the usual rewrap, convert
            /// and dispatch steps.
            /// </summary>
            static IntPtr n_Target_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentTarget)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? contentTarget = JNIEnv.GetString (native_contentTarget, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Target (contentTarget));
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the content target. The argument reference is owned here and freed in finally.
            /// </summary>
            [Register ("target", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", "GetTarget_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction Target (string? contentTarget)
            {
                IntPtr native_contentTarget = JNIEnv.NewString (contentTarget);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_contentTarget);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("target.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_contentTarget);
                }
            }

            /// <summary>
            /// Delegate cache for this builder's with(PiwikApplication) callback.
            /// </summary>
            static Delegate cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning disable 0169
            static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
                    cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
                return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
            }

            /// <summary>
            /// Rewraps the receiver and application without ownership, then calls the managed With
            /// virtually.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sends the interaction through an application. A null argument reaches Java as a null
            /// reference.
            /// </summary>
            [Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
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

            /// <summary>
            /// Delegate cache for this builder's with(Tracker) callback.
            /// </summary>
            static Delegate cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning disable 0169
            static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
            {
                if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
                    cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
                return cb_with_Lpro_piwik_sdk_Tracker_;
            }

            /// <summary>
            /// Java-side with(Tracker) calls on a managed subclass land here and are forwarded to
            /// the managed override.
            /// </summary>
            static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.With (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Sends the interaction to a Tracker. The wrapper is kept alive until the void Java
            /// call returns.
            /// </summary>
            [Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
            public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
                } finally {
                    GC.KeepAlive (p0);
                }
            }

        }

        [Register ("pro/piwik/sdk/extra/TrackHelper$EcommerceAddToCart", DoNotGenerateAcw=true)]
        public partial class EcommerceAddToCart : global::Java.Lang.Object
        {
            /// <summary>
            /// JNI class handle for EcommerceAddToCart, taken from the peer members this partial
            /// class resolves by name.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// An expression-bodied override that points base lookups at this class's peer members,
            /// the same as the block-bodied versions above.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Static delegate caches for this builder's overridable Java methods. Each is filled
            /// lazily by its handler factory and then kept so native code always has a live target.
            /// </summary>
            static Delegate cb_getApplicationName;

            static Delegate cb_build;

            static Delegate cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;

            static Delegate cb_with_Lpro_piwik_sdk_Tracker_;
        }
    }
}
