/*
 * Exposes the Java builder classes TrackHelper$Exception, $Goal and $Order to managed code, so an
 * app can fill in an event's fields, turn it into a TrackMe with Build, or pass it to a Tracker or
 * PiwikApplication with With. Each Java method is bound in two directions. The public virtual
 * method calls into Java through the class's static _members table, using a "name.signature" id. A
 * static n_ callback, reached through a lazily cached delegate, lets Java call back into a managed
 * subclass that overrides the method. Setter-style methods return the builder type, so calls can
 * be chained before Build or With. Incoming handles are borrowed (DoNotTransfer), returned handles
 * are adopted (TransferLocalRef), and arguments are kept alive or freed in finally blocks until
 * the Java call ends.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra;

public partial class TrackHelper : global::Java.Lang.Object {
	public partial class Exception : global::Java.Lang.Object {
		/// <summary>
		/// Java reaches this callback when build runs on an object backed by a managed subclass.
		/// The this handle is only borrowed, so DoNotTransfer leaves Java owning it. The resulting
		/// TrackMe goes back as a fresh local reference for Java to own, and a null TrackMe becomes
		/// a zero handle.
		/// </summary>
		static nint n_Build (nint jnienv, nint native__this)
		{
			// The null-forgiving ! relies on the runtime passing a live this handle; GetObject
			// finds the existing managed wrapper for it or creates one.
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
		}

		/// <summary>
		/// The three strings are the Java method name, its JNI signature (no parameters, returns
		/// pro.piwik.sdk.TrackMe) and the name of the handler the runtime calls to get the callback
		/// delegate for overrides.
		/// </summary>
		[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
		public unsafe virtual global::Pro.Piwik.Sdk.TrackMe? Build ()
		{
			// The id is the method name, a dot, then the exact JNI signature. _members resolves
			// the Java method from it, so a mismatch fails when the method is looked up.
			const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
			// A null argument pointer matches the empty parameter list. Virtual dispatch means a
			// Java subclass's override of build still runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef makes the wrapper take over the local reference Java returned, so
			// it is released instead of piling up; a zero handle gives a null TrackMe.
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static global::System.Delegate GetDescription_Ljava_lang_String_Handler ()
		{
			// The delegate is created only on the first request and then reused. The static field
			// also keeps it reachable for as long as Java holds the native entry point built from
			// it.
			if (cb_description_Ljava_lang_String_ is null)
				cb_description_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Description_Ljava_lang_String_);
			return cb_description_Ljava_lang_String_;
		}

		static nint n_Description_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_description)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a .NET string without releasing Java's
			// reference; a zero handle yields null.
			string? description = global::Android.Runtime.JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Description (description));
		}

		[global::Android.Runtime.Register ("description", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Exception;", "GetDescription_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception? Description (string? description)
		{
			// NewString creates a Java string as a local reference owned by this method. A null
			// description gives a zero handle, which Java sees as null.
			global::System.IntPtr native_description = global::Android.Runtime.JNIEnv.NewString (description);
			try {
				// A one-slot argument array on the stack, matching the single String parameter in
				// the signature; the stack pointer is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_description);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("description.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Exception;", this, __args);
				// GetObject can return an existing managed peer when Java hands back an object
				// that already has one, which is the usual case for a chained builder.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference in finally frees it even when the Java call throws;
				// otherwise every call would take a slot in the thread's limited local reference
				// table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_description);
			}
		}

		static global::System.Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
		{
			if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ is null)
				cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
			return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
		}

		/// <summary>
		/// This is a void callback, so nothing goes back to Java. A zero p0 handle arrives as a
		/// null PiwikApplication.
		/// </summary>
		static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.With (p0);
		}

		/// <summary>
		/// The two With overloads differ only by parameter type. Their distinct JNI signatures and
		/// handler names keep them apart both for calls into Java and for callbacks out of it.
		/// </summary>
		[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
		public unsafe virtual void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
		{
			const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's own handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle sits in the argument array. Without KeepAlive, the GC could
				// collect p0 and release that handle while Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		static global::System.Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
		{
			if (cb_with_Lpro_piwik_sdk_Tracker_ is null)
				cb_with_Lpro_piwik_sdk_Tracker_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
			return cb_with_Lpro_piwik_sdk_Tracker_;
		}

		static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.With (p0);
		}

		/// <summary>
		/// With returns void, so it cannot be chained; Build is the other way to finish, returning
		/// the TrackMe instead.
		/// </summary>
		[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
		public unsafe virtual void With (global::Pro.Piwik.Sdk.Tracker? p0)
		{
			const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// This table binds the class to pro/piwik/sdk/extra/TrackHelper$Exception, with $ marking
		/// the nested class, and every invoke above resolves its id against it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Exception", typeof (Exception));
	}

	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is generated, because Register maps this
	/// type onto a Java class that already exists.
	/// </summary>
	[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Goal", DoNotGenerateAcw=true)]
	public class Goal : global::Java.Lang.Object {
		/// <summary>
		/// Every member lookup for Goal goes through this table, so it must name the JNI class
		/// exactly, $ included.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Goal", typeof (Goal));

		/// <summary>
		/// The raw JNI class handle comes from _members, and new hides the base class's class_ref
		/// so that this binding reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1511:Use ArgumentException throw helper", Justification = "Unable to use when supporting netstandard2.0")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared static table lets base-class code invoke members of this Java
			// class. The attributes only hide the property from the debugger and the editor.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1511:Use ArgumentException throw helper", Justification = "Unable to use when supporting netstandard2.0")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both come from _members, so they always agree with
			// JniPeerMembers on the Java class and managed type this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1511:Use ArgumentException throw helper", Justification = "Unable to use when supporting netstandard2.0")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java Goal, and transfer says
		/// whether the wrapper takes ownership of javaReference. With no public constructor,
		/// managed code does not create a Goal with new except through a subclass.
		/// </summary>
		protected Goal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The cached callback delegate stays null until the runtime first asks for the handler.
		/// </summary>
		static Delegate? cb_getApplicationName;
		static Delegate GetGetApplicationNameHandler ()
		{
			if (cb_getApplicationName == null)
				cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
			return cb_getApplicationName;
		}

		static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString turns the managed property value into a new local reference that Java
			// takes ownership of; a null name becomes a zero handle.
			return JNIEnv.NewString (__this.ApplicationName);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1511:Use ArgumentException throw helper", Justification = "Unable to use when supporting netstandard2.0")]
		public unsafe virtual string? ApplicationName {
			// The getter carries the Register attribute because it is the bound Java method
			// getApplicationName; the property has no setter.
			[global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
			get {
				const string __id = "getApplicationName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the returned Java string after copying
				// it; a null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_build;
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}

		[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
		public unsafe virtual global::Pro.Piwik.Sdk.TrackMe? Build ()
		{
			const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_revenue_Ljava_lang_Float_;
		static Delegate GetRevenue_Ljava_lang_Float_Handler ()
		{
			if (cb_revenue_Ljava_lang_Float_ == null)
				cb_revenue_Ljava_lang_Float_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Revenue_Ljava_lang_Float_);
			return cb_revenue_Ljava_lang_Float_;
		}

		static IntPtr n_Revenue_Ljava_lang_Float_ (IntPtr jnienv, IntPtr native__this, IntPtr native_revenue)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is a boxed Java Float rather than a float, so a null revenue passes
			// through unchanged instead of being forced to a number.
			global::Java.Lang.Float? revenue = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_revenue, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Revenue (revenue));
		}

		[global::Android.Runtime.Register ("revenue", "(Ljava/lang/Float;)Lpro/piwik/sdk/extra/TrackHelper$Goal;", "GetRevenue_Ljava_lang_Float_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal? Revenue (global::Java.Lang.Float? revenue)
		{
			// Parsed, this id is method revenue, one java.lang.Float parameter, returning
			// TrackHelper$Goal.
			const string __id = "revenue.(Ljava/lang/Float;)Lpro/piwik/sdk/extra/TrackHelper$Goal;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Revenue(null) sends IntPtr.Zero, so Java receives a null Float. A
				// Java.Lang.Float instance sends its own handle.
				__args [0] = new JniArgumentValue (revenue == null ? IntPtr.Zero : ((global::Java.Lang.Object) revenue).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Float wrapper alive until the Java call has returned, for the same
				// reason as in With.
				global::System.GC.KeepAlive (revenue);
			}
		}

		static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
		static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
		{
			if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
				cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
			return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
		}

		static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives a null PiwikApplication, which is forwarded to the managed With
			// unchanged.
			global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.With (p0);
		}

		[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
		public unsafe virtual void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
		{
			const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The void invoke discards any result and runs the Java method with virtual
				// dispatch.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
		static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
		{
			if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
				cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
			return cb_with_Lpro_piwik_sdk_Tracker_;
		}

		static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Tracker is looked up from the borrowed handle without taking ownership, so Java
			// keeps its reference.
			global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.With (p0);
		}

		[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
		public unsafe virtual void With (global::Pro.Piwik.Sdk.Tracker? p0)
		{
			const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Tracker's existing handle is passed directly, and a null tracker becomes
				// IntPtr.Zero.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

	}

	[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Order", DoNotGenerateAcw=true)]
	public partial class Order : global::Java.Lang.Object {
		/// <summary>
		/// Same pattern as Goal, but the class handle resolves to TrackHelper$Order through this
		/// class's own _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1511:Use ArgumentException throw helper", Justification = "Unable to use when supporting netstandard2.0")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1511:Use ArgumentException throw helper", Justification = "Unable to use when supporting netstandard2.0")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1511:Use ArgumentException throw helper", Justification = "Unable to use when supporting netstandard2.0")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime wraps existing Java Order objects through this constructor; transfer decides
		/// ownership of javaReference.
		/// </summary>
		protected Order (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getApplicationName;
		static Delegate GetGetApplicationNameHandler ()
		{
			if (cb_getApplicationName == null)
				cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
			return cb_getApplicationName;
		}

		static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the managed ApplicationName, or a zero handle
			// when it is null.
			return JNIEnv.NewString (__this.ApplicationName);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1511:Use ArgumentException throw helper", Justification = "Unable to use when supporting netstandard2.0")]
		public unsafe virtual string? ApplicationName {
			[global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
			get {
				const string __id = "getApplicationName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_build;
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Whatever TrackMe a managed Build override returns is converted to a local reference
			// for Java.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}

		[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
		public unsafe virtual global::Pro.Piwik.Sdk.TrackMe? Build ()
		{
			const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef adopts the returned TrackMe reference, so no local reference
			// remains after the call.
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_discount_Ljava_lang_Integer_;
		static Delegate GetDiscount_Ljava_lang_Integer_Handler ()
		{
			if (cb_discount_Ljava_lang_Integer_ == null)
				cb_discount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Discount_Ljava_lang_Integer_);
			return cb_discount_Ljava_lang_Integer_;
		}

		static IntPtr n_Discount_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_discount)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Discount, shipping, subTotal and tax all take boxed Java Integers, so each can be
			// null; the borrowed handle is wrapped without ownership.
			global::Java.Lang.Integer? discount = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_discount, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Discount (discount));
		}

		[global::Android.Runtime.Register ("discount", "(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Order;", "GetDiscount_Ljava_lang_Integer_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Order? Discount (global::Java.Lang.Integer? discount)
		{
			// Parsed, this id is method discount, one java.lang.Integer parameter, returning
			// TrackHelper$Order, which is what lets these setters chain.
			const string __id = "discount.(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Order;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Discount(null) sends IntPtr.Zero and Java receives null. Discount(new
				// Java.Lang.Integer(5)) sends that Integer's handle.
				__args [0] = new JniArgumentValue (discount == null ? IntPtr.Zero : ((global::Java.Lang.Object) discount).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Integer wrapper reachable until Java returns, so its handle is still
				// valid during the call.
				global::System.GC.KeepAlive (discount);
			}
		}

		static Delegate? cb_items_Lpro_piwik_sdk_extra_EcommerceItems_;
		static Delegate GetItems_Lpro_piwik_sdk_extra_EcommerceItems_Handler ()
		{
			if (cb_items_Lpro_piwik_sdk_extra_EcommerceItems_ == null)
				cb_items_Lpro_piwik_sdk_extra_EcommerceItems_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Items_Lpro_piwik_sdk_extra_EcommerceItems_);
			return cb_items_Lpro_piwik_sdk_extra_EcommerceItems_;
		}

		static IntPtr n_Items_Lpro_piwik_sdk_extra_EcommerceItems_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The items collection arrives as a borrowed handle and is wrapped as EcommerceItems,
			// or null for a zero handle.
			global::Pro.Piwik.Sdk.Extra.EcommerceItems? items = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems> (native_items, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Items (items));
		}

		[global::Android.Runtime.Register ("items", "(Lpro/piwik/sdk/extra/EcommerceItems;)Lpro/piwik/sdk/extra/TrackHelper$Order;", "GetItems_Lpro_piwik_sdk_extra_EcommerceItems_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Order? Items (global::Pro.Piwik.Sdk.Extra.EcommerceItems? items)
		{
			const string __id = "items.(Lpro/piwik/sdk/extra/EcommerceItems;)Lpro/piwik/sdk/extra/TrackHelper$Order;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The EcommerceItems object is passed by its Java handle, so Java works on the
				// same Java object the wrapper refers to.
				__args [0] = new JniArgumentValue (items == null ? IntPtr.Zero : ((global::Java.Lang.Object) items).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The items wrapper must outlive the call, or its handle could be released while
				// Java reads it.
				global::System.GC.KeepAlive (items);
			}
		}

		static Delegate? cb_shipping_Ljava_lang_Integer_;
		static Delegate GetShipping_Ljava_lang_Integer_Handler ()
		{
			if (cb_shipping_Ljava_lang_Integer_ == null)
				cb_shipping_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Shipping_Ljava_lang_Integer_);
			return cb_shipping_Ljava_lang_Integer_;
		}

		static IntPtr n_Shipping_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shipping)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? shipping = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_shipping, JniHandleOwnership.DoNotTransfer);
			// The Order returned by a managed override is converted to a new local reference, so a
			// chained call keeps working when the call comes from the Java side.
			return JNIEnv.ToLocalJniHandle (__this.Shipping (shipping));
		}

		[global::Android.Runtime.Register ("shipping", "(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Order;", "GetShipping_Ljava_lang_Integer_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Order? Shipping (global::Java.Lang.Integer? shipping)
		{
			const string __id = "shipping.(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Order;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (shipping == null ? IntPtr.Zero : ((global::Java.Lang.Object) shipping).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Order is wrapped with TransferLocalRef, often reusing this
				// instance's peer when Java returns the same object.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (shipping);
			}
		}

		static Delegate? cb_subTotal_Ljava_lang_Integer_;
		static Delegate GetSubTotal_Ljava_lang_Integer_Handler ()
		{
			if (cb_subTotal_Ljava_lang_Integer_ == null)
				cb_subTotal_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SubTotal_Ljava_lang_Integer_);
			return cb_subTotal_Ljava_lang_Integer_;
		}

		static IntPtr n_SubTotal_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subTotal)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? subTotal = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_subTotal, JniHandleOwnership.DoNotTransfer);
			// The return value of the managed SubTotal, possibly null, becomes a local reference
			// for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.SubTotal (subTotal));
		}

		[global::Android.Runtime.Register ("subTotal", "(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Order;", "GetSubTotal_Ljava_lang_Integer_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Order? SubTotal (global::Java.Lang.Integer? subTotal)
		{
			const string __id = "subTotal.(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Order;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The null check happens here, so a null subTotal reaches Java as a null Integer
				// and not as zero.
				__args [0] = new JniArgumentValue (subTotal == null ? IntPtr.Zero : ((global::Java.Lang.Object) subTotal).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (subTotal);
			}
		}

		static Delegate? cb_tax_Ljava_lang_Integer_;
		static Delegate GetTax_Ljava_lang_Integer_Handler ()
		{
			if (cb_tax_Ljava_lang_Integer_ == null)
				cb_tax_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Tax_Ljava_lang_Integer_);
			return cb_tax_Ljava_lang_Integer_;
		}

		static IntPtr n_Tax_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tax)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? tax = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_tax, JniHandleOwnership.DoNotTransfer);
			// The tax callback follows the same borrow-in, local-reference-out rule as the other
			// Integer setters.
			return JNIEnv.ToLocalJniHandle (__this.Tax (tax));
		}

		[global::Android.Runtime.Register ("tax", "(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Order;", "GetTax_Ljava_lang_Integer_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Order? Tax (global::Java.Lang.Integer? tax)
		{
			const string __id = "tax.(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Order;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Tax(null) sends IntPtr.Zero; a non-null Integer sends its existing handle
				// without creating a new reference.
				__args [0] = new JniArgumentValue (tax == null ? IntPtr.Zero : ((global::Java.Lang.Object) tax).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive comes after the invoke in finally, so the tax wrapper stays reachable
				// even when the Java call throws.
				global::System.GC.KeepAlive (tax);
			}
		}

		static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
		static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
		{
			// The callback delegate is created once, on the first request for the handler, and
			// reused after that.
			if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
				cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
			return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
		}

		/// <summary>
		/// This static delegate field for the Tracker overload of with is null until it is
		/// assigned.
		/// </summary>
		static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
	}
}
