/*
 * Exposes the Java TrackHelper builder to managed code. Each public method packs its arguments
 * into JNI argument slots and calls the Java method through the shared _members table, keyed by
 * name plus signature. It then wraps the returned Java object in a managed peer. The static Track
 * call starts a chain from a base TrackMe, and the instance methods return TrackHelper or
 * UncaughtExceptions objects so calls can be chained. Each n_ method handles the reverse
 * direction, when Java calls one of these methods on an object whose managed type overrides it.
 * Each Get...Handler builds that n_ method's delegate on first use and caches it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra
{
	public partial class TrackHelper : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='track'][@static='true']"
		[global::Android.Runtime.Register ("track", "(Lpro/piwik/sdk/TrackMe;)Lpro/piwik/sdk/extra/TrackHelper;", "")]
		public static unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper Track (global::Pro.Piwik.Sdk.TrackMe @base)
		{
			// The key is the Java method name, a dot, then its JNI signature; here it means one
			// TrackMe argument and a TrackHelper result, and _members uses it to find and cache
			// the method.
			const string __id = "track.(Lpro/piwik/sdk/TrackMe;)Lpro/piwik/sdk/extra/TrackHelper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed argument is passed to Java as a null reference; otherwise the
				// Java object behind the managed peer is passed by its handle.
				__args [0] = new JniArgumentValue ((@base == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @base).Handle);
				// Track is static in Java, so it goes through StaticMethods and needs no instance.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so no local reference is left behind per call.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed peer of the argument reachable until the Java call has
				// returned, so its Java handle cannot be released by collection while the call
				// still uses it.
				global::System.GC.KeepAlive (@base);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate on the first request and reuses the cached one
		/// afterwards, so every registration shares a single delegate instance.
		/// </summary>
		static Delegate GetInvokeUncaughtExceptionsHandler ()
		{
			if (cb_uncaughtExceptions == null)
				cb_uncaughtExceptions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeUncaughtExceptions);
			return cb_uncaughtExceptions;
		}

		/// <summary>
		/// Runs when Java calls uncaughtExceptions. It finds the managed peer for the Java object
		/// without taking its reference, calls the virtual method so any managed override runs, and
		/// returns a new local reference for Java to own.
		/// </summary>
		static IntPtr n_InvokeUncaughtExceptions (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.InvokeUncaughtExceptions ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='uncaughtExceptions'][@static='false']"
		[global::Android.Runtime.Register ("uncaughtExceptions", "()Lpro/piwik/sdk/extra/TrackHelper$UncaughtExceptions;", "GetInvokeUncaughtExceptionsHandler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.UncaughtExceptions InvokeUncaughtExceptions ()
		{
			const string __id = "uncaughtExceptions.()Lpro/piwik/sdk/extra/TrackHelper$UncaughtExceptions;";
			// The method takes no parameters, so no argument block is passed.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.UncaughtExceptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached the same way as the other handlers; the delegate type matches the int, String,
		/// String shape of variable.
		/// </summary>
		static Delegate GetVariable_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_variable_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_variable_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_Variable_ILjava_lang_String_Ljava_lang_String_);
			return cb_variable_ILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridges a Java call of variable into the managed Variable, so an override in a managed
		/// subclass receives the index, name and value.
		/// </summary>
		static IntPtr n_Variable_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_name, IntPtr native_value)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java still owns the incoming string references, so they are only read here and not
			// released.
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual method so that a managed override, not only the Java
			// method, handles the call.
			var __ret = __this.Variable (index, name, value);
			// The result goes back to Java as a fresh local reference, and Java becomes
			// responsible for it.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='variable'][@static='false']"
		[global::Android.Runtime.Register ("variable", "(ILjava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper;", "GetVariable_ILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper Variable (int index, string? name, string? value)
		{
			// Each managed string becomes a new Java local reference that must outlive the call
			// and be deleted afterwards; both are made before the try block that releases them.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			const string __id = "variable.(ILjava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (native_name);
				__args [2] = new JniArgumentValue (native_value);
				// Virtual invocation lets a Java subclass override of variable run.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned builder is wrapped so the caller can keep chaining.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are deleted in the finally block, even when the Java call
				// throws, so repeated calls do not fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

#pragma warning disable 0169
		static Delegate GetVisitVariables_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_visitVariables_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_visitVariables_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_VisitVariables_ILjava_lang_String_Ljava_lang_String_);
			return cb_visitVariables_ILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse bridge for the int, String, String overload of visitVariables; it converts the
		/// arguments the same way as the variable bridge.
		/// </summary>
		static IntPtr n_VisitVariables_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_name, IntPtr native_value)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.VisitVariables (id, name, value);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='visitVariables'][@static='false']"
		[global::Android.Runtime.Register ("visitVariables", "(ILjava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper;", "GetVisitVariables_ILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper VisitVariables (int id, string? name, string? value)
		{
			// Same string lifetime rule as Variable: create the local references here, then
			// release them in the finally block below.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			const string __id = "visitVariables.(ILjava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_name);
				__args [2] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler for the CustomVariables overload is cached in its own field, so the two
		/// visitVariables overloads never share a delegate.
		/// </summary>
		static Delegate GetVisitVariables_Lpro_piwik_sdk_extra_CustomVariables_Handler ()
		{
			if (cb_visitVariables_Lpro_piwik_sdk_extra_CustomVariables_ == null)
				cb_visitVariables_Lpro_piwik_sdk_extra_CustomVariables_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_VisitVariables_Lpro_piwik_sdk_extra_CustomVariables_);
			return cb_visitVariables_Lpro_piwik_sdk_extra_CustomVariables_;
		}

		static IntPtr n_VisitVariables_Lpro_piwik_sdk_extra_CustomVariables_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customVariables)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming reference may be null; GetObject then yields a null managed argument
			// for the overload.
			global::Pro.Piwik.Sdk.Extra.CustomVariables? customVariables = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables> (native_customVariables, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.VisitVariables (customVariables);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='visitVariables'][@static='false']"
		[global::Android.Runtime.Register ("visitVariables", "(Lpro/piwik/sdk/extra/CustomVariables;)Lpro/piwik/sdk/extra/TrackHelper;", "GetVisitVariables_Lpro_piwik_sdk_extra_CustomVariables_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper VisitVariables (global::Pro.Piwik.Sdk.Extra.CustomVariables customVariables)
		{
			// The signature in this key separates this overload from the int, String, String one,
			// even though both have the Java name visitVariables.
			const string __id = "visitVariables.(Lpro/piwik/sdk/extra/CustomVariables;)Lpro/piwik/sdk/extra/TrackHelper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null goes to Java as a null reference, and the Java method decides how to handle
				// it.
				__args [0] = new JniArgumentValue ((customVariables == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customVariables).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the CustomVariables peer alive until the Java call completes.
				global::System.GC.KeepAlive (customVariables);
			}
		}

		/// <summary>
		/// One static peer-member table serves every method in this class. It binds the Java class
		/// name to this managed type and caches the method IDs that the __id keys look up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper", typeof (TrackHelper));

	}
}
