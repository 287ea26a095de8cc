/*
 * Wraps a Java factory, built around an API URL, that turns a list of Event objects into a list of
 * Packet objects. BuildPackets converts the managed event list into a Java list, calls Java, and
 * wraps the returned packet list; its n_ handler lets Java reach a managed override. SplitQuery is
 * a static helper that sends a query string to Java and returns the resulting string map, and
 * PageSize mirrors a Java constant.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Dispatcher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='PacketFactory']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/dispatcher/PacketFactory", DoNotGenerateAcw=true)]
	public class PacketFactory : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java factory class, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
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
		/// Used by the runtime to wrap an existing Java factory; transfer says whether the wrapper
		/// owns the given reference.
		/// </summary>
		protected PacketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The empty connector string means Java has no route into managed code for this static
		/// method, so it cannot be overridden.
		/// </summary>
		[global::Android.Runtime.Register ("splitQuery", "(Ljava/lang/String;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> SplitQuery (string encodedQuery)
		{
			// Converted before the try, so the finally always has a reference to delete.
			IntPtr native_encodedQuery = JNIEnv.NewString (encodedQuery);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encodedQuery);
				// Static call: only the argument array is passed, with no instance handle.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("splitQuery.(Ljava/lang/String;)Ljava/util/Map;", __args);
				// JavaDictionary wraps the returned Map and takes over its local reference; keys
				// and values are read as strings.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encodedQuery);
			}
		}

		/// <summary>
		/// As a const, the value 20 is copied into every calling assembly at build time, so a
		/// change on the Java side is not seen until this line is updated and callers are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("PAGE_SIZE")]
		public const int PageSize = (int) 20;

		static Delegate cb_buildPackets_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and caches it; the Register attribute on BuildPackets names
		/// this method as its connector.
		/// </summary>
		static Delegate GetBuildPackets_Ljava_util_List_Handler ()
		{
			if (cb_buildPackets_Ljava_util_List_ == null)
				cb_buildPackets_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BuildPackets_Ljava_util_List_);
			return cb_buildPackets_Ljava_util_List_;
		}

		static IntPtr n_BuildPackets_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_events)
		{
			global::Pro.Piwik.Sdk.Dispatcher.PacketFactory __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Dispatcher.PacketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps Java's event list without taking over the caller's reference.
			global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event> events = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.FromJniHandle (native_events, JniHandleOwnership.DoNotTransfer);
			// The managed override's packet list becomes a new local reference, which is handed
			// back to Java as the result.
			return global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.ToLocalJniHandle (__this.BuildPackets (events));
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds this type to its Java class; the signature strings below must match the Java
		/// declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/dispatcher/PacketFactory", typeof (PacketFactory));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='PacketFactory']/constructor[@name='PacketFactory' and count(parameter)=1 and parameter[1][@type='java.net.URL']]"
		[Register (".ctor", "(Ljava/net/URL;)V", "")]
		public unsafe PacketFactory (global::Java.Net.URL apiUrl)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null apiUrl becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (apiUrl == null ? IntPtr.Zero : ((global::Java.Lang.Object) apiUrl).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URL;)V", GetType (), __args);
				// The handle is stored before the Java constructor runs; TransferLocalRef makes
				// the wrapper own the reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URL;)V", this, __args);
			} finally {
				GC.KeepAlive (apiUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.dispatcher']/class[@name='PacketFactory']/method[@name='buildPackets' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;pro.piwik.sdk.dispatcher.Event&gt;']]"
		[Register ("buildPackets", "(Ljava/util/List;)Ljava/util/List;", "GetBuildPackets_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Packet> BuildPackets (global::System.Collections.Generic.IList<global::Pro.Piwik.Sdk.Dispatcher.Event> events)
		{
			// Turns the managed events into a local reference to a java.util.List for the Java
			// call.
			IntPtr native_events = global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Event>.ToLocalJniHandle (events);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_events);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildPackets.(Ljava/util/List;)Ljava/util/List;", this, __args);
				// TransferLocalRef gives the returned list's reference to the wrapper, whose items
				// are read as Packet objects.
				return global::Android.Runtime.JavaList<global::Pro.Piwik.Sdk.Dispatcher.Packet>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally, so the list reference is released even when buildPackets
				// throws; KeepAlive holds the managed list until then.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_events);
				GC.KeepAlive (events);
			}
		}
	}
}
