/*
 * Exposes a Java custom-dimension store from the native analytics library to .NET: app code sets
 * string values by integer dimension id, counts and clears them, copies them into a TrackMe with
 * InjectCustomDimensions, and reads one back from a TrackMe with the static GetDimension. Instance
 * methods pack their arguments as JNI values and call the Java method named by each
 * name-and-signature id through the shared _members table. Each virtual method has a static n_
 * callback and a lazily built delegate, named in its Register attribute, so calls from Java reach
 * .NET overrides. GetDimension is static and names no handler, so it cannot be overridden and
 * always runs the Java code. A Java object must be attached by the constructor before any instance
 * call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='CustomDimensions']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/extra/CustomDimensions", DoNotGenerateAcw=true)]
	public class CustomDimensions : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle cached by _members; it is valid only after that static field has been
		/// set.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='CustomDimensions']/constructor[@name='CustomDimensions' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CustomDimensions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this peer already has a handle, so no second one
			// is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Passing the runtime type makes the new Java object match the concrete .NET type,
			// including subclasses.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Hands the local reference to this peer before FinishCreateInstance runs the
			// constructor on it; swapping these steps would leave that call with no handle.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='CustomDimensions']/method[@name='getDimension' and count(parameter)=2 and parameter[1][@type='pro.piwik.sdk.TrackMe'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getDimension", "(Lpro/piwik/sdk/TrackMe;I)Ljava/lang/String;", "")]
		public static unsafe string? GetDimension (global::Pro.Piwik.Sdk.TrackMe? trackMe, int dimensionId)
		{
			const string __id = "getDimension.(Lpro/piwik/sdk/TrackMe;I)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null trackMe becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((trackMe == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackMe).Handle);
				__args [1] = new JniArgumentValue (dimensionId);
				// A static call: no instance is needed, so it can read a dimension from any
				// TrackMe.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef converts the returned Java string and releases its local
				// reference; a Java null comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the TrackMe wrapper alive until the Java call has used its handle.
				GC.KeepAlive (trackMe);
			}
		}

		/// <summary>
		/// Built on the first handler request and reused afterwards.
		/// </summary>
		static Delegate? cb_injectCustomDimensions_Lpro_piwik_sdk_TrackMe_;
#pragma warning disable 0169
		/// <summary>
		/// Named in InjectCustomDimensions' Register attribute, so the runtime can route Java calls
		/// to a .NET override.
		/// </summary>
		static Delegate GetInjectCustomDimensions_Lpro_piwik_sdk_TrackMe_Handler ()
		{
			if (cb_injectCustomDimensions_Lpro_piwik_sdk_TrackMe_ == null)
				cb_injectCustomDimensions_Lpro_piwik_sdk_TrackMe_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InjectCustomDimensions_Lpro_piwik_sdk_TrackMe_);
			return cb_injectCustomDimensions_Lpro_piwik_sdk_TrackMe_;
		}

		/// <summary>
		/// Called from Java: wraps the caller's handles without taking ownership, runs the virtual
		/// method, and hands the result back as a new local reference.
		/// </summary>
		static IntPtr n_InjectCustomDimensions_Lpro_piwik_sdk_TrackMe_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackMe)
		{
			global::Pro.Piwik.Sdk.Extra.CustomDimensions __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomDimensions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.TrackMe? trackMe = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (native_trackMe, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own reference to the returned TrackMe; a null result
			// becomes a zero handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InjectCustomDimensions (trackMe));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='CustomDimensions']/method[@name='injectCustomDimensions' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.TrackMe']]"
		[global::Android.Runtime.Register ("injectCustomDimensions", "(Lpro/piwik/sdk/TrackMe;)Lpro/piwik/sdk/TrackMe;", "GetInjectCustomDimensions_Lpro_piwik_sdk_TrackMe_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? InjectCustomDimensions (global::Pro.Piwik.Sdk.TrackMe? trackMe)
		{
			const string __id = "injectCustomDimensions.(Lpro/piwik/sdk/TrackMe;)Lpro/piwik/sdk/TrackMe;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((trackMe == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackMe).Handle);
				// Virtual dispatch happens only when the runtime type is CustomDimensions itself;
				// for a .NET subclass the Java implementation is called non-virtually, so a base
				// call from an override does not recurse.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result is wrapped as a TrackMe peer and its local reference is
				// released; a Java null returns null. The returned object may be the same Java
				// object passed in or another one, as the Java code decides.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrapper and its handle valid until the Java call returns.
				GC.KeepAlive (trackMe);
			}
		}

		static Delegate? cb_removeAll;
#pragma warning disable 0169
		static Delegate GetRemoveAllHandler ()
		{
			if (cb_removeAll == null)
				cb_removeAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAll);
			return cb_removeAll;
		}

		/// <summary>
		/// Wraps the Java receiver without taking ownership and dispatches to the virtual
		/// RemoveAll.
		/// </summary>
		static void n_RemoveAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Extra.CustomDimensions __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomDimensions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='CustomDimensions']/method[@name='removeAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("removeAll", "()V", "GetRemoveAllHandler")]
		public virtual unsafe void RemoveAll ()
		{
			const string __id = "removeAll.()V";
			// No arguments, so the argument array is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_setDimension_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDimension_ILjava_lang_String_Handler ()
		{
			if (cb_setDimension_ILjava_lang_String_ == null)
				cb_setDimension_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_SetDimension_ILjava_lang_String_);
			return cb_setDimension_ILjava_lang_String_;
		}

		/// <summary>
		/// The dimension id arrives as a plain int and needs no conversion; only the string value
		/// is copied from its Java handle.
		/// </summary>
		static bool n_SetDimension_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int dimensionId, IntPtr native_dimensionValue)
		{
			global::Pro.Piwik.Sdk.Extra.CustomDimensions __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomDimensions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? dimensionValue = JNIEnv.GetString (native_dimensionValue, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetDimension (dimensionId, dimensionValue);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='CustomDimensions']/method[@name='setDimension' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setDimension", "(ILjava/lang/String;)Z", "GetSetDimension_ILjava_lang_String_Handler")]
		public virtual unsafe bool SetDimension (int dimensionId, string? dimensionValue)
		{
			const string __id = "setDimension.(ILjava/lang/String;)Z";
			// The local string reference made here is freed in the finally block, even if the Java
			// call throws.
			IntPtr native_dimensionValue = JNIEnv.NewString (dimensionValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Argument order must match the Java signature: the int id first, then the string.
				__args [0] = new JniArgumentValue (dimensionId);
				__args [1] = new JniArgumentValue (native_dimensionValue);
				// The boolean comes straight from the Java setDimension; what true or false means
				// is decided on the Java side.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_dimensionValue);
			}
		}

		static Delegate? cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
			return cb_size;
		}

		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Extra.CustomDimensions __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomDimensions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Size ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='CustomDimensions']/method[@name='size' and count(parameter)=0]"
		[global::Android.Runtime.Register ("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size ()
		{
			const string __id = "size.()I";
			// The count is read from Java on every call and is not cached.
			int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Holds the Java class and caches the method IDs named by the __id strings; all calls
		/// here, static and instance, go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/CustomDimensions", typeof (CustomDimensions));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object machinery this class's member table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Class handle and managed type that mark this class as the boundary for dispatch to
			// subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected CustomDimensions (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
