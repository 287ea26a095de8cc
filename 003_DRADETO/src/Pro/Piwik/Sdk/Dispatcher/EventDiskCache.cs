/*
 * Lets managed code use a Java event cache: the constructor passes a Tracker to Java, Cache hands
 * a list of Event objects to Java, Uncache returns a list of them, and IsEmpty asks whether
 * anything is held. Each managed call turns its arguments into JNI references, calls the Java
 * method by name and signature through the shared _members table, and then releases any temporary
 * references. The n_ methods carry calls the other way, so Java can reach a managed subclass that
 * overrides one of these members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Dispatcher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventDiskCache']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/dispatcher/EventDiskCache", DoNotGenerateAcw=true)]
	public class EventDiskCache : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read from the shared member table; it is static, so no
		/// instance is needed.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Hands the runtime this class's member table, which every InstanceMethods call below uses
		/// to find JNI method IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds; the runtime compares an instance's real type against them to choose between
		/// virtual and non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference.
		/// </summary>
		protected EventDiskCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_isEmpty;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first request and reuses it afterward; the Register
		/// attribute on IsEmpty names this method so Java's isEmpty can reach a managed override.
		/// </summary>
		static Delegate GetIsEmptyHandler ()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEmpty);
			return cb_isEmpty;
		}

		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to the Java instance belongs to the calling JNI
			// frame, and the wrapper must not delete it.
			global::Pro.Piwik.Sdk.Dispatcher.EventDiskCache __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventDiskCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEmpty;
		}
#pragma warning restore 0169

		static Delegate cb_cache_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetCache_Ljava_util_List_Handler ()
		{
			if (cb_cache_Ljava_util_List_ == null)
				cb_cache_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Cache_Ljava_util_List_);
			return cb_cache_Ljava_util_List_;
		}

		static void n_Cache_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_toCache)
		{
			global::Pro.Piwik.Sdk.Dispatcher.EventDiskCache __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventDiskCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list without taking over the caller's reference, so the
			// managed override sees the list Java passed.
			global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event> toCache = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.FromJniHandle (native_toCache, JniHandleOwnership.DoNotTransfer);
			__this.Cache (toCache);
		}
#pragma warning restore 0169

		static Delegate cb_uncache;
#pragma warning disable 0169
		static Delegate GetUncacheHandler ()
		{
			if (cb_uncache == null)
				cb_uncache = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Uncache);
			return cb_uncache;
		}

		static IntPtr n_Uncache (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Dispatcher.EventDiskCache __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.EventDiskCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference, which is handed back to Java as
			// the return value.
			return global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.ToLocalJniHandle (__this.Uncache ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds this type to its Java class name; every method call below finds its JNI method by
		/// name and signature strings, so those strings must match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/dispatcher/EventDiskCache", typeof (EventDiskCache));

		public virtual unsafe bool IsEmpty {
			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventDiskCache']/method[@name='isEmpty' and count(parameter)=0]"
			[Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
			get {
				// Calls Java on every read; nothing is cached on the managed side, so the answer
				// reflects the Java object's current state.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEmpty.()Z", this, null);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventDiskCache']/constructor[@name='EventDiskCache' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
		[Register (".ctor", "(Lpro/piwik/sdk/Tracker;)V", "")]
		public unsafe EventDiskCache (global::Pro.Piwik.Sdk.Tracker tracker)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this constructor only
			// attaches the managed peer, so a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null tracker becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (tracker == null ? IntPtr.Zero : ((global::Java.Lang.Object)tracker).Handle);
				// Passing GetType() lets a managed subclass get an instance of its own Java class
				// rather than the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lpro/piwik/sdk/Tracker;)V", GetType (), __args);
				// The handle is stored before FinishCreateInstance runs the Java constructor;
				// TransferLocalRef makes the wrapper the owner of that reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lpro/piwik/sdk/Tracker;)V", this, __args);
			} finally {
				// Keeps the tracker wrapper alive until the JNI call returns, so its Java
				// reference is not released while Java still uses it.
				GC.KeepAlive (tracker);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventDiskCache']/method[@name='cache' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;pro.piwik.sdk.dispatcher.Event&gt;']]"
		[Register ("cache", "(Ljava/util/List;)V", "GetCache_Ljava_util_List_Handler")]
		public virtual unsafe void Cache (global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event> toCache)
		{
			// Turns the managed list into a local reference to a java.util.List that the Java
			// method can read.
			IntPtr native_toCache = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.ToLocalJniHandle (toCache);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_toCache);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("cache.(Ljava/util/List;)V", this, __args);
			} finally {
				// Runs in finally, so the local reference is freed even when the Java call throws;
				// local references are a limited resource on each thread.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_toCache);
				GC.KeepAlive (toCache);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='EventDiskCache']/method[@name='uncache' and count(parameter)=0]"
		[Register ("uncache", "()Ljava/util/List;", "GetUncacheHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event> Uncache ()
		{
			// TransferLocalRef gives the local reference from the call to the returned list
			// wrapper, which then owns it.
			return global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("uncache.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
