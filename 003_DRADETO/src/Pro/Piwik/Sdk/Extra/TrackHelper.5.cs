/*
 * Exposes four nested Java builder classes to C#, each as a managed peer that forwards every call
 * across JNI to the matching Java method. A call goes from a public virtual member into the
 * class's JniPeerMembers table, which finds the Java method by its "name.signature" id string and
 * invokes it on the Java object behind this peer. For calls coming from Java, each Register
 * attribute names a static Get...Handler that lazily builds a delegate to an n_ callback, so Java
 * can reach a managed override. EcommerceOrder's amount setters each return an EcommerceOrder, so
 * calls can chain before Build or With.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra {
	public partial class TrackHelper : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper$EcommerceAddToCart']"
		public partial class EcommerceAddToCart : global::Java.Lang.Object {

			/// <summary>
			/// Per-class JNI lookup table keyed by the Java binary name, where "$" separates the
			/// nested class from TrackHelper. Every method id below is resolved and cached through
			/// this one instance, so the name must match the Java class exactly or lookups against
			/// it fail.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$EcommerceAddToCart", typeof (EcommerceAddToCart));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// JNI class handle that the base Java.Lang.Object uses, together with
				// ThresholdType, to tell whether this object is exactly this type or a managed
				// subclass when it decides how to dispatch calls.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java instance that already exists. transfer states
			/// whether this wrapper takes over the given JNI reference, and so must release it, or
			/// leaves it with the caller.
			/// </summary>
			protected EcommerceAddToCart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			#pragma warning disable 0169
			/// <summary>
			/// Returns the delegate named in ApplicationName's Register attribute. It is built on
			/// first request, cached in cb_getApplicationName and reused afterwards; CreateDelegate
			/// wraps n_GetApplicationName so Java can call into a managed override of the getter.
			/// </summary>
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Java-to-managed entry for getApplicationName. It resolves the managed peer for
			/// native__this without taking ownership of the caller's reference, reads the virtual
			/// ApplicationName so an override runs, and returns a new Java string as a local
			/// reference; a null name becomes IntPtr.Zero, which Java sees as null.
			/// </summary>
			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				TrackHelper.EcommerceAddToCart __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceAddToCart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}
#pragma warning restore 0169

			public virtual unsafe string? ApplicationName {
				// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper$EcommerceAddToCart']/method[@name='getApplicationName' and count(parameter)=0]"
				[Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					const string __id = "getApplicationName.()Ljava/lang/String;";
					// Passing null as the argument array matches the "()" in __id, which takes no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString free the local reference after copying the
					// text, so repeated reads do not pile up references; a null Java string comes
					// back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Same lazy, cached delegate pattern as GetGetApplicationNameHandler, here for Build,
			/// handing out the shared cb_build delegate.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Called from Java when build is dispatched to a managed peer. ToLocalJniHandle turns
			/// the managed TrackMe result into a fresh local reference for the Java caller, and a
			/// null result becomes a null reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				TrackHelper.EcommerceAddToCart __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceAddToCart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
			{
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
				// Invokes Java build on this object. The returned handle is a local reference that
				// GetObject takes over through TransferLocalRef, yielding a TrackMe wrapper, or
				// null when Java returns null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			#pragma warning disable 0169
			/// <summary>
			/// Builds on first use, then reuses, the delegate for the PiwikApplication overload of
			/// with, which n_With_Lpro_piwik_sdk_extra_PiwikApplication_ backs.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Java-side entry for with(PiwikApplication). Both this and the argument are looked up
			/// with DoNotTransfer because their references belong to the Java caller; the call then
			/// goes through the virtual With so a managed override receives it.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				TrackHelper.EcommerceAddToCart __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceAddToCart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls Java with(PiwikApplication) on this object and returns nothing. The overload
			/// is chosen at compile time by the argument's static type, so passing a Tracker
			/// reaches the separate with(Tracker) method instead.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null argument is sent as IntPtr.Zero, which Java receives as null;
					// otherwise the handle of the wrapper's Java.Lang.Object base is passed,
					// reached through the cast.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps p0 reachable until the Java call has returned, so its wrapper cannot
					// be collected while Java is still using its handle. It runs in finally so
					// this holds even if the call throws.
					GC.KeepAlive (p0);
				}
			}

			#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Same as the PiwikApplication callback but for with(Tracker): it resolves both peers
			/// without taking their references and forwards to the Tracker overload of With.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				TrackHelper.EcommerceAddToCart __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceAddToCart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls Java with(Tracker). It builds a one-entry argument array on the stack that
			/// holds the tracker handle, or zero for null, and keeps the tracker alive across the
			/// call as the other overload does.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper$EcommerceCartUpdate']"
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$EcommerceCartUpdate", DoNotGenerateAcw=true)]
		public class EcommerceCartUpdate : global::Java.Lang.Object {

			/// <summary>
			/// JNI lookup table for EcommerceCartUpdate, kept apart from the other nested classes.
			/// Method ids such as build therefore resolve against the cart-update Java class, even
			/// though their names and signatures match those of the other builders.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$EcommerceCartUpdate", typeof (EcommerceCartUpdate));

			/// <summary>
			/// Raw JNI class handle taken from _members. "new" hides the inherited member of the
			/// same name, so code that names this class gets the cart-update class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands _members to the base class, so inherited members that work through
			/// JniPeerMembers resolve against this Java class rather than the base class's table.
			/// </summary>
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
			/// Wrapping constructor for an existing Java cart-update object. It is protected, so
			/// the runtime and subclasses can reach it.
			/// </summary>
			protected EcommerceCartUpdate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cache for the getApplicationName callback delegate; it stays null until
			/// GetGetApplicationNameHandler first runs.
			/// </summary>
			static Delegate? cb_getApplicationName;
			#pragma warning disable 0169
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationName);
				return cb_getApplicationName;
			}

			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				TrackHelper.EcommerceCartUpdate __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceCartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the application name from the Java object on every access; nothing is cached
			/// on the managed side.
			/// </summary>
			public virtual unsafe string? ApplicationName {
				// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper$EcommerceCartUpdate']/method[@name='getApplicationName' and count(parameter)=0]"
				[Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					const string __id = "getApplicationName.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate? cb_build;
			#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Backs build for managed overrides. The TrackMe returned by the virtual Build is
			/// converted to a local reference that the Java caller receives.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				TrackHelper.EcommerceCartUpdate __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceCartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls Java build on the cart-update object and wraps the resulting TrackMe. The id
			/// string must equal the Register name and signature or the lookup fails.
			/// </summary>
			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
			{
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				TrackHelper.EcommerceCartUpdate __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceCartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
			#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				TrackHelper.EcommerceCartUpdate __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceCartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Tracker's Handle is read directly here, without a cast; a null tracker
					// is still passed as IntPtr.Zero.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper$EcommerceOrder']"
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$EcommerceOrder", DoNotGenerateAcw=true)]
		public class EcommerceOrder : global::Java.Lang.Object {

			/// <summary>
			/// JNI lookup table for EcommerceOrder, which binds discount, shipping, subTotal and
			/// tax in addition to the members the other builders share.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$EcommerceOrder", typeof (EcommerceOrder));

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
			/// Wrapping constructor used when a Java EcommerceOrder reaches managed code, including
			/// the objects returned by the chaining setters below.
			/// </summary>
			protected EcommerceOrder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_getApplicationName;
			#pragma warning disable 0169
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationName);
				return cb_getApplicationName;
			}

			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				TrackHelper.EcommerceOrder __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceOrder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}
#pragma warning restore 0169

			public virtual unsafe string? ApplicationName {
				// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper$EcommerceOrder']/method[@name='getApplicationName' and count(parameter)=0]"
				[Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					const string __id = "getApplicationName.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate? cb_build;
			#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				TrackHelper.EcommerceOrder __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceOrder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
			{
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the discount callback, filled by
			/// GetDiscount_Ljava_lang_String_Handler on first request.
			/// </summary>
			static Delegate? cb_discount_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetDiscount_Ljava_lang_String_Handler ()
			{
				if (cb_discount_Ljava_lang_String_ == null)
					cb_discount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Discount_Ljava_lang_String_);
				return cb_discount_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for discount. The Java string argument is copied into a managed
			/// string without freeing the caller's reference and passed to the virtual Discount;
			/// the EcommerceOrder it returns goes back as a new local reference.
			/// </summary>
			static IntPtr n_Discount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_discount)
			{
				TrackHelper.EcommerceOrder __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceOrder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? discount = JNIEnv.GetString (native_discount, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Discount (discount));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the order's discount as text and returns an EcommerceOrder so further setters
			/// can chain, e.g. order.Discount("5.00")?.Tax("1.20"). The amount is passed on as
			/// given, with no parsing on the managed side, and a null value reaches Java as null.
			/// </summary>
			[global::Android.Runtime.Register ("discount", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;", "GetDiscount_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder? Discount (string? discount)
			{
				const string __id = "discount.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;";
				// Creates a Java string as a local reference before the call. It is owned here and
				// must be freed, which the finally block does.
				IntPtr native_discount = JNIEnv.NewString (discount);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_discount);
					// The id's signature ends in TrackHelper$EcommerceOrder, so the result is an
					// object reference; GetObject with TransferLocalRef takes over that reference
					// and returns its wrapper.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the argument's local reference whether the call returned or threw.
					// Without this, each call would leave one more entry in the thread's limited
					// local reference table.
					JNIEnv.DeleteLocalRef (native_discount);
				}
			}

			static Delegate? cb_shipping_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetShipping_Ljava_lang_String_Handler ()
			{
				if (cb_shipping_Ljava_lang_String_ == null)
					cb_shipping_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Shipping_Ljava_lang_String_);
				return cb_shipping_Ljava_lang_String_;
			}

			static IntPtr n_Shipping_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shipping)
			{
				TrackHelper.EcommerceOrder __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceOrder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? shipping = JNIEnv.GetString (native_shipping, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Shipping (shipping));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets shipping the same way as Discount: it converts the text to a Java string, calls
			/// shipping, frees the string and returns the order for chaining.
			/// </summary>
			[global::Android.Runtime.Register ("shipping", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;", "GetShipping_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder? Shipping (string? shipping)
			{
				const string __id = "shipping.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;";
				IntPtr native_shipping = JNIEnv.NewString (shipping);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_shipping);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_shipping);
				}
			}

			static Delegate? cb_subTotal_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetSubTotal_Ljava_lang_String_Handler ()
			{
				if (cb_subTotal_Ljava_lang_String_ == null)
					cb_subTotal_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SubTotal_Ljava_lang_String_);
				return cb_subTotal_Ljava_lang_String_;
			}

			static IntPtr n_SubTotal_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subTotal)
			{
				TrackHelper.EcommerceOrder __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceOrder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? subTotal = JNIEnv.GetString (native_subTotal, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SubTotal (subTotal));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the subtotal through Java subTotal with the same string-in, order-out pattern.
			/// The Java name is camel-case "subTotal", and the id string must match it exactly.
			/// </summary>
			[global::Android.Runtime.Register ("subTotal", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;", "GetSubTotal_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder? SubTotal (string? subTotal)
			{
				const string __id = "subTotal.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;";
				IntPtr native_subTotal = JNIEnv.NewString (subTotal);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_subTotal);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_subTotal);
				}
			}

			static Delegate? cb_tax_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetTax_Ljava_lang_String_Handler ()
			{
				if (cb_tax_Ljava_lang_String_ == null)
					cb_tax_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Tax_Ljava_lang_String_);
				return cb_tax_Ljava_lang_String_;
			}

			static IntPtr n_Tax_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tax)
			{
				TrackHelper.EcommerceOrder __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceOrder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tax = JNIEnv.GetString (native_tax, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Tax (tax));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets tax through Java tax with the same conversion and cleanup as the other amount
			/// setters; a call such as Tax("1.20") sends the characters 1.20 unchanged.
			/// </summary>
			[global::Android.Runtime.Register ("tax", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;", "GetTax_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder? Tax (string? tax)
			{
				const string __id = "tax.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;";
				IntPtr native_tax = JNIEnv.NewString (tax);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_tax);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_tax);
				}
			}

			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Forwards a Java call of with(PiwikApplication) on an order peer to the managed
			/// virtual With, leaving both JNI references with the caller.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				TrackHelper.EcommerceOrder __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceOrder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
			#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				TrackHelper.EcommerceOrder __this = global::Java.Lang.Object.GetObject<TrackHelper.EcommerceOrder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls Java with(Tracker) for the order. Like the other void calls, it returns no
			/// value, so its outcome shows only through effects on the Java side or a thrown
			/// exception.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper$EcommerceProductDetailView']"
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$EcommerceProductDetailView", DoNotGenerateAcw=true)]
		public partial class EcommerceProductDetailView : global::Java.Lang.Object {

			/// <summary>
			/// Delegate caches for the product-detail-view callbacks, one for each bound Java
			/// method, each null until its Get...Handler first runs.
			/// </summary>
			static Delegate? cb_getApplicationName;
			static Delegate? cb_build;
			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;

			/// <summary>
			/// JNI class handle for the product-detail-view Java class; it hides the inherited
			/// member of the same name, as in the other nested classes.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies this class's own JNI lookup table to the base Java.Lang.Object, so
			/// inherited calls resolve against the product-detail-view class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
		}
	}
}
