/*
 * Exposes the Java tracker class and its two callback interfaces to managed code over JNI. Every
 * managed member forwards to a Java method through the shared static _members table. Each call
 * names its target with a "name.signature" string, converts arguments and results between managed
 * values and JNI references, and frees local references and keeps managed arguments alive until
 * the call returns. For each overridable member there is a lazily built static delegate and an n_
 * entry point that Java invokes when a managed subclass overrides that member. The nested invoker
 * classes handle the reverse case: callback objects built on the Java side, so audience queries
 * can report to either kind of listener.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Pro.Piwik.Sdk.Dispatcher;
namespace Pro.Piwik.Sdk
{
    /// <summary>
    /// A Tracker object makes it possible to interact with a specific Piwik website.<br/> 
    /// Configure your PiwikTracker with a <see cref="TrackerConfig"/>.
    /// </summary>
    [global::Android.Runtime.Register("pro/piwik/sdk/Tracker", DoNotGenerateAcw = true)]
    public class Tracker : Java.Lang.Object
    {
        /// <summary>
        /// The Register name ties this protected constant to the Java static field of the same
        /// upper-case name. Callers compile the managed string in directly, so the Java field is
        /// never re-read at run time, and the two values only agree as long as this literal matches
        /// Java's.
        /// </summary>
        [Android.Runtime.Register("PREF_KEY_ANONYMIZATION_STATE")]
        protected const string PrefKeyAnonymizationState = "tracker.anonymization";
        [Android.Runtime.Register("PREF_KEY_DISPATCHER_MODE")]
        protected const string PrefKeyDispatcherMode = "tracker.dispatcher.mode";
        [Android.Runtime.Register("PREF_KEY_OFFLINE_CACHE_AGE")]
        protected const string PrefKeyOfflineCacheAge = "tracker.cache.age";
        [Android.Runtime.Register("PREF_KEY_OFFLINE_CACHE_SIZE")]
        protected const string PrefKeyOfflineCacheSize = "tracker.cache.size";
        /// <summary>
        /// Like the other PrefKey constants, this is a plain string usable with the
        /// ISharedPreferences returned by Preferences. Changing the literal here changes only the
        /// managed copy, not what the Java side uses.
        /// </summary>
        [Android.Runtime.Register("PREF_KEY_TRACKER_FIRSTVISIT")]
        protected const string PrefKeyTrackerFirstvisit = "tracker.firstvisit";
        [Android.Runtime.Register("PREF_KEY_TRACKER_LAST_ECOMMERCE_ORDER_TIME")]
        protected const string PrefKeyTrackerLastEcommerceOrderTime = "tracker.lastEcommerceOrderTime";
        [Android.Runtime.Register("PREF_KEY_TRACKER_OPTOUT")]
        protected const string PrefKeyTrackerOptout = "tracker.optout";
        [Android.Runtime.Register("PREF_KEY_TRACKER_PREFIXING")]
        protected const string PrefKeyTrackerPrefixing = "tracker.prefixing";
        [Android.Runtime.Register("PREF_KEY_TRACKER_PREVIOUSVISIT")]
        protected const string PrefKeyTrackerPreviousvisit = "tracker.previousvisit";
        [Android.Runtime.Register("PREF_KEY_TRACKER_SESSION_START_TIME")]
        protected const string PrefKeyTrackerSessionStartTime = "tracker.sessionstarttime";
        [Android.Runtime.Register("PREF_KEY_TRACKER_USERID")]
        protected const string PrefKeyTrackerUserid = "tracker.userid";
        [Android.Runtime.Register("PREF_KEY_TRACKER_USER_MAIL")]
        protected const string PrefKeyTrackerUserMail = "tracker.email";
        [Android.Runtime.Register("PREF_KEY_TRACKER_VISITCOUNT")]
        protected const string PrefKeyTrackerVisitcount = "tracker.visitcount";
        [Android.Runtime.Register("PREF_KEY_TRACKER_VISITORID")]
        protected const string PrefKeyTrackerVisitorid = "tracker.visitorid";
        [Android.Runtime.Register("PREF_KEY_TRAFFIC_SOURCE_NAME")]
        protected const string PrefKeyTrafficSourceName = "tracker.traffic.source";
        [Android.Runtime.Register("PREF_KEY_TRAFFIC_SOURCE_VERSION")]
        protected const string PrefKeyTrafficSourceVersion = "tracker.traffic.version";

        /// <summary>
        /// Reads and writes the Java instance field mIncludeDefaultCustomVars directly; the ".Z"
        /// suffix gives the field's JNI boolean type. It therefore goes around the
        /// getIncludeDefaultCustomVars and setIncludeDefaultCustomVars methods, and is only visible
        /// to subclasses because it is protected.
        /// </summary>
        [Android.Runtime.Register("mIncludeDefaultCustomVars")]
        protected bool MIncludeDefaultCustomVars
        {
            // The field id is resolved by name and type on first access and then reused by the
            // peer members table. A field absent from the Java class makes this access throw, not
            // class loading.
            get { return _members.InstanceFields.GetBooleanValue("mIncludeDefaultCustomVars.Z", this); }
            set { _members.InstanceFields.SetValue("mIncludeDefaultCustomVars.Z", this, value); }
        }

        /// <summary>
        /// Wraps a Java object that implements Tracker$OnCheckAudienceMembership but has no managed
        /// peer, so managed code can call its onChecked and onError. The interface's Register
        /// attribute names this type as its invoker, which is how GetObject picks it when it meets
        /// such an object.
        /// </summary>
        [global::Android.Runtime.Register("pro/piwik/sdk/Tracker$OnCheckAudienceMembership", DoNotGenerateAcw = true)]
        internal class IOnCheckAudienceMembershipInvoker : global::Java.Lang.Object, IOnCheckAudienceMembership
        {
            /// <summary>
            /// Peer members for the interface type itself. java_class_ref comes from here and
            /// serves only the instance check in Validate, while method ids are resolved against
            /// class_ref, the concrete class of the wrapped object.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("pro/piwik/sdk/Tracker$OnCheckAudienceMembership", typeof(IOnCheckAudienceMembershipInvoker));

            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Reports the wrapped object's own class as the threshold, paired with the interface's
            /// managed type below, so the base object treats this wrapper as bound to that concrete
            /// Java class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the runtime class of the wrapped object, set in the constructor
            /// and released in Dispose. It must be global because it outlives the constructor's JNI
            /// frame and is reused for every later GetMethodID lookup.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed object for a handle, reusing a registered peer or creating this
            /// invoker. The transfer value decides whether the caller's reference becomes owned by
            /// the returned wrapper.
            /// </summary>
            public static IOnCheckAudienceMembership GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnCheckAudienceMembership>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base-constructor argument list, before the base constructor takes
            /// the handle. A handle to an object that does not implement the interface is therefore
            /// refused with InvalidCastException before any peer is set up for it.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'pro.piwik.sdk.Tracker.OnCheckAudienceMembership'.");
                return handle;
            }

            /// <summary>
            /// Deletes the class reference once and then zeroes it, so a repeated Dispose skips the
            /// delete instead of freeing the same global reference twice. base.Dispose runs last to
            /// release the object handle itself.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// The class lookup uses Handle, which the base constructor has just set from the
            /// validated handle. The temporary local reference is dropped as soon as it has been
            /// promoted to a global one, so constructing many invokers does not accumulate local
            /// references.
            /// </summary>
            public IOnCheckAudienceMembershipInvoker(IntPtr handle, JniHandleOwnership transfer)
                : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Cache for the delegate that carries onChecked from Java into managed code. It starts
            /// null, is built on the first handler request, and is then returned unchanged for
            /// every later request.
            /// </summary>
            static Delegate cb_onChecked_Z;
#pragma warning disable 0169
            /// <summary>
            /// Named by the connector string in the interface's Register attribute, and found by
            /// that name when the runtime binds native methods. Nothing in C# calls it directly.
            /// </summary>
            static Delegate GetOnChecked_ZHandler()
            {
                if (cb_onChecked_Z == null)
                    cb_onChecked_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_OnChecked_Z);
                return cb_onChecked_Z;
            }

            /// <summary>
            /// Java calls this with its environment and the target object. DoNotTransfer leaves the
            /// incoming reference owned by the Java caller, and the boolean arrives as a plain
            /// value, so it is forwarded to the managed implementation unchanged.
            /// </summary>
            static void n_OnChecked_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::Java.Lang.Object.GetObject<IOnCheckAudienceMembership>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnChecked(p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method id for onChecked. Zero means not yet resolved; the first OnChecked call looks
            /// it up against class_ref and every later call reuses it.
            /// </summary>
            IntPtr id_onChecked_Z;
            /// <summary>
            /// Calls onChecked on the wrapped Java object with a one-element argument block on the
            /// stack. stackalloc memory lives until this method returns, which covers the call
            /// because the JNI invocation completes before returning.
            /// </summary>
            public unsafe void OnChecked(bool p0)
            {
                if (id_onChecked_Z == IntPtr.Zero)
                    id_onChecked_Z = JNIEnv.GetMethodID(class_ref, "onChecked", "(Z)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(Handle, id_onChecked_Z, __args);
            }

            /// <summary>
            /// Delegate cache for onError, built once on request and shared by every invoker of
            /// this type, because the field is static.
            /// </summary>
            static Delegate cb_onError_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetOnError_Ljava_lang_String_Handler()
            {
                if (cb_onError_Ljava_lang_String_ == null)
                    cb_onError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnError_Ljava_lang_String_);
                return cb_onError_Ljava_lang_String_;
            }

            /// <summary>
            /// Resolves the target without taking its reference and copies the Java message into a
            /// managed string. A null Java string becomes a null managed string, which is passed to
            /// OnError as is.
            /// </summary>
            static void n_OnError_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                IOnCheckAudienceMembership __this = global::Java.Lang.Object.GetObject<IOnCheckAudienceMembership>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnError(p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Lazily resolved id of onError(String). Because it is per instance, each invoker
            /// resolves it against its own class_ref on its first error call.
            /// </summary>
            IntPtr id_onError_Ljava_lang_String_;
            /// <summary>
            /// Creates a local Java string from the message, passes it as the only argument, and
            /// deletes that local reference once the Java method has returned.
            /// </summary>
            public unsafe void OnError(string p0)
            {
                if (id_onError_Ljava_lang_String_ == IntPtr.Zero)
                    id_onError_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onError", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                JNIEnv.CallVoidMethod(Handle, id_onError_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Same wrapper shape as the membership invoker, but for Java objects implementing
        /// Tracker$OnGetProfileAttributes. It adds the map-carrying onAttributesReceived alongside
        /// onError.
        /// </summary>
        [global::Android.Runtime.Register("pro/piwik/sdk/Tracker$OnGetProfileAttributes", DoNotGenerateAcw = true)]
        internal class IOnGetProfileAttributesInvoker : global::Java.Lang.Object, IOnGetProfileAttributes
        {
            /// <summary>
            /// Peer members bound to the profile-attributes interface. They are used only to check
            /// incoming handles and to report the managed type through ThresholdType.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("pro/piwik/sdk/Tracker$OnGetProfileAttributes", typeof(IOnGetProfileAttributesInvoker));

            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Per-instance global class reference. Each invoker of this type holds its own, even
            /// when several wrap objects of the same Java class, and each frees its own in Dispose.
            /// </summary>
            IntPtr class_ref;

            public static IOnGetProfileAttributes GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnGetProfileAttributes>(handle, transfer);
            }

            /// <summary>
            /// Checks the handle against the interface class before the base constructor runs. The
            /// exception message carries both the actual Java class name and the expected
            /// interface, so a mismatched object can be told apart from a null-handle failure.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'pro.piwik.sdk.Tracker.OnGetProfileAttributes'.");
                return handle;
            }

            /// <summary>
            /// Release order matters: the class reference is freed and zeroed first, then the base
            /// releases the object handle. A second call finds class_ref at zero and skips the
            /// delete.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Promotes the object's class to a global reference and deletes the temporary local
            /// one straight away, as the membership invoker's constructor does.
            /// </summary>
            public IOnGetProfileAttributesInvoker(IntPtr handle, JniHandleOwnership transfer)
                : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Delegate cache for onAttributesReceived. It is filled on the first request from the
            /// runtime and reused afterwards.
            /// </summary>
            static Delegate cb_onAttributesReceived_Ljava_util_Map_;
#pragma warning disable 0169
            static Delegate GetOnAttributesReceived_Ljava_util_Map_Handler()
            {
                if (cb_onAttributesReceived_Ljava_util_Map_ == null)
                    cb_onAttributesReceived_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnAttributesReceived_Ljava_util_Map_);
                return cb_onAttributesReceived_Ljava_util_Map_;
            }

            /// <summary>
            /// Wraps the incoming java.util.Map as a string-to-string dictionary without taking its
            /// reference, then hands it to the managed implementation. The Java caller keeps
            /// ownership of the map reference for the duration of the call.
            /// </summary>
            static void n_OnAttributesReceived_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                IOnGetProfileAttributes __this = global::Java.Lang.Object.GetObject<IOnGetProfileAttributes>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnAttributesReceived(p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method id for onAttributesReceived(Map), resolved on first use against the wrapped
            /// object's class and cached per instance.
            /// </summary>
            IntPtr id_onAttributesReceived_Ljava_util_Map_;
            /// <summary>
            /// Turns the dictionary into a local java.util.Map reference for the call and deletes
            /// that reference afterwards. A null dictionary gives a null reference, so Java
            /// receives a null map.
            /// </summary>
            public unsafe void OnAttributesReceived(IDictionary<string, string> p0)
            {
                if (id_onAttributesReceived_Ljava_util_Map_ == IntPtr.Zero)
                    id_onAttributesReceived_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "onAttributesReceived", "(Ljava/util/Map;)V");
                IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(p0);
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                JNIEnv.CallVoidMethod(Handle, id_onAttributesReceived_Ljava_util_Map_, __args);
                JNIEnv.DeleteLocalRef(native_p0);
            }

            /// <summary>
            /// Static delegate cache for this interface's onError; it is separate from the
            /// membership invoker's cache of the same name because each nested class has its own
            /// static fields.
            /// </summary>
            static Delegate cb_onError_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetOnError_Ljava_lang_String_Handler()
            {
                if (cb_onError_Ljava_lang_String_ == null)
                    cb_onError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnError_Ljava_lang_String_);
                return cb_onError_Ljava_lang_String_;
            }

            /// <summary>
            /// Copies the Java message into a managed string without taking ownership, then passes
            /// it, possibly null, to OnError.
            /// </summary>
            static void n_OnError_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                IOnGetProfileAttributes __this = global::Java.Lang.Object.GetObject<IOnGetProfileAttributes>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnError(p0);
            }
#pragma warning restore 0169

            IntPtr id_onError_Ljava_lang_String_;
            /// <summary>
            /// Same call sequence as the membership invoker's OnError: create the Java string,
            /// call, delete the local reference. The method id is resolved against this invoker's
            /// own class_ref.
            /// </summary>
            public unsafe void OnError(string p0)
            {
                if (id_onError_Ljava_lang_String_ == IntPtr.Zero)
                    id_onError_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onError", "(Ljava/lang/String;)V");
                IntPtr native_p0 = JNIEnv.NewString(p0);
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                JNIEnv.CallVoidMethod(Handle, id_onError_Ljava_lang_String_, __args);
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Managed view of Tracker$OnCheckAudienceMembership; the third Register argument names the
        /// invoker used for Java-side implementations. A managed implementation must derive from
        /// Java.Lang.Object, because CheckAudienceMembership casts the callback to that type to
        /// read its handle and would throw InvalidCastException otherwise.
        /// </summary>
        [Android.Runtime.Register("pro/piwik/sdk/Tracker$OnCheckAudienceMembership", "", "Pro.Piwik.Sdk.Tracker/IOnCheckAudienceMembershipInvoker")]
        public interface IOnCheckAudienceMembership : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// The connector string names the handler method, its declaring nested type and the
            /// assembly DRADETO.Droid. Renaming any of those three breaks the Java-to-managed
            /// binding of onChecked at run time, not at build time.
            /// </summary>
            [global::Android.Runtime.Register("onChecked", "(Z)V", "GetOnChecked_ZHandler:Pro.Piwik.Sdk.Tracker/IOnCheckAudienceMembershipInvoker, DRADETO.Droid")]
            void OnChecked(bool p0);

            /// <summary>
            /// Receives the message from the Java side; the value can be null because the incoming
            /// Java string is converted without a null check.
            /// </summary>
            [global::Android.Runtime.Register("onError", "(Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Handler:Pro.Piwik.Sdk.Tracker/IOnCheckAudienceMembershipInvoker, DRADETO.Droid")]
            void OnError(string p0);

        }

        /// <summary>
        /// Managed view of Tracker$OnGetProfileAttributes, passed to
        /// AudienceManagerGetProfileAttributes. As with the membership interface, managed
        /// implementations need to be Java.Lang.Object subclasses so a handle can be taken from
        /// them.
        /// </summary>
        [Android.Runtime.Register("pro/piwik/sdk/Tracker$OnGetProfileAttributes", "", "Pro.Piwik.Sdk.Tracker/IOnGetProfileAttributesInvoker")]
        public interface IOnGetProfileAttributes : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
        {


            /// <summary>
            /// Receives the attributes as a string dictionary that wraps the Java map from the
            /// caller. The connector string must keep pointing at the invoker's handler in
            /// DRADETO.Droid for this to be bound.
            /// </summary>
            [global::Android.Runtime.Register("onAttributesReceived", "(Ljava/util/Map;)V", "GetOnAttributesReceived_Ljava_util_Map_Handler:Pro.Piwik.Sdk.Tracker/IOnGetProfileAttributesInvoker, DRADETO.Droid")]
            void OnAttributesReceived(global::System.Collections.Generic.IDictionary<string, string> p0);

            /// <summary>
            /// Same registered name and signature as the membership interface's onError, but the
            /// connector points at this interface's own invoker handler.
            /// </summary>
            [global::Android.Runtime.Register("onError", "(Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Handler:Pro.Piwik.Sdk.Tracker/IOnGetProfileAttributesInvoker, DRADETO.Droid")]
            void OnError(string p0);

        }

        /// <summary>
        /// Binds every instance and static call in Tracker to the Java class pro/piwik/sdk/Tracker.
        /// Each call below passes a "name.signature" id whose JNI method id is resolved on first
        /// use and then reused.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("pro/piwik/sdk/Tracker", typeof(Pro.Piwik.Sdk.Tracker));

        /// <summary>
        /// Hides the inherited class_ref with this class's own JNI class handle, taken from the
        /// peer members; it is internal, so other code in the assembly can reach it.
        /// </summary>
        internal static new nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }
        /// <summary>
        /// Marks Tracker as the boundary between Java-bound and purely managed types; together with
        /// ThresholdType this tells the base object which class the JNI calls in this file belong
        /// to.
        /// </summary>
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java tracker that already exists; transfer decides whether
        /// the new peer takes over the given reference. No Java object is created here.
        /// </summary>
        protected Tracker(nint javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a Java tracker from piwik and trackerConfig; a null for either is sent to Java
        /// as a null reference, and how that is handled is up to the Java constructor.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Lpro/piwik/sdk/Piwik;Lpro/piwik/sdk/TrackerConfig;)V", "")]
        public unsafe Tracker(global::Pro.Piwik.Sdk.Piwik piwik, global::Pro.Piwik.Sdk.TrackerConfig trackerConfig)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when Java built the object first and is now activating its
            // managed peer; running the Java constructor again would create a second Java object,
            // so it returns early.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((piwik == null) ? IntPtr.Zero : ((global::Java.Lang.Object)piwik).Handle);
                __args[1] = new JniArgumentValue((trackerConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object)trackerConfig).Handle);
                // For a plain Tracker this builds the Java object in one step. For a managed
                // subclass it only allocates an instance of the subclass's Java class, returning a
                // local reference either way.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lpro/piwik/sdk/Piwik;Lpro/piwik/sdk/TrackerConfig;)V", GetType(), __args);
                // The peer takes over the local reference and registers itself before the
                // constructor runs. This lets Java code inside the constructor that calls
                // overridden members find this managed instance.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // For a managed subclass this runs the Java constructor on the object allocated
                // above, with the same arguments; for a plain Tracker the object is already
                // constructed.
                _members.InstanceMethods.FinishCreateInstance("(Lpro/piwik/sdk/Piwik;Lpro/piwik/sdk/TrackerConfig;)V", this, __args);
            }
            finally
            {
                // Only raw handles went to Java, so these calls keep the managed wrappers
                // reachable until construction ends; they run even when a step above throws.
                global::System.GC.KeepAlive(piwik);
                global::System.GC.KeepAlive(trackerConfig);
            }
        }

        /// <summary>
        /// Each cb_ field caches the delegate for one Java-to-managed entry point. It starts null
        /// and is filled on the first handler request, so each delegate is built at most once per
        /// process, barring a race on that first request.
        /// </summary>
        static Delegate cb_getAPIUrl;
#pragma warning disable 0169
        /// <summary>
        /// Named in APIUrl's Register attribute as its connector. The runtime asks for it when
        /// binding native methods for a managed subclass that overrides APIUrl.
        /// </summary>
        static Delegate GetGetAPIUrlHandler()
        {
            if (cb_getAPIUrl == null)
                cb_getAPIUrl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetAPIUrl);
            return cb_getAPIUrl;
        }

        /// <summary>
        /// Java reaches this when it calls getAPIUrl on an instance whose managed class overrides
        /// APIUrl. The override's URL goes back as a new local reference; a null result becomes a
        /// null reference.
        /// </summary>
        static IntPtr n_GetAPIUrl(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).APIUrl);
        }
#pragma warning restore 0169

        /// <summary>
        /// InvokeVirtual* calls Java virtually only when the instance's managed type is Tracker
        /// itself. For a managed subclass the call is non-virtual to Tracker's Java method, so an
        /// override that calls base does not loop back into itself. The returned local reference is
        /// owned and freed by the wrapper.
        /// </summary>
        public virtual unsafe global::Java.Net.URL APIUrl
        {
            [global::Android.Runtime.Register("getAPIUrl", "()Ljava/net/URL;", "GetGetAPIUrlHandler")]
            get
            {
                const string __id = "getAPIUrl.()Ljava/net/URL;";
                return global::Java.Lang.Object.GetObject<global::Java.Net.URL>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getApplicationBaseURL;
#pragma warning disable 0169
        static Delegate GetGetApplicationBaseURLHandler()
        {
            if (cb_getApplicationBaseURL == null)
                cb_getApplicationBaseURL = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetApplicationBaseURL);
            return cb_getApplicationBaseURL;
        }

        /// <summary>
        /// Returns the override's string to Java as a newly created Java string. The JVM takes over
        /// that local reference when the native method returns.
        /// </summary>
        static IntPtr n_GetApplicationBaseURL(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ApplicationBaseURL);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected, so only subclasses read it. GetString with TransferLocalRef copies the Java
        /// result into a managed string and frees the local reference in the same step.
        /// </summary>
        protected virtual unsafe string ApplicationBaseURL
        {
            [global::Android.Runtime.Register("getApplicationBaseURL", "()Ljava/lang/String;", "GetGetApplicationBaseURLHandler")]
            get
            {
                const string __id = "getApplicationBaseURL.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getApplicationDomain;
#pragma warning disable 0169
        static Delegate GetGetApplicationDomainHandler()
        {
            if (cb_getApplicationDomain == null)
                cb_getApplicationDomain = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetApplicationDomain);
            return cb_getApplicationDomain;
        }

        /// <summary>
        /// Forwards a subclass's ApplicationDomain to Java as a new Java string when Java calls
        /// getApplicationDomain.
        /// </summary>
        static IntPtr n_GetApplicationDomain(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ApplicationDomain);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read side of the domain setting. The write side is SetApplicationDomain, which returns
        /// the tracker; that return type is why the pair cannot form a single C# property.
        /// </summary>
        protected virtual unsafe string ApplicationDomain
        {
            [global::Android.Runtime.Register("getApplicationDomain", "()Ljava/lang/String;", "GetGetApplicationDomainHandler")]
            get
            {
                const string __id = "getApplicationDomain.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getDefaultTrackMe;
#pragma warning disable 0169
        static Delegate GetGetDefaultTrackMeHandler()
        {
            if (cb_getDefaultTrackMe == null)
                cb_getDefaultTrackMe = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDefaultTrackMe);
            return cb_getDefaultTrackMe;
        }

        /// <summary>
        /// Returns the override's TrackMe to Java as a local reference built from its managed peer.
        /// </summary>
        static IntPtr n_GetDefaultTrackMe(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DefaultTrackMe);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps the TrackMe returned by getDefaultTrackMe. If a managed peer already exists for
        /// that Java object, GetObject returns it instead of creating a new wrapper.
        /// </summary>
        public virtual unsafe global::Pro.Piwik.Sdk.TrackMe DefaultTrackMe
        {
            [global::Android.Runtime.Register("getDefaultTrackMe", "()Lpro/piwik/sdk/TrackMe;", "GetGetDefaultTrackMeHandler")]
            get
            {
                const string __id = "getDefaultTrackMe.()Lpro/piwik/sdk/TrackMe;";
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getDeviceId;
#pragma warning disable 0169
        static Delegate GetGetDeviceIdHandler()
        {
            if (cb_getDeviceId == null)
                cb_getDeviceId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDeviceId);
            return cb_getDeviceId;
        }

        /// <summary>
        /// Hands a subclass's device id to Java as a fresh Java string; null becomes a null
        /// reference.
        /// </summary>
        static IntPtr n_GetDeviceId(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceId);
        }
#pragma warning restore 0169

        static Delegate cb_setDeviceId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetDeviceId_Ljava_lang_String_Handler()
        {
            if (cb_setDeviceId_Ljava_lang_String_ == null)
                cb_setDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetDeviceId_Ljava_lang_String_);
            return cb_setDeviceId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java passes the new id without giving up its reference. A null Java string reaches the
        /// override as null, which is why the local is declared nullable.
        /// </summary>
        static void n_SetDeviceId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_deviceID)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? deviceID = JNIEnv.GetString(native_deviceID, JniHandleOwnership.DoNotTransfer);
            __this.DeviceId = deviceID;
        }
#pragma warning restore 0169

        /// <summary>
        /// Get and set map to getDeviceId and setDeviceId, which become a C# property because the
        /// Java setter returns void. The user, mail and visitor ids instead use Set methods that
        /// return the tracker.
        /// </summary>
        public virtual unsafe string DeviceId
        {
            [global::Android.Runtime.Register("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler")]
            get
            {
                const string __id = "getDeviceId.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setDeviceId", "(Ljava/lang/String;)V", "GetSetDeviceId_Ljava_lang_String_Handler")]
            set
            {
                // The Java string is created before the try, so the finally always has a reference
                // to delete, including when the call throws.
                IntPtr native_deviceID = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_deviceID);
                    const string __id = "setDeviceId.(Ljava/lang/String;)V";
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_deviceID);
                }
            }
        }

        static Delegate cb_getDispatchInterval;
#pragma warning disable 0169
        static Delegate GetGetDispatchIntervalHandler()
        {
            if (cb_getDispatchInterval == null)
                cb_getDispatchInterval = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetDispatchInterval);
            return cb_getDispatchInterval;
        }

        /// <summary>
        /// Java reads a subclass's DispatchInterval through this; the long passes both ways with no
        /// conversion.
        /// </summary>
        static long n_GetDispatchInterval(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DispatchInterval;
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter only, read as a Java long through InvokeVirtualInt64Method. The value is changed
        /// through SetDispatchInterval, because the Java setter returns the tracker and so cannot
        /// back a C# property setter.
        /// </summary>
        public virtual unsafe long DispatchInterval
        {
            [global::Android.Runtime.Register("getDispatchInterval", "()J", "GetGetDispatchIntervalHandler")]
            get
            {
                const string __id = "getDispatchInterval.()J";
                return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
            }
        }

        static Delegate cb_getDispatchMode;
#pragma warning disable 0169
        static Delegate GetGetDispatchModeHandler()
        {
            if (cb_getDispatchMode == null)
                cb_getDispatchMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDispatchMode);
            return cb_getDispatchMode;
        }

        /// <summary>
        /// Hands the override's DispatchMode back to Java as a local reference to its Java object;
        /// null becomes a null reference.
        /// </summary>
        static IntPtr n_GetDispatchMode(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DispatchMode);
        }
#pragma warning restore 0169

        static Delegate cb_setDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_;
#pragma warning disable 0169
        static Delegate GetSetDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_Handler()
        {
            if (cb_setDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_ == null)
                cb_setDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_);
            return cb_setDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_;
        }

        static void n_SetDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_(IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The mode arrives as a Java object and is wrapped without taking its reference,
            // reusing an existing peer when one is registered.
            global::Pro.Piwik.Sdk.Dispatcher.DispatchMode mode = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatchMode>(native_mode, JniHandleOwnership.DoNotTransfer);
            __this.DispatchMode = mode;
        }
#pragma warning restore 0169

        /// <summary>
        /// DispatchMode is a Java object, not a C# enum, so the getter wraps whatever instance Java
        /// returns, and the setter sends the handle of the instance it is given.
        /// </summary>
        public virtual unsafe global::Pro.Piwik.Sdk.Dispatcher.DispatchMode DispatchMode
        {
            [global::Android.Runtime.Register("getDispatchMode", "()Lpro/piwik/sdk/dispatcher/DispatchMode;", "GetGetDispatchModeHandler")]
            get
            {
                const string __id = "getDispatchMode.()Lpro/piwik/sdk/dispatcher/DispatchMode;";
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.DispatchMode>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setDispatchMode", "(Lpro/piwik/sdk/dispatcher/DispatchMode;)V", "GetSetDispatchMode_Lpro_piwik_sdk_dispatcher_DispatchMode_Handler")]
            set
            {
                // Null is sent as a null reference. The finally keeps value alive through the JNI
                // call even if the call throws, so its handle stays valid while Java reads it.
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    const string __id = "setDispatchMode.(Lpro/piwik/sdk/dispatcher/DispatchMode;)V";
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        static Delegate cb_getDispatchTimeout;
#pragma warning disable 0169
        static Delegate GetGetDispatchTimeoutHandler()
        {
            if (cb_getDispatchTimeout == null)
                cb_getDispatchTimeout = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetDispatchTimeout);
            return cb_getDispatchTimeout;
        }

        /// <summary>
        /// Lets Java read a subclass's DispatchTimeout; the int passes straight through.
        /// </summary>
        static int n_GetDispatchTimeout(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DispatchTimeout;
        }
#pragma warning restore 0169

        static Delegate cb_setDispatchTimeout_I;
#pragma warning disable 0169
        static Delegate GetSetDispatchTimeout_IHandler()
        {
            if (cb_setDispatchTimeout_I == null)
                cb_setDispatchTimeout_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetDispatchTimeout_I);
            return cb_setDispatchTimeout_I;
        }

        /// <summary>
        /// Forwards Java's int timeout to the override's setter unchanged.
        /// </summary>
        static void n_SetDispatchTimeout_I(IntPtr jnienv, IntPtr native__this, int timeout)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DispatchTimeout = timeout;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java int on both sides. The setter passes the value to setDispatchTimeout without
        /// checking it, so any limit on the value is whatever the Java method enforces.
        /// </summary>
        public virtual unsafe int DispatchTimeout
        {
            [global::Android.Runtime.Register("getDispatchTimeout", "()I", "GetGetDispatchTimeoutHandler")]
            get
            {
                const string __id = "getDispatchTimeout.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }

            [global::Android.Runtime.Register("setDispatchTimeout", "(I)V", "GetSetDispatchTimeout_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                const string __id = "setDispatchTimeout.(I)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        static Delegate cb_getDryRunTarget;
#pragma warning disable 0169
        static Delegate GetGetDryRunTargetHandler()
        {
            if (cb_getDryRunTarget == null)
                cb_getDryRunTarget = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDryRunTarget);
            return cb_getDryRunTarget;
        }

        /// <summary>
        /// Turns the override's list into a Java list reference for the caller; a null list gives a
        /// null reference.
        /// </summary>
        static IntPtr n_GetDryRunTarget(IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DryRunTarget);
        }
#pragma warning restore 0169

        static Delegate cb_setDryRunTarget_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetSetDryRunTarget_Ljava_util_List_Handler()
        {
            if (cb_setDryRunTarget_Ljava_util_List_ == null)
                cb_setDryRunTarget_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetDryRunTarget_Ljava_util_List_);
            return cb_setDryRunTarget_Ljava_util_List_;
        }

        static void n_SetDryRunTarget_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_dryRunTarget)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java list of Packet objects without taking its reference, giving the
            // override a managed list to work with.
            global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Packet>? dryRunTarget = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.FromJniHandle(native_dryRunTarget, JniHandleOwnership.DoNotTransfer);
            __this.DryRunTarget = dryRunTarget;
        }
#pragma warning restore 0169

        /// <summary>
        /// The getter wraps the returned java.util.List as a managed list of Packet. The setter
        /// accepts any IList of Packet and turns it into a Java list reference before the call.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Packet> DryRunTarget
        {
            [global::Android.Runtime.Register("getDryRunTarget", "()Ljava/util/List;", "GetGetDryRunTargetHandler")]
            get
            {
                const string __id = "getDryRunTarget.()Ljava/util/List;";
                return global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setDryRunTarget", "(Ljava/util/List;)V", "GetSetDryRunTarget_Ljava_util_List_Handler")]
            set
            {
                // ToLocalJniHandle builds the Java list reference from value. The finally deletes
                // that reference and keeps value alive, so neither is lost if the Java call
                // throws.
                IntPtr native_dryRunTarget = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_dryRunTarget);
                    const string __id = "setDryRunTarget.(Ljava/util/List;)V";
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_dryRunTarget);
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Delegate cache for the getIncludeDefaultCustomVars path, built on first request.
        /// </summary>
        static Delegate cb_getIncludeDefaultCustomVars;
#pragma warning disable 0169
        static Delegate GetGetIncludeDefaultCustomVarsHandler()
        {
            if (cb_getIncludeDefaultCustomVars == null)
                cb_getIncludeDefaultCustomVars = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_GetIncludeDefaultCustomVars);
            return cb_getIncludeDefaultCustomVars;
        }

        static bool n_GetIncludeDefaultCustomVars(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IncludeDefaultCustomVars;
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter only; SetIncludeDefaultCustomVars changes it and returns the tracker for
        /// chaining. MIncludeDefaultCustomVars reaches the Java field of a similar name directly
        /// instead of calling this method.
        /// </summary>
        public virtual unsafe bool IncludeDefaultCustomVars
        {
            [global::Android.Runtime.Register("getIncludeDefaultCustomVars", "()Z", "GetGetIncludeDefaultCustomVarsHandler")]
            get
            {
                const string __id = "getIncludeDefaultCustomVars.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }
        }

        static Delegate cb_isAnonymizationOn;
#pragma warning disable 0169
        static Delegate GetIsAnonymizationOnHandler()
        {
            if (cb_isAnonymizationOn == null)
                cb_isAnonymizationOn = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsAnonymizationOn);
            return cb_isAnonymizationOn;
        }

        /// <summary>
        /// Lets Java ask a subclass for IsAnonymizationOn; the managed bool is returned as a
        /// jboolean.
        /// </summary>
        static bool n_IsAnonymizationOn(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAnonymizationOn;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only here; the value is changed by SetAnonymizationState, whose Java name does not
        /// pair with isAnonymizationOn, so no property setter is attached.
        /// </summary>
        public virtual unsafe bool IsAnonymizationOn
        {
            [global::Android.Runtime.Register("isAnonymizationOn", "()Z", "GetIsAnonymizationOnHandler")]
            get
            {
                const string __id = "isAnonymizationOn.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }
        }

        static Delegate cb_getLastEventX;
#pragma warning disable 0169
        static Delegate GetGetLastEventXHandler()
        {
            if (cb_getLastEventX == null)
                cb_getLastEventX = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLastEventX);
            return cb_getLastEventX;
        }

        /// <summary>
        /// Returns the override's LastEventX TrackMe to Java as a local reference.
        /// </summary>
        static IntPtr n_GetLastEventX(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastEventX);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps the TrackMe returned by getLastEventX as a managed peer; a null result from Java
        /// gives null here.
        /// </summary>
        public virtual unsafe global::Pro.Piwik.Sdk.TrackMe LastEventX
        {
            [global::Android.Runtime.Register("getLastEventX", "()Lpro/piwik/sdk/TrackMe;", "GetGetLastEventXHandler")]
            get
            {
                const string __id = "getLastEventX.()Lpro/piwik/sdk/TrackMe;";
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getName;
#pragma warning disable 0169
        static Delegate GetGetNameHandler()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetName);
            return cb_getName;
        }

        /// <summary>
        /// Hands a subclass's Name to Java as a newly created Java string.
        /// </summary>
        static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Name);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only. GetString copies the Java string into a managed one and frees the Java local
        /// reference at the same time.
        /// </summary>
        public virtual unsafe string Name
        {
            [global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get
            {
                const string __id = "getName.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getOfflineCacheAge;
#pragma warning disable 0169
        static Delegate GetGetOfflineCacheAgeHandler()
        {
            if (cb_getOfflineCacheAge == null)
                cb_getOfflineCacheAge = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetOfflineCacheAge);
            return cb_getOfflineCacheAge;
        }

        /// <summary>
        /// Java reads a subclass's OfflineCacheAge through this as a long.
        /// </summary>
        static long n_GetOfflineCacheAge(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OfflineCacheAge;
        }
#pragma warning restore 0169

        static Delegate cb_setOfflineCacheAge_J;
#pragma warning disable 0169
        static Delegate GetSetOfflineCacheAge_JHandler()
        {
            if (cb_setOfflineCacheAge_J == null)
                cb_setOfflineCacheAge_J = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, long>)n_SetOfflineCacheAge_J);
            return cb_setOfflineCacheAge_J;
        }

        /// <summary>
        /// Java sets the override's OfflineCacheAge with a 64-bit value passed through as is.
        /// </summary>
        static void n_SetOfflineCacheAge_J(IntPtr jnienv, IntPtr native__this, long age)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OfflineCacheAge = age;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java long on both sides, so large values pass without truncation. For example,
        /// 5000000000 stays 5000000000, unlike the int-typed DispatchTimeout, where that value
        /// could not even be expressed.
        /// </summary>
        public virtual unsafe long OfflineCacheAge
        {
            [global::Android.Runtime.Register("getOfflineCacheAge", "()J", "GetGetOfflineCacheAgeHandler")]
            get
            {
                const string __id = "getOfflineCacheAge.()J";
                return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
            }

            [global::Android.Runtime.Register("setOfflineCacheAge", "(J)V", "GetSetOfflineCacheAge_JHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                const string __id = "setOfflineCacheAge.(J)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        static Delegate cb_getOfflineCacheSize;
#pragma warning disable 0169
        static Delegate GetGetOfflineCacheSizeHandler()
        {
            if (cb_getOfflineCacheSize == null)
                cb_getOfflineCacheSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetOfflineCacheSize);
            return cb_getOfflineCacheSize;
        }

        /// <summary>
        /// Returns a subclass's OfflineCacheSize to Java as a long.
        /// </summary>
        static long n_GetOfflineCacheSize(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OfflineCacheSize;
        }
#pragma warning restore 0169

        static Delegate cb_setOfflineCacheSize_J;
#pragma warning disable 0169
        static Delegate GetSetOfflineCacheSize_JHandler()
        {
            if (cb_setOfflineCacheSize_J == null)
                cb_setOfflineCacheSize_J = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, long>)n_SetOfflineCacheSize_J);
            return cb_setOfflineCacheSize_J;
        }

        /// <summary>
        /// Forwards Java's size argument to the override's setter unchanged.
        /// </summary>
        static void n_SetOfflineCacheSize_J(IntPtr jnienv, IntPtr native__this, long size)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OfflineCacheSize = size;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same long get and set pairing as OfflineCacheAge. Values are sent to setOfflineCacheSize
        /// without a range check here.
        /// </summary>
        public virtual unsafe long OfflineCacheSize
        {
            [global::Android.Runtime.Register("getOfflineCacheSize", "()J", "GetGetOfflineCacheSizeHandler")]
            get
            {
                const string __id = "getOfflineCacheSize.()J";
                return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
            }

            [global::Android.Runtime.Register("setOfflineCacheSize", "(J)V", "GetSetOfflineCacheSize_JHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                const string __id = "setOfflineCacheSize.(J)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        static Delegate cb_isOptOut;
#pragma warning disable 0169
        static Delegate GetIsOptOutHandler()
        {
            if (cb_isOptOut == null)
                cb_isOptOut = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsOptOut);
            return cb_isOptOut;
        }

        /// <summary>
        /// Lets Java read a subclass's OptOut flag.
        /// </summary>
        static bool n_IsOptOut(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OptOut;
        }
#pragma warning restore 0169

        static Delegate cb_setOptOut_Z;
#pragma warning disable 0169
        static Delegate GetSetOptOut_ZHandler()
        {
            if (cb_setOptOut_Z == null)
                cb_setOptOut_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetOptOut_Z);
            return cb_setOptOut_Z;
        }

        /// <summary>
        /// Forwards Java's boolean to the override's OptOut setter.
        /// </summary>
        static void n_SetOptOut_Z(IntPtr jnienv, IntPtr native__this, bool optOut)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OptOut = optOut;
        }
#pragma warning restore 0169

        /// <summary>
        /// isOptOut and setOptOut form one property because the Java setter returns void. The
        /// boolean crosses JNI as a jboolean in both directions.
        /// </summary>
        public virtual unsafe bool OptOut
        {
            [global::Android.Runtime.Register("isOptOut", "()Z", "GetIsOptOutHandler")]
            get
            {
                const string __id = "isOptOut.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }

            [global::Android.Runtime.Register("setOptOut", "(Z)V", "GetSetOptOut_ZHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                const string __id = "setOptOut.(Z)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        static Delegate cb_getPiwik;
#pragma warning disable 0169
        static Delegate GetGetPiwikHandler()
        {
            if (cb_getPiwik == null)
                cb_getPiwik = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPiwik);
            return cb_getPiwik;
        }

        /// <summary>
        /// Returns a subclass's Piwik object to Java as a local reference.
        /// </summary>
        static IntPtr n_GetPiwik(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Piwik);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps the Piwik object returned by getPiwik. One Java object maps to one registered
        /// managed peer, so repeated reads return the same wrapper while it is alive.
        /// </summary>
        public virtual unsafe global::Pro.Piwik.Sdk.Piwik Piwik
        {
            [global::Android.Runtime.Register("getPiwik", "()Lpro/piwik/sdk/Piwik;", "GetGetPiwikHandler")]
            get
            {
                const string __id = "getPiwik.()Lpro/piwik/sdk/Piwik;";
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Piwik>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getPreferences;
#pragma warning disable 0169
        static Delegate GetGetPreferencesHandler()
        {
            if (cb_getPreferences == null)
                cb_getPreferences = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPreferences);
            return cb_getPreferences;
        }

        /// <summary>
        /// Hands a subclass's preferences object to Java as a local reference.
        /// </summary>
        static IntPtr n_GetPreferences(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Preferences);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps the returned SharedPreferences through the ISharedPreferences interface, so
        /// GetObject picks that interface's invoker when the object has no managed peer.
        /// </summary>
        public virtual unsafe global::Android.Content.ISharedPreferences Preferences
        {
            [global::Android.Runtime.Register("getPreferences", "()Landroid/content/SharedPreferences;", "GetGetPreferencesHandler")]
            get
            {
                const string __id = "getPreferences.()Landroid/content/SharedPreferences;";
                return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_isPrefixing;
#pragma warning disable 0169
        static Delegate GetIsPrefixingHandler()
        {
            if (cb_isPrefixing == null)
                cb_isPrefixing = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsPrefixing);
            return cb_isPrefixing;
        }

        /// <summary>
        /// Lets Java read a subclass's Prefixing flag.
        /// </summary>
        static bool n_IsPrefixing(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Prefixing;
        }
#pragma warning restore 0169

        static Delegate cb_setPrefixing_Z;
#pragma warning disable 0169
        static Delegate GetSetPrefixing_ZHandler()
        {
            if (cb_setPrefixing_Z == null)
                cb_setPrefixing_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetPrefixing_Z);
            return cb_setPrefixing_Z;
        }

        /// <summary>
        /// Forwards Java's boolean to the override's Prefixing setter.
        /// </summary>
        static void n_SetPrefixing_Z(IntPtr jnienv, IntPtr native__this, bool prefixing)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Prefixing = prefixing;
        }
#pragma warning restore 0169

        /// <summary>
        /// isPrefixing and setPrefixing pair into one property because the Java setter returns
        /// void.
        /// </summary>
        public virtual unsafe bool Prefixing
        {
            [global::Android.Runtime.Register("isPrefixing", "()Z", "GetIsPrefixingHandler")]
            get
            {
                const string __id = "isPrefixing.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }

            [global::Android.Runtime.Register("setPrefixing", "(Z)V", "GetSetPrefixing_ZHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                const string __id = "setPrefixing.(Z)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        static Delegate cb_getSessionTimeout;
#pragma warning disable 0169
        static Delegate GetGetSessionTimeoutHandler()
        {
            if (cb_getSessionTimeout == null)
                cb_getSessionTimeout = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetSessionTimeout);
            return cb_getSessionTimeout;
        }

        /// <summary>
        /// Returns a subclass's SessionTimeout to Java as a long.
        /// </summary>
        static long n_GetSessionTimeout(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SessionTimeout;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read as a Java long but set through SetSessionTimeout, which takes an int of
        /// milliseconds. So values read here can exceed what can be written back: the largest
        /// settable value is 2147483647 ms, about 24.8 days.
        /// </summary>
        public virtual unsafe long SessionTimeout
        {
            [global::Android.Runtime.Register("getSessionTimeout", "()J", "GetGetSessionTimeoutHandler")]
            get
            {
                const string __id = "getSessionTimeout.()J";
                return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
            }
        }

        static Delegate cb_getSiteId;
#pragma warning disable 0169
        static Delegate GetGetSiteIdHandler()
        {
            if (cb_getSiteId == null)
                cb_getSiteId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSiteId);
            return cb_getSiteId;
        }

        /// <summary>
        /// Hands a subclass's SiteId to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetSiteId(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SiteId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only here; the site id is not settable through this class.
        /// </summary>
        public virtual unsafe string SiteId
        {
            [global::Android.Runtime.Register("getSiteId", "()Ljava/lang/String;", "GetGetSiteIdHandler")]
            get
            {
                const string __id = "getSiteId.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getTrafficSourceName;
#pragma warning disable 0169
        static Delegate GetGetTrafficSourceNameHandler()
        {
            if (cb_getTrafficSourceName == null)
                cb_getTrafficSourceName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTrafficSourceName);
            return cb_getTrafficSourceName;
        }

        /// <summary>
        /// Returns a subclass's TrafficSourceName to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetTrafficSourceName(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TrafficSourceName);
        }
#pragma warning restore 0169

        static Delegate cb_setTrafficSourceName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTrafficSourceName_Ljava_lang_String_Handler()
        {
            if (cb_setTrafficSourceName_Ljava_lang_String_ == null)
                cb_setTrafficSourceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTrafficSourceName_Ljava_lang_String_);
            return cb_setTrafficSourceName_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts Java's argument without taking it over; null reaches the override as null.
        /// </summary>
        static void n_SetTrafficSourceName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_trafficSourceName)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? trafficSourceName = JNIEnv.GetString(native_trafficSourceName, JniHandleOwnership.DoNotTransfer);
            __this.TrafficSourceName = trafficSourceName;
        }
#pragma warning restore 0169

        /// <summary>
        /// getTrafficSourceName and setTrafficSourceName pair into one property because the Java
        /// setter returns void.
        /// </summary>
        public virtual unsafe string TrafficSourceName
        {
            [global::Android.Runtime.Register("getTrafficSourceName", "()Ljava/lang/String;", "GetGetTrafficSourceNameHandler")]
            get
            {
                const string __id = "getTrafficSourceName.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setTrafficSourceName", "(Ljava/lang/String;)V", "GetSetTrafficSourceName_Ljava_lang_String_Handler")]
            set
            {
                // Created before the try so the finally can always delete it. A null value gives a
                // null reference, which Java receives as a null name.
                IntPtr native_trafficSourceName = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_trafficSourceName);
                    const string __id = "setTrafficSourceName.(Ljava/lang/String;)V";
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_trafficSourceName);
                }
            }
        }

        static Delegate cb_getTrafficSourceVersion;
#pragma warning disable 0169
        static Delegate GetGetTrafficSourceVersionHandler()
        {
            if (cb_getTrafficSourceVersion == null)
                cb_getTrafficSourceVersion = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTrafficSourceVersion);
            return cb_getTrafficSourceVersion;
        }

        /// <summary>
        /// Returns a subclass's TrafficSourceVersion to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetTrafficSourceVersion(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TrafficSourceVersion);
        }
#pragma warning restore 0169

        static Delegate cb_setTrafficSourceVersion_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTrafficSourceVersion_Ljava_lang_String_Handler()
        {
            if (cb_setTrafficSourceVersion_Ljava_lang_String_ == null)
                cb_setTrafficSourceVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTrafficSourceVersion_Ljava_lang_String_);
            return cb_setTrafficSourceVersion_Ljava_lang_String_;
        }

        static void n_SetTrafficSourceVersion_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_trafficSourceVersion)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The version string may be null, matching the nullable local, and is passed to the
            // override as is.
            string? trafficSourceVersion = JNIEnv.GetString(native_trafficSourceVersion, JniHandleOwnership.DoNotTransfer);
            __this.TrafficSourceVersion = trafficSourceVersion;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same void-setter pairing as TrafficSourceName; the two are separate Java calls and are
        /// not set together.
        /// </summary>
        public virtual unsafe string TrafficSourceVersion
        {
            [global::Android.Runtime.Register("getTrafficSourceVersion", "()Ljava/lang/String;", "GetGetTrafficSourceVersionHandler")]
            get
            {
                const string __id = "getTrafficSourceVersion.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setTrafficSourceVersion", "(Ljava/lang/String;)V", "GetSetTrafficSourceVersion_Ljava_lang_String_Handler")]
            set
            {
                // The local Java string is freed in the finally whether or not
                // setTrafficSourceVersion throws.
                IntPtr native_trafficSourceVersion = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_trafficSourceVersion);
                    const string __id = "setTrafficSourceVersion.(Ljava/lang/String;)V";
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_trafficSourceVersion);
                }
            }
        }

        static Delegate cb_getUserId;
#pragma warning disable 0169
        static Delegate GetGetUserIdHandler()
        {
            if (cb_getUserId == null)
                cb_getUserId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUserId);
            return cb_getUserId;
        }

        /// <summary>
        /// Hands a subclass's UserId to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetUserId(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter only; SetUserId changes the id and returns the tracker for chaining.
        /// </summary>
        public virtual unsafe string UserId
        {
            [global::Android.Runtime.Register("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
            get
            {
                const string __id = "getUserId.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getUserMail;
#pragma warning disable 0169
        static Delegate GetGetUserMailHandler()
        {
            if (cb_getUserMail == null)
                cb_getUserMail = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUserMail);
            return cb_getUserMail;
        }

        /// <summary>
        /// Hands a subclass's UserMail to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetUserMail(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).UserMail);
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter only; SetUserMail changes the address and returns the tracker.
        /// </summary>
        public virtual unsafe string UserMail
        {
            [global::Android.Runtime.Register("getUserMail", "()Ljava/lang/String;", "GetGetUserMailHandler")]
            get
            {
                const string __id = "getUserMail.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getVisitorId;
#pragma warning disable 0169
        static Delegate GetGetVisitorIdHandler()
        {
            if (cb_getVisitorId == null)
                cb_getVisitorId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetVisitorId);
            return cb_getVisitorId;
        }

        /// <summary>
        /// Hands a subclass's VisitorId to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetVisitorId(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).VisitorId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter only; SetVisitorId changes it, and MakeRandomVisitorId asks Java for a new random
        /// value to pass to it.
        /// </summary>
        public virtual unsafe string VisitorId
        {
            [global::Android.Runtime.Register("getVisitorId", "()Ljava/lang/String;", "GetGetVisitorIdHandler")]
            get
            {
                const string __id = "getVisitorId.()Ljava/lang/String;";
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_audienceManagerGetProfileAttributes_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_;
#pragma warning disable 0169
        static Delegate GetAudienceManagerGetProfileAttributes_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_Handler()
        {
            if (cb_audienceManagerGetProfileAttributes_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_ == null)
                cb_audienceManagerGetProfileAttributes_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AudienceManagerGetProfileAttributes_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_);
            return cb_audienceManagerGetProfileAttributes_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_;
        }

        /// <summary>
        /// Java invokes this for a managed override. The callback handle is wrapped through the
        /// interface, so a Java-side listener without a managed peer gets an
        /// IOnGetProfileAttributesInvoker.
        /// </summary>
        static void n_AudienceManagerGetProfileAttributes_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Pro.Piwik.Sdk.Tracker.IOnGetProfileAttributes? callback = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker.IOnGetProfileAttributes>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.AudienceManagerGetProfileAttributes(callback);
        }
#pragma warning restore 0169

        /// <summary>
        /// Starts the attribute request and returns without a result; the outcome reaches callback
        /// through OnAttributesReceived or OnError. A callback that is not a Java.Lang.Object fails
        /// the cast with InvalidCastException before any Java call is made.
        /// </summary>
        [global::Android.Runtime.Register("audienceManagerGetProfileAttributes", "(Lpro/piwik/sdk/Tracker$OnGetProfileAttributes;)V", "GetAudienceManagerGetProfileAttributes_Lpro_piwik_sdk_Tracker_OnGetProfileAttributes_Handler")]
        public virtual unsafe void AudienceManagerGetProfileAttributes(global::Pro.Piwik.Sdk.Tracker.IOnGetProfileAttributes? callback)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                const string __id = "audienceManagerGetProfileAttributes.(Lpro/piwik/sdk/Tracker$OnGetProfileAttributes;)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // KeepAlive covers only the time of this JNI call; it keeps the callback's handle
                // valid while Java receives it.
                global::System.GC.KeepAlive(callback);
            }
        }

        static Delegate cb_checkAudienceMembership_Ljava_lang_String_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_;
#pragma warning disable 0169
        static Delegate GetCheckAudienceMembership_Ljava_lang_String_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_Handler()
        {
            if (cb_checkAudienceMembership_Ljava_lang_String_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_ == null)
                cb_checkAudienceMembership_Ljava_lang_String_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_CheckAudienceMembership_Ljava_lang_String_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_);
            return cb_checkAudienceMembership_Ljava_lang_String_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_;
        }

        /// <summary>
        /// Copies the audience id and wraps the callback, taking over neither reference, then
        /// forwards both to the managed override.
        /// </summary>
        static void n_CheckAudienceMembership_Ljava_lang_String_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_(IntPtr jnienv, IntPtr native__this, IntPtr native_audienceId, IntPtr native__callback)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string audienceId = JNIEnv.GetString(native_audienceId, JniHandleOwnership.DoNotTransfer);
            global::Pro.Piwik.Sdk.Tracker.IOnCheckAudienceMembership? callback = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker.IOnCheckAudienceMembership>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.CheckAudienceMembership(audienceId, callback);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends audienceId and callback to checkAudienceMembership and returns at once. The answer
        /// comes back later through OnChecked or OnError on the callback.
        /// </summary>
        [global::Android.Runtime.Register("checkAudienceMembership", "(Ljava/lang/String;Lpro/piwik/sdk/Tracker$OnCheckAudienceMembership;)V", "GetCheckAudienceMembership_Ljava_lang_String_Lpro_piwik_sdk_Tracker_OnCheckAudienceMembership_Handler")]
        public virtual unsafe void CheckAudienceMembership(string audienceId, global::Pro.Piwik.Sdk.Tracker.IOnCheckAudienceMembership? callback)
        {
            // The id string is created before the try so the finally can always delete it. The
            // callback handle is borrowed from its wrapper and is not deleted here.
            IntPtr native_audienceId = JNIEnv.NewString(audienceId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_audienceId);
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                const string __id = "checkAudienceMembership.(Ljava/lang/String;Lpro/piwik/sdk/Tracker$OnCheckAudienceMembership;)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_audienceId);
                global::System.GC.KeepAlive(callback);
            }
        }

        static Delegate cb_dispatch;
#pragma warning disable 0169
        static Delegate GetDispatchHandler()
        {
            if (cb_dispatch == null)
                cb_dispatch = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Dispatch);
            return cb_dispatch;
        }

        /// <summary>
        /// Lets Java run a subclass's Dispatch override, with no arguments and no result.
        /// </summary>
        static void n_Dispatch(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dispatch();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java's dispatch with no arguments; what it sends and when is decided by the Java
        /// tracker and its DispatchMode.
        /// </summary>
        [global::Android.Runtime.Register("dispatch", "()V", "GetDispatchHandler")]
        public virtual unsafe void Dispatch()
        {
            const string __id = "dispatch.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }


        /// <summary>
        /// Static call through StaticMethods, so no tracker instance is needed. It has no handler
        /// because a static Java method cannot be overridden from managed code, and the nullable
        /// return allows Java to return null.
        /// </summary>
        [global::Android.Runtime.Register("makeRandomVisitorId", "()Ljava/lang/String;", "")]
        public static unsafe string? MakeRandomVisitorId()
        {
            const string __id = "makeRandomVisitorId.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod(__id, null).Handle, JniHandleOwnership.TransferLocalRef);

        }

        static Delegate cb_setAnonymizationState_Z;
#pragma warning disable 0169
        static Delegate GetSetAnonymizationState_ZHandler()
        {
            if (cb_setAnonymizationState_Z == null)
                cb_setAnonymizationState_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetAnonymizationState_Z);
            return cb_setAnonymizationState_Z;
        }

        /// <summary>
        /// Forwards Java's boolean to a subclass's SetAnonymizationState override.
        /// </summary>
        static void n_SetAnonymizationState_Z(IntPtr jnienv, IntPtr native__this, bool isAnonymizationOn)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetAnonymizationState(isAnonymizationOn);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the new anonymization state to Java; the current state is read back through
        /// IsAnonymizationOn.
        /// </summary>
        [global::Android.Runtime.Register("setAnonymizationState", "(Z)V", "GetSetAnonymizationState_ZHandler")]
        public virtual unsafe void SetAnonymizationState(bool isAnonymizationOn)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(isAnonymizationOn);
            const string __id = "setAnonymizationState.(Z)V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_setApplicationDomain_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetApplicationDomain_Ljava_lang_String_Handler()
        {
            if (cb_setApplicationDomain_Ljava_lang_String_ == null)
                cb_setApplicationDomain_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetApplicationDomain_Ljava_lang_String_);
            return cb_setApplicationDomain_Ljava_lang_String_;
        }

        /// <summary>
        /// Returns the override's tracker to Java as a local reference, so managed subclasses keep
        /// the chaining result the Java method declares.
        /// </summary>
        static IntPtr n_SetApplicationDomain_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_domain)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? domain = JNIEnv.GetString(native_domain, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetApplicationDomain(domain));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sets the domain and returns the tracker Java gives back, allowing chains such as
        /// tracker.SetApplicationDomain(d).SetUserId(u). A null domain is sent as a null Java
        /// string.
        /// </summary>
        [global::Android.Runtime.Register("setApplicationDomain", "(Ljava/lang/String;)Lpro/piwik/sdk/Tracker;", "GetSetApplicationDomain_Ljava_lang_String_Handler")]
        public virtual unsafe global::Pro.Piwik.Sdk.Tracker SetApplicationDomain(string? domain)
        {
            IntPtr native_domain = JNIEnv.NewString(domain);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_domain);
                const string __id = "setApplicationDomain.(Ljava/lang/String;)Lpro/piwik/sdk/Tracker;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_domain);
            }
        }

        static Delegate cb_setDispatchInterval_J;
#pragma warning disable 0169
        static Delegate GetSetDispatchInterval_JHandler()
        {
            if (cb_setDispatchInterval_J == null)
                cb_setDispatchInterval_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_SetDispatchInterval_J);
            return cb_setDispatchInterval_J;
        }

        /// <summary>
        /// Forwards Java's long interval to the override and returns its tracker as a local
        /// reference.
        /// </summary>
        static IntPtr n_SetDispatchInterval_J(IntPtr jnienv, IntPtr native__this, long dispatchInterval)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetDispatchInterval(dispatchInterval));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the interval as a Java long and wraps the returned tracker; the value is read back
        /// through DispatchInterval.
        /// </summary>
        [global::Android.Runtime.Register("setDispatchInterval", "(J)Lpro/piwik/sdk/Tracker;", "GetSetDispatchInterval_JHandler")]
        public virtual unsafe global::Pro.Piwik.Sdk.Tracker SetDispatchInterval(long dispatchInterval)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(dispatchInterval);
            const string __id = "setDispatchInterval.(J)Lpro/piwik/sdk/Tracker;";
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setIncludeDefaultCustomVars_Z;
#pragma warning disable 0169
        static Delegate GetSetIncludeDefaultCustomVars_ZHandler()
        {
            if (cb_setIncludeDefaultCustomVars_Z == null)
                cb_setIncludeDefaultCustomVars_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetIncludeDefaultCustomVars_Z);
            return cb_setIncludeDefaultCustomVars_Z;
        }

        /// <summary>
        /// Returns the override's tracker to Java after forwarding the boolean.
        /// </summary>
        static IntPtr n_SetIncludeDefaultCustomVars_Z(IntPtr jnienv, IntPtr native__this, bool includeDefaultCustomVars)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetIncludeDefaultCustomVars(includeDefaultCustomVars));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sets the flag and returns the tracker for chaining; IncludeDefaultCustomVars reads it
        /// back.
        /// </summary>
        [global::Android.Runtime.Register("setIncludeDefaultCustomVars", "(Z)Lpro/piwik/sdk/Tracker;", "GetSetIncludeDefaultCustomVars_ZHandler")]
        public virtual unsafe global::Pro.Piwik.Sdk.Tracker SetIncludeDefaultCustomVars(bool includeDefaultCustomVars)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(includeDefaultCustomVars);
            const string __id = "setIncludeDefaultCustomVars.(Z)Lpro/piwik/sdk/Tracker;";
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setSessionTimeout_I;
#pragma warning disable 0169
        static Delegate GetSetSessionTimeout_IHandler()
        {
            if (cb_setSessionTimeout_I == null)
                cb_setSessionTimeout_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetSessionTimeout_I);
            return cb_setSessionTimeout_I;
        }

        /// <summary>
        /// Forwards Java's int milliseconds to a subclass's SetSessionTimeout override.
        /// </summary>
        static void n_SetSessionTimeout_I(IntPtr jnienv, IntPtr native__this, int milliseconds)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSessionTimeout(milliseconds);
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes an int, while SessionTimeout returns a long. 2147483647 ms, about 24.8 days, is
        /// therefore the largest value settable here; larger durations cannot be expressed.
        /// </summary>
        [global::Android.Runtime.Register("setSessionTimeout", "(I)V", "GetSetSessionTimeout_IHandler")]
        public virtual unsafe void SetSessionTimeout(int milliseconds)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(milliseconds);
            const string __id = "setSessionTimeout.(I)V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_setUserId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetUserId_Ljava_lang_String_Handler()
        {
            if (cb_setUserId_Ljava_lang_String_ == null)
                cb_setUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetUserId_Ljava_lang_String_);
            return cb_setUserId_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java user id, possibly null, and returns the override's tracker to Java.
        /// </summary>
        static IntPtr n_SetUserId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? userId = JNIEnv.GetString(native_userId, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetUserId(userId));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the user id, or a null reference for null, and wraps the tracker Java returns, so
        /// calls can be chained.
        /// </summary>
        [global::Android.Runtime.Register("setUserId", "(Ljava/lang/String;)Lpro/piwik/sdk/Tracker;", "GetSetUserId_Ljava_lang_String_Handler")]
        public virtual unsafe global::Pro.Piwik.Sdk.Tracker SetUserId(string? userId)
        {
            IntPtr native_userId = JNIEnv.NewString(userId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_userId);
                const string __id = "setUserId.(Ljava/lang/String;)Lpro/piwik/sdk/Tracker;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the local Java string even if setUserId throws; the returned tracker is
                // already wrapped by then.
                JNIEnv.DeleteLocalRef(native_userId);
            }
        }

        static Delegate cb_setUserMail_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetUserMail_Ljava_lang_String_Handler()
        {
            if (cb_setUserMail_Ljava_lang_String_ == null)
                cb_setUserMail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetUserMail_Ljava_lang_String_);
            return cb_setUserMail_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java address without taking it over and returns the override's tracker.
        /// </summary>
        static IntPtr n_SetUserMail_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_userMail)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? userMail = JNIEnv.GetString(native_userMail, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetUserMail(userMail));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the address to setUserMail and wraps the returned tracker; a null address reaches
        /// Java as null.
        /// </summary>
        [global::Android.Runtime.Register("setUserMail", "(Ljava/lang/String;)Lpro/piwik/sdk/Tracker;", "GetSetUserMail_Ljava_lang_String_Handler")]
        public virtual unsafe global::Pro.Piwik.Sdk.Tracker SetUserMail(string? userMail)
        {
            IntPtr native_userMail = JNIEnv.NewString(userMail);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_userMail);
                const string __id = "setUserMail.(Ljava/lang/String;)Lpro/piwik/sdk/Tracker;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_userMail);
            }
        }

        static Delegate cb_setVisitorId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetVisitorId_Ljava_lang_String_Handler()
        {
            if (cb_setVisitorId_Ljava_lang_String_ == null)
                cb_setVisitorId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetVisitorId_Ljava_lang_String_);
            return cb_setVisitorId_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the visitor id and returns the override's tracker to Java.
        /// </summary>
        static IntPtr n_SetVisitorId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_visitorId)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? visitorId = JNIEnv.GetString(native_visitorId, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetVisitorId(visitorId));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the visitor id, for example one from MakeRandomVisitorId, and returns the tracker
        /// for chaining.
        /// </summary>
        [global::Android.Runtime.Register("setVisitorId", "(Ljava/lang/String;)Lpro/piwik/sdk/Tracker;", "GetSetVisitorId_Ljava_lang_String_Handler")]
        public virtual unsafe global::Pro.Piwik.Sdk.Tracker SetVisitorId(string? visitorId)
        {
            IntPtr native_visitorId = JNIEnv.NewString(visitorId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_visitorId);
                const string __id = "setVisitorId.(Ljava/lang/String;)Lpro/piwik/sdk/Tracker;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_visitorId);
            }
        }

        static Delegate cb_startNewSession;
#pragma warning disable 0169
        static Delegate GetStartNewSessionHandler()
        {
            if (cb_startNewSession == null)
                cb_startNewSession = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StartNewSession);
            return cb_startNewSession;
        }

        /// <summary>
        /// Lets Java run a subclass's parameterless StartNewSession override.
        /// </summary>
        static void n_StartNewSession(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartNewSession();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the parameterless Java startNewSession; the overload below takes an extra Java
        /// Boolean.
        /// </summary>
        [global::Android.Runtime.Register("startNewSession", "()V", "GetStartNewSessionHandler")]
        public virtual unsafe void StartNewSession()
        {
            const string __id = "startNewSession.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_startNewSession_Ljava_lang_Boolean_;
#pragma warning disable 0169
        static Delegate GetStartNewSession_Ljava_lang_Boolean_Handler()
        {
            if (cb_startNewSession_Ljava_lang_Boolean_ == null)
                cb_startNewSession_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_StartNewSession_Ljava_lang_Boolean_);
            return cb_startNewSession_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the incoming Boolean, which may be null, and forwards it to the override.
        /// </summary>
        static void n_StartNewSession_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_preserveSessionParameters)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean preserveSessionParameters = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_preserveSessionParameters, JniHandleOwnership.DoNotTransfer);
            __this.StartNewSession(preserveSessionParameters);
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes a Java Boolean object rather than a C# bool, so null is sent as a Java null. A
        /// managed flag can be passed as new Java.Lang.Boolean(true).
        /// </summary>
        [global::Android.Runtime.Register("startNewSession", "(Ljava/lang/Boolean;)V", "GetStartNewSession_Ljava_lang_Boolean_Handler")]
        public virtual unsafe void StartNewSession(global::Java.Lang.Boolean preserveSessionParameters)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((preserveSessionParameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object)preserveSessionParameters).Handle);
                const string __id = "startNewSession.(Ljava/lang/Boolean;)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(preserveSessionParameters);
            }
        }

        static Delegate cb_track_Lpro_piwik_sdk_TrackMe_;
#pragma warning disable 0169
        static Delegate GetTrack_Lpro_piwik_sdk_TrackMe_Handler()
        {
            if (cb_track_Lpro_piwik_sdk_TrackMe_ == null)
                cb_track_Lpro_piwik_sdk_TrackMe_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Track_Lpro_piwik_sdk_TrackMe_);
            return cb_track_Lpro_piwik_sdk_TrackMe_;
        }

        /// <summary>
        /// Wraps the incoming TrackMe, calls the override, and returns its tracker to Java as a
        /// local reference.
        /// </summary>
        static IntPtr n_Track_Lpro_piwik_sdk_TrackMe_(IntPtr jnienv, IntPtr native__this, IntPtr native_trackMe)
        {
            global::Pro.Piwik.Sdk.Tracker __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Pro.Piwik.Sdk.TrackMe trackMe = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe>(native_trackMe, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Track(trackMe));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends trackMe to Java and returns the tracker for chaining. The handle is read straight
        /// from trackMe without a cast, and null is sent as a null reference.
        /// </summary>
        [global::Android.Runtime.Register("track", "(Lpro/piwik/sdk/TrackMe;)Lpro/piwik/sdk/Tracker;", "GetTrack_Lpro_piwik_sdk_TrackMe_Handler")]
        public virtual unsafe global::Pro.Piwik.Sdk.Tracker Track(global::Pro.Piwik.Sdk.TrackMe? trackMe)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((trackMe == null) ? IntPtr.Zero : trackMe.Handle);
                const string __id = "track.(Lpro/piwik/sdk/TrackMe;)Lpro/piwik/sdk/Tracker;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps trackMe reachable until track returns, so its handle stays valid while
                // Java reads it.
                global::System.GC.KeepAlive(trackMe);
            }
        }

        static Delegate cb_tryNewSession;
#pragma warning disable 0169
        static Delegate GetTryNewSessionHandler()
        {
            if (cb_tryNewSession == null)
                cb_tryNewSession = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_TryNewSession);
            return cb_tryNewSession;
        }

        /// <summary>
        /// Lets Java use a subclass's TryNewSession override and returns its boolean.
        /// </summary>
        static bool n_TryNewSession(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TryNewSession();
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected hook that returns Java's boolean from tryNewSession. A subclass may override
        /// it, in which case Java calls n_TryNewSession and uses the override's answer.
        /// </summary>
        [global::Android.Runtime.Register("tryNewSession", "()Z", "GetTryNewSessionHandler")]
        protected virtual unsafe bool TryNewSession()
        {
            const string __id = "tryNewSession.()Z";
            return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
        }
    }
}
