/*
 * Lets C# code drive an instance of the Java class com/torvaria/piwikprohelper/PiwikProAdapter
 * through JNI. Each member packs its .NET arguments into JNI argument slots on the stack. It then
 * invokes the Java method named by a "name.signature" key non-virtually through the shared
 * _members cache. Afterwards it deletes the local references it created and keeps any passed-in
 * Java peers reachable until the call returns. The public constructor creates a fresh Java object,
 * and the internal one wraps an existing handle, which is how Companion.Instance hands back what
 * Java's getInstance returns. Apart from the peer handle and the static member cache, no state is
 * kept on the managed side.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Android.App;
using Android.Runtime;
using Java.Interop;

namespace Com.Torvaria.Piwikprohelper {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']"
	[global::Android.Runtime.RegisterAttribute ("com/torvaria/piwikprohelper/PiwikProAdapter", DoNotGenerateAcw=true)]
	public sealed class PiwikProAdapter : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle taken from the JniType held by _members, so each read returns the
		/// same class reference the member cache uses for its method lookups.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's own member cache, so base operations
		/// resolve against com/torvaria/piwikprohelper/PiwikProAdapter rather than
		/// java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both read from the same _members cache as
		/// JniPeerMembers, so the Java class handle and the managed type reported to the base
		/// always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One cache for all instances, built from the JNI class name and the managed type. It
		/// looks up the Java class and each method ID by its "name.signature" key, so a mistyped
		/// key only surfaces when that member is first called.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/torvaria/piwikprohelper/PiwikProAdapter", typeof (PiwikProAdapter));

		/// <summary>
		/// Wraps a Java object that already exists. The ownership flag decides whether this wrapper
		/// takes over the passed reference, and Companion.Instance reaches this path when it
		/// converts the handle from getInstance.
		/// </summary>
		internal PiwikProAdapter (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/constructor[@name='PiwikProAdapter' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe PiwikProAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means this managed object is already tied to a Java instance,
			// and creating a second Java object would leave one of them unreferenced, so
			// construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Starts building the Java object through its no-argument constructor "()V".
				// SetHandle must bind the returned reference to this wrapper before
				// FinishCreateInstance completes construction, so these three steps have to stay
				// in this order. For this sealed class the runtime type passed in is always
				// PiwikProAdapter.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// TransferLocalRef hands the local reference over to this wrapper, so the
				// reference in __r must not be deleted again here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public unsafe string DeviceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='getDeviceId' and count(parameter)=0]"
			[Register ("getDeviceId", "()Ljava/lang/String;", "")]
			get {
				// The Java call returns a local reference to a String. GetString converts it to a
				// .NET string and, because of TransferLocalRef, also releases that reference, so
				// this getter needs no finally block.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDeviceId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setDeviceId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDeviceId", "(Ljava/lang/String;)V", "")]
			set {
				// The Java string is created before the try, so the finally below only ever
				// deletes a reference that actually exists.
				nint native_value = JNIEnv.NewString (value);
				try {
					// One slot per Java parameter, allocated on the stack and gone when the setter
					// returns. The slot count must match the parameter count in the signature
					// string.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDeviceId.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Runs even when the Java method throws, so repeated calls do not pile up
					// local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe bool IsAnonymizationOn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='isAnonymizationOn' and count(parameter)=0]"
			[Register ("isAnonymizationOn", "()Z", "")]
			get {
				// Maps the Java "()Z" result straight to bool; nothing is allocated, so nothing
				// needs releasing. Only a getter is bound for this property.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isAnonymizationOn.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='anonymization' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("anonymization", "(Z)V", "")]
		public unsafe void Anonymization (bool enabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Primitive arguments such as this bool are stored in the slot by value, so unlike the
			// string methods there is no local reference to free afterwards.
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("anonymization.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendApplicationDownload' and count(parameter)=0]"
		[Register ("sendApplicationDownload", "()V", "")]
		public unsafe void SendApplicationDownload ()
		{
			// The Java method takes no arguments, so null is passed in place of an argument
			// buffer.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendApplicationDownload.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendCampaign", "(Ljava/lang/String;)V", "")]
		public unsafe void SendCampaign (string campaignUrl)
		{
			nint native_campaignUrl = JNIEnv.NewString (campaignUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignUrl);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendCampaign.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendContentImpressionWithName' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendContentImpressionWithName", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SendContentImpressionWithName (string name, string piece, string target)
		{
			// Three separate local references, one per string. All are released in the finally,
			// and their slot order must follow the signature: name, piece, target.
			nint native_name = JNIEnv.NewString (name);
			nint native_piece = JNIEnv.NewString (piece);
			nint native_target = JNIEnv.NewString (target);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_piece);
				__args [2] = new JniArgumentValue (native_target);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendContentImpressionWithName.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_piece);
				JNIEnv.DeleteLocalRef (native_target);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendContentInteraction' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("sendContentInteraction", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SendContentInteraction (string name, string interaction, string piece, string target)
		{
			// The slot order here is name, interaction, piece, target. This differs from
			// SendContentImpressionWithName, where piece directly follows name, so take care when
			// copying argument code between the two.
			nint native_name = JNIEnv.NewString (name);
			nint native_interaction = JNIEnv.NewString (interaction);
			nint native_piece = JNIEnv.NewString (piece);
			nint native_target = JNIEnv.NewString (target);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_interaction);
				__args [2] = new JniArgumentValue (native_piece);
				__args [3] = new JniArgumentValue (native_target);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendContentInteraction.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_interaction);
				JNIEnv.DeleteLocalRef (native_piece);
				JNIEnv.DeleteLocalRef (native_target);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendCustomEvent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.Float']]"
		[Register ("sendCustomEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Float;)V", "")]
		public unsafe void SendCustomEvent (string category, string action, string path, string name, global::Java.Lang.Float value)
		{
			// Only the four strings need NewString. value is already a Java object and is passed
			// by its existing handle.
			nint native_category = JNIEnv.NewString (category);
			nint native_action = JNIEnv.NewString (action);
			nint native_path = JNIEnv.NewString (path);
			nint native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_category);
				__args [1] = new JniArgumentValue (native_action);
				__args [2] = new JniArgumentValue (native_path);
				__args [3] = new JniArgumentValue (native_name);
				// A null Float reaches Java as a null reference, so an event can be sent without a
				// value. Otherwise the peer's own handle is passed, and it is not deleted here
				// because the caller's object still owns it.
				__args [4] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendCustomEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Float;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_category);
				JNIEnv.DeleteLocalRef (native_action);
				JNIEnv.DeleteLocalRef (native_path);
				JNIEnv.DeleteLocalRef (native_name);
				// After its handle is read, nothing in this method refers to value. KeepAlive
				// stops the collector from finalizing it, which would release its Java reference,
				// while Java may still be using that handle.
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendDownload' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendDownload", "(Ljava/lang/String;)V", "")]
		public unsafe void SendDownload (string contentUrl)
		{
			nint native_contentUrl = JNIEnv.NewString (contentUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentUrl);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendDownload.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_contentUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendException' and count(parameter)=2 and parameter[1][@type='java.lang.Exception'] and parameter[2][@type='java.lang.String']]"
		[Register ("sendException", "(Ljava/lang/Exception;Ljava/lang/String;)V", "")]
		public unsafe void SendException (global::Java.Lang.Exception ex, string description)
		{
			nint native_description = JNIEnv.NewString (description);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The cast to Throwable is only there to reach Handle. A null exception is sent to
				// Java as a null reference.
				__args [0] = new JniArgumentValue (ex == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) ex).Handle);
				__args [1] = new JniArgumentValue (native_description);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendException.(Ljava/lang/Exception;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_description);
				// Keeps ex reachable until the Java call has finished with the handle taken from
				// it.
				GC.KeepAlive (ex);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendGoal' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Float']]"
		[Register ("sendGoal", "(Ljava/lang/String;Ljava/lang/Float;)V", "")]
		public unsafe void SendGoal (string goal, global::Java.Lang.Float revenue)
		{
			nint native_goal = JNIEnv.NewString (goal);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_goal);
				// Revenue is optional in the same way as the event value: a null revenue becomes a
				// Java null, and otherwise the existing handle is passed.
				__args [1] = new JniArgumentValue (revenue == null ? IntPtr.Zero : ((global::Java.Lang.Object) revenue).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendGoal.(Ljava/lang/String;Ljava/lang/Float;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_goal);
				GC.KeepAlive (revenue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendOutlink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendOutlink", "(Ljava/lang/String;)V", "")]
		public unsafe void SendOutlink (string linkUrl)
		{
			nint native_linkUrl = JNIEnv.NewString (linkUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_linkUrl);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendOutlink.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_linkUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendSearchOperation' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Integer']]"
		[Register ("sendSearchOperation", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V", "")]
		public unsafe void SendSearchOperation (string keyword, string category, global::Java.Lang.Integer count)
		{
			nint native_keyword = JNIEnv.NewString (keyword);
			nint native_category = JNIEnv.NewString (category);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_keyword);
				__args [1] = new JniArgumentValue (native_category);
				// count is a boxed Java Integer, so a null count is possible. It reaches Java as a
				// null reference, which is distinct from zero.
				__args [2] = new JniArgumentValue (count == null ? IntPtr.Zero : ((global::Java.Lang.Object) count).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendSearchOperation.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_keyword);
				JNIEnv.DeleteLocalRef (native_category);
				GC.KeepAlive (count);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendSocialInteraction' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("sendSocialInteraction", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SendSocialInteraction (string action, string network)
		{
			nint native_action = JNIEnv.NewString (action);
			nint native_network = JNIEnv.NewString (network);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_action);
				__args [1] = new JniArgumentValue (native_network);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendSocialInteraction.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_action);
				JNIEnv.DeleteLocalRef (native_network);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendView", "(Ljava/lang/String;)V", "")]
		public unsafe void SendView (string viewName)
		{
			nint native_viewName = JNIEnv.NewString (viewName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_viewName);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendView.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_viewName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='sendViews' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("sendViews", "(Ljava/util/List;)V", "")]
		public unsafe void SendViews (global::System.Collections.Generic.IList<string> screens)
		{
			// ToLocalJniHandle turns the managed list into a local reference to a Java list. Like
			// the strings, that reference is deleted in the finally.
			nint native_screens = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (screens);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_screens);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendViews.(Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_screens);
				// Keeps screens reachable until Java has finished with the list handle derived
				// from it.
				GC.KeepAlive (screens);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setCustomDimension' and count(parameter)=2 and parameter[1][@type='java.util.HashMap&lt;java.lang.Integer, java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("setCustomDimension", "(Ljava/util/HashMap;Ljava/lang/String;)V", "")]
		public unsafe void SetCustomDimension (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string> customDimensions, string screen)
		{
			// Keys are Java Integer objects because the Java parameter is a HashMap keyed by
			// Integer. The map reference is a local one, so it is released together with the
			// screen string.
			nint native_customDimensions = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, string>.ToLocalJniHandle (customDimensions);
			nint native_screen = JNIEnv.NewString (screen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_customDimensions);
				__args [1] = new JniArgumentValue (native_screen);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCustomDimension.(Ljava/util/HashMap;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_customDimensions);
				JNIEnv.DeleteLocalRef (native_screen);
				GC.KeepAlive (customDimensions);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setDispatchMode' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setDispatchMode", "(J)V", "")]
		public unsafe void SetDispatchMode (long interval)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// interval is a 64-bit value matching the "J" in the signature. Changing the C# type
			// would need a different signature and a Java method that accepts it.
			__args [0] = new JniArgumentValue (interval);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDispatchMode.(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setIncludeDefaultCustomVars' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIncludeDefaultCustomVars", "(Z)V", "")]
		public unsafe void SetIncludeDefaultCustomVars (bool include)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (include);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setIncludeDefaultCustomVars.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setOfflineCacheAge' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setOfflineCacheAge", "(J)V", "")]
		public unsafe void SetOfflineCacheAge (long cache)
		{
			// SetOfflineCacheAge and SetOfflineCacheSize take the same "(J)V" shape and differ
			// only in the method key. Swapping the two keys would still compile and run, but each
			// value would reach the other Java setting.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cache);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOfflineCacheAge.(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setOfflineCacheSize' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setOfflineCacheSize", "(J)V", "")]
		public unsafe void SetOfflineCacheSize (long cache)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cache);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOfflineCacheSize.(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setOptOut", "(Z)V", "")]
		public unsafe void SetOptOut (bool output)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (output);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOptOut.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setSessionTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSessionTimeout", "(I)V", "")]
		public unsafe void SetSessionTimeout (int timeout)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Unlike the cache settings, the timeout is a 32-bit int ("I" in the signature), so
			// values above int.MaxValue cannot be passed.
			__args [0] = new JniArgumentValue (timeout);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSessionTimeout.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setUp' and count(parameter)=4 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("setUp", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public unsafe bool SetUp (global::Android.App.Application application, string apiUrl, string siteId, string trackerName)
		{
			// This is the only method here that both passes a Java object and returns a value. The
			// three strings are created before the try and freed after the Java call.
			nint native_apiUrl = JNIEnv.NewString (apiUrl);
			nint native_siteId = JNIEnv.NewString (siteId);
			nint native_trackerName = JNIEnv.NewString (trackerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The Application is passed by its existing handle, or as a Java null when none is
				// given.
				__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_apiUrl);
				__args [2] = new JniArgumentValue (native_siteId);
				__args [3] = new JniArgumentValue (native_trackerName);
				// The Java boolean becomes the return value. The finally still runs after it is
				// read, so the strings are released and application kept alive on both normal
				// return and exception.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("setUp.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiUrl);
				JNIEnv.DeleteLocalRef (native_siteId);
				JNIEnv.DeleteLocalRef (native_trackerName);
				GC.KeepAlive (application);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setUserEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUserEmail", "(Ljava/lang/String;)V", "")]
		public unsafe void SetUserEmail (string email)
		{
			nint native_email = JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserEmail.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUserId", "(Ljava/lang/String;)V", "")]
		public unsafe void SetUserId (string userId)
		{
			nint native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserId.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='setVisitorId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setVisitorId", "(Ljava/lang/String;)V", "")]
		public unsafe void SetVisitorId (string visitorId)
		{
			nint native_visitorId = JNIEnv.NewString (visitorId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_visitorId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setVisitorId.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_visitorId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter']/method[@name='startNewSession' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("startNewSession", "(Ljava/lang/Boolean;)V", "")]
		public unsafe void StartNewSession (global::Java.Lang.Boolean preserveSessionParameters)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Java Boolean rather than a primitive, so Java can receive true, false, or null
				// when the argument is null.
				__args [0] = new JniArgumentValue (preserveSessionParameters == null ? IntPtr.Zero : ((global::Java.Lang.Object) preserveSessionParameters).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("startNewSession.(Ljava/lang/Boolean;)V", this, __args);
			} finally {
				// No local references are created in this method, so the finally only keeps the
				// argument reachable through the call.
				GC.KeepAlive (preserveSessionParameters);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter.Companion']"
		[global::Android.Runtime.RegisterAttribute ("com/torvaria/piwikprohelper/PiwikProAdapter$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Companion repeats the outer class's peer plumbing with its own _members cache, bound
			/// to the nested Java class PiwikProAdapter$Companion.
			/// </summary>
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base at Companion's cache rather than the outer class's, so its method
			/// keys resolve against the nested Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/torvaria/piwikprohelper/PiwikProAdapter$Companion", typeof (Companion));

			/// <summary>
			/// This is Companion's only constructor, so Companion objects come only from wrapping
			/// an existing Java handle.
			/// </summary>
			internal Companion (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			public unsafe global::Com.Torvaria.Piwikprohelper.PiwikProAdapter Instance {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.torvaria.piwikprohelper']/class[@name='PiwikProAdapter.Companion']/method[@name='getInstance' and count(parameter)=0]"
				[Register ("getInstance", "()Lcom/torvaria/piwikprohelper/PiwikProAdapter;", "")]
				get {
					// Calls getInstance on this Companion's Java object. GetObject then returns a
					// managed PiwikProAdapter for the result, reusing a peer the runtime already
					// has or building one through the internal constructor. TransferLocalRef
					// releases the local reference in either case.
					return global::Java.Lang.Object.GetObject<global::Com.Torvaria.Piwikprohelper.PiwikProAdapter> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInstance.()Lcom/torvaria/piwikprohelper/PiwikProAdapter;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

	}
}
