/*
 * Exposes a Java campaign object from the native analytics library to .NET, so app code can set a
 * campaign from a URL, inject it into a Java StringBuilder, read how many entries are held and
 * clear them. Each public method packs its arguments as JNI values and calls the Java method
 * chosen by its name-and-signature id, through the shared _members table. Each virtual method also
 * has a static n_ callback and a lazily built delegate, both named in its Register attribute, so
 * that Java calls can reach a .NET override. The constructor must attach a Java object first,
 * because every call dispatches on this peer's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='Campaigns']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/extra/Campaigns", DoNotGenerateAcw=true)]
	public class Campaigns : global::Java.Lang.Object {
		/// <summary>
		/// Reads the JNI class handle cached by _members, so it depends on that static field being
		/// initialized.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='Campaigns']/constructor[@name='Campaigns' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Campaigns () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this peer, so no second
			// one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// The runtime type is passed rather than typeof(Campaigns), so the Java object created
			// matches the concrete .NET type being built.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The peer takes over the local reference here; FinishCreateInstance then completes
			// construction on this handle, so the two steps must stay in this order.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Created on the first request for the handler and reused afterwards.
		/// </summary>
		static Delegate? cb_injectCampaign_Ljava_lang_StringBuilder_;
#pragma warning disable 0169
		/// <summary>
		/// Named in InjectCampaign's Register attribute; the runtime asks for it when linking a
		/// .NET override to the Java method, and it wraps n_InjectCampaign in a JNI-callable
		/// delegate.
		/// </summary>
		static Delegate GetInjectCampaign_Ljava_lang_StringBuilder_Handler ()
		{
			if (cb_injectCampaign_Ljava_lang_StringBuilder_ == null)
				cb_injectCampaign_Ljava_lang_StringBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InjectCampaign_Ljava_lang_StringBuilder_);
			return cb_injectCampaign_Ljava_lang_StringBuilder_;
		}

		/// <summary>
		/// Entry point for calls from Java: the raw handles belong to the Java caller, so they are
		/// wrapped with DoNotTransfer and not released here, and the virtual call lets a .NET
		/// override run.
		/// </summary>
		static void n_InjectCampaign_Ljava_lang_StringBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stringBuilder)
		{
			global::Pro.Piwik.Sdk.Extra.Campaigns __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.Campaigns> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null arrives as a zero handle and reaches InjectCampaign as null.
			global::Java.Lang.StringBuilder? stringBuilder = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (native_stringBuilder, JniHandleOwnership.DoNotTransfer);
			__this.InjectCampaign (stringBuilder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='Campaigns']/method[@name='injectCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.StringBuilder']]"
		[global::Android.Runtime.Register ("injectCampaign", "(Ljava/lang/StringBuilder;)V", "GetInjectCampaign_Ljava_lang_StringBuilder_Handler")]
		public virtual unsafe void InjectCampaign (global::Java.Lang.StringBuilder? stringBuilder)
		{
			const string __id = "injectCampaign.(Ljava/lang/StringBuilder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null builder is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((stringBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stringBuilder).Handle);
				// The call is virtual only when this peer's runtime type is Campaigns itself; for
				// a .NET subclass the Java implementation is called non-virtually, so an override
				// that calls base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper, and so the handle read above, valid until the Java call has
				// returned.
				GC.KeepAlive (stringBuilder);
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
		/// Same pattern as n_InjectCampaign with no arguments: wrap the Java receiver and dispatch
		/// to the virtual RemoveAll.
		/// </summary>
		static void n_RemoveAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Extra.Campaigns __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.Campaigns> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='Campaigns']/method[@name='removeAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("removeAll", "()V", "GetRemoveAllHandler")]
		public virtual unsafe void RemoveAll ()
		{
			const string __id = "removeAll.()V";
			// No arguments, so a null argument array is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_setCampaign_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetCampaign_Ljava_lang_String_);
			return cb_setCampaign_Ljava_lang_String_;
		}

		static bool n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Pro.Piwik.Sdk.Extra.Campaigns __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.Campaigns> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a .NET string; the Java reference stays owned by the
			// caller.
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetCampaign (url);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='Campaigns']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCampaign", "(Ljava/lang/String;)Z", "GetSetCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetCampaign (string? url)
		{
			const string __id = "setCampaign.(Ljava/lang/String;)Z";
			// This creates a JNI local reference that must be freed, which the finally block does
			// even if the Java call throws.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// Returns whatever the Java setCampaign returns; what true means is decided on the
				// Java side.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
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
			global::Pro.Piwik.Sdk.Extra.Campaigns __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.Campaigns> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The count comes straight from the Java size method; nothing is cached in .NET.
			int __ret = __this.Size ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='Campaigns']/method[@name='size' and count(parameter)=0]"
		[global::Android.Runtime.Register ("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size ()
		{
			const string __id = "size.()I";
			int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Holds the Java class and resolves and caches the method IDs named by the __id strings;
		/// every call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/Campaigns", typeof (Campaigns));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the base Java.Lang.Object machinery use this class's member table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Class handle and managed type that mark this class as the boundary between its own
			// Java methods and those of subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected Campaigns (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
