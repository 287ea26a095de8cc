/*
 * Exposes two Java classes of the analytics SDK to C# as managed peers: one wraps a tracker-bound
 * download recorder, the other a set of visit variables. Calls from C# go out through the static
 * JniPeerMembers of each class, which looks up the Java method by its name-and-signature string,
 * passes arguments packed into a stack array of JniArgumentValue, and wraps any returned
 * reference. Calls from Java come back through the static n_ callbacks, which the runtime gets
 * from the lazily cached delegates of the Get...Handler methods. Each callback finds the existing
 * managed peer and calls its virtual member, so a C# subclass override is what Java ends up
 * running. Constructors create the Java object only when the peer has no handle yet.
 */
using Android.Runtime;
using Java.Interop;
using Org.Json;
using Pro.Piwik.Sdk;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
namespace Pro.Piwik.Sdk.Extra
{
	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw = true means no Java wrapper class
	/// is produced for it, so the Java class must already exist in the SDK at run time.
	/// </summary>
	[Register("pro/piwik/sdk/extra/DownloadTracker", DoNotGenerateAcw = true)]
	public class DownloadTracker : global::Java.Lang.Object
	{
		/// <summary>
		/// Mirrors the Java constant; being const, its text is copied into any C# code that uses
		/// it.
		/// </summary>
		[Register("LOGGER_TAG")]
		protected const string LoggerTag = "PIWIK:DownloadTrackingHelper";
		/// <summary>
		/// One lookup object shared by every instance; each call string below ("name.(signature)")
		/// must match the Java method exactly, or the lookup fails when the call is made.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("pro/piwik/sdk/extra/DownloadTracker", typeof(DownloadTracker));
		/// <summary>
		/// Cached callback delegates, null until the runtime first asks for them through the
		/// matching Get...Handler method.
		/// </summary>
		private static Delegate cb_getApplicationName;
		private static Delegate cb_getVersion;
		private static Delegate cb_setVersion_Ljava_lang_String_;
		private static Delegate cb_trackOnceSendAppicationDownload_Lpro_piwik_sdk_TrackMe_;

		/// <summary>
		/// Raw JNI reference to the Java class, taken from the shared lookup object rather than
		/// from any instance.
		/// </summary>
		internal static IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get
			{
				return _members;
			}
		}

		/// <summary>
		/// Reports this binding's own Java class and managed type to the base class, which compares
		/// them with the runtime type of the instance.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference or only borrows it.
		/// </summary>
		protected DownloadTracker(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Lpro/piwik/sdk/Tracker;)V", "")]
		public unsafe DownloadTracker(global::Pro.Piwik.Sdk.Tracker tracker)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer is being attached to a Java object that already
			// exists, so constructing another one would leave an orphaned Java instance.
			if (!(Handle != IntPtr.Zero))
			{
				try
				{
					// Stack memory for the single constructor argument; it is valid only until
					// this method returns, which is long enough because the Java constructor runs
					// synchronously.
					JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
					// A null tracker is passed to Java as a null reference; what the Java
					// constructor then does is up to it.
					ptr[0] = new JniArgumentValue(tracker == null ? IntPtr.Zero : ((global::Java.Lang.Object)tracker).Handle);
					// StartCreateInstance allocates a Java object of the runtime type given by
					// GetType(), so a C# subclass gets its own Java class. The handle is set
					// before FinishCreateInstance runs the Java constructor, so any callback made
					// during construction finds this peer. TransferLocalRef lets SetHandle take
					// over and release the local reference.
					SetHandle(_members.InstanceMethods.StartCreateInstance("(Lpro/piwik/sdk/Tracker;)V", GetType(), ptr).Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance("(Lpro/piwik/sdk/Tracker;)V", this, ptr);
				}
				finally
				{
					// Keeps the tracker wrapper reachable until the JNI call has finished, since
					// ptr holds only its raw handle and a collected wrapper could release that
					// reference mid-call.
					GC.KeepAlive(tracker);
				}
			}
		}

		[Register(".ctor", "(Lpro/piwik/sdk/Tracker;Landroid/content/pm/PackageInfo;)V", "")]
		public unsafe DownloadTracker(global::Pro.Piwik.Sdk.Tracker tracker, global::Android.Content.PM.PackageInfo packageInfo)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (!(Handle != IntPtr.Zero))
			{
				try
				{
					// Argument order must follow the signature: tracker first, package info
					// second.
					JniArgumentValue* ptr = stackalloc JniArgumentValue[2];
					ptr[0] = new JniArgumentValue(tracker == null ? IntPtr.Zero : ((global::Java.Lang.Object)tracker).Handle);
					ptr[1] = new JniArgumentValue(packageInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object)packageInfo).Handle);
					SetHandle(_members.InstanceMethods.StartCreateInstance("(Lpro/piwik/sdk/Tracker;Landroid/content/pm/PackageInfo;)V", GetType(), ptr).Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance("(Lpro/piwik/sdk/Tracker;Landroid/content/pm/PackageInfo;)V", this, ptr);
				}
				finally
				{
					// Both wrappers are held alive until the call ends, for the same reason as in
					// the one-argument constructor.
					GC.KeepAlive(tracker);
					GC.KeepAlive(packageInfo);
				}
			}
		}

		/// <summary>
		/// The runtime calls this by the name given in the Register attribute when a Java subclass
		/// needs the native method for getApplicationName; the delegate is built once and then
		/// reused.
		/// </summary>
		private static Delegate GetGetApplicationNameHandler()
		{
			if (cb_getApplicationName == null)
			{
				cb_getApplicationName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetApplicationName);
			}
			return cb_getApplicationName;
		}

		/// <summary>
		/// Entry point from Java: DoNotTransfer borrows the JNI reference instead of owning it, the
		/// virtual property runs any C# override, and the result is returned to Java as a new
		/// string reference (a C# null becomes a Java null).
		/// </summary>
		private static IntPtr n_GetApplicationName(IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.DownloadTracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ApplicationName);
		}

		public virtual unsafe string ApplicationName
		{
			[Register("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
			get
			{
				// Calls getApplicationName virtually on the Java object; TransferLocalRef lets
				// GetString copy the text and then free the local reference, and a Java null
				// becomes a C# null.
				return Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getApplicationName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGetVersionHandler()
		{
			if (cb_getVersion == null)
			{
				cb_getVersion = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetVersion);
			}
			return cb_getVersion;
		}

		/// <summary>
		/// Same pattern as the application-name callback, but reading Version.
		/// </summary>
		private static IntPtr n_GetVersion(IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JNIEnv.NewString(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.DownloadTracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Version);
		}

		private static Delegate GetSetVersion_Ljava_lang_String_Handler()
		{
			if (cb_setVersion_Ljava_lang_String_ == null)
			{
				cb_setVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetVersion_Ljava_lang_String_);
			}
			return cb_setVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Both incoming references are borrowed from the JNI frame, so neither is deleted here.
		/// </summary>
		private static void n_SetVersion_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_version)
		{
			global::Pro.Piwik.Sdk.Extra.DownloadTracker @object = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.DownloadTracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string @string = Android.Runtime.JNIEnv.GetString(native_version, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a C# override of the setter see values
			// that Java code sets.
			@object.Version = @string;
		}

		public virtual unsafe string Version
		{
			[Register("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get
			{
				// The returned reference is released once it has been copied into a managed
				// string.
				return Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setVersion", "(Ljava/lang/String;)V", "GetSetVersion_Ljava_lang_String_Handler")]
			set
			{
				// NewString makes a local reference, and a null value becomes a zero handle, which
				// Java receives as null. The finally block deletes the reference even if the Java
				// setter throws, so repeated calls don't fill the local reference table.
				IntPtr intPtr = Android.Runtime.JNIEnv.NewString(value);
				try
				{
					JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
					ptr[0] = new JniArgumentValue(intPtr);
					_members.InstanceMethods.InvokeVirtualVoidMethod("setVersion.(Ljava/lang/String;)V", this, ptr);
				}
				finally
				{
					Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of the download-tracking call.
		/// </summary>
		private static Delegate GetTrackOnceSendAppicationDownload_Lpro_piwik_sdk_TrackMe_Handler()
		{
			if (cb_trackOnceSendAppicationDownload_Lpro_piwik_sdk_TrackMe_ == null)
			{
				cb_trackOnceSendAppicationDownload_Lpro_piwik_sdk_TrackMe_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_TrackOnceSendAppicationDownload_Lpro_piwik_sdk_TrackMe_);
			}
			return cb_trackOnceSendAppicationDownload_Lpro_piwik_sdk_TrackMe_;
		}

		/// <summary>
		/// Looks up both peers without taking ownership and passes the TrackMe wrapper to the
		/// virtual method, so an override sees the same object Java passed.
		/// </summary>
		private static void n_TrackOnceSendAppicationDownload_Lpro_piwik_sdk_TrackMe_(IntPtr jnienv, IntPtr native__this, IntPtr native_baseTrackme)
		{
			global::Pro.Piwik.Sdk.Extra.DownloadTracker @object = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.DownloadTracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Pro.Piwik.Sdk.TrackMe trackMe = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe>(native_baseTrackme, JniHandleOwnership.DoNotTransfer);
			@object.TrackOnceSendAppicationDownload(trackMe);
		}

		/// <summary>
		/// Holds no state on the C# side: every call goes straight to the Java method, and whatever
		/// it does with the given TrackMe happens in Java.
		/// </summary>
		[Register("trackOnceSendAppicationDownload", "(Lpro/piwik/sdk/TrackMe;)V", "GetTrackOnceSendAppicationDownload_Lpro_piwik_sdk_TrackMe_Handler")]
		public virtual unsafe void TrackOnceSendAppicationDownload(global::Pro.Piwik.Sdk.TrackMe baseTrackme)
		{
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
				// A null baseTrackme is passed as a Java null reference and is not checked here.
				ptr[0] = new JniArgumentValue(baseTrackme == null ? IntPtr.Zero : ((global::Java.Lang.Object)baseTrackme).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("trackOnceSendAppicationDownload.(Lpro/piwik/sdk/TrackMe;)V", this, ptr);
			}
			finally
			{
				GC.KeepAlive(baseTrackme);
			}
		}
	}
	/// <summary>
	/// Same binding pattern as the download tracker, for the Java class that holds indexed
	/// name/value variables and applies them to a TrackMe.
	/// </summary>
	[Register("pro/piwik/sdk/extra/CustomVariables", DoNotGenerateAcw = true)]
	public class CustomVariables : global::Java.Lang.Object
	{
		/// <summary>
		/// Mirrors the Java constant; nothing in this class checks lengths against it.
		/// </summary>
		[Register("MAX_LENGTH")]
		protected const int MaxLength = 200;
		/// <summary>
		/// Shared lookup object for this class; the two put overloads stay apart only because their
		/// signature strings differ.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("pro/piwik/sdk/extra/CustomVariables", typeof(CustomVariables));
		/// <summary>
		/// Lazily filled callback delegates, one for each overridable Java method below.
		/// </summary>
		private static Delegate cb_injectVisitVariables_Lpro_piwik_sdk_TrackMe_;
		private static Delegate cb_put_ILjava_lang_String_Ljava_lang_String_;
		private static Delegate cb_put_Ljava_lang_String_Lorg_json_JSONArray_;
		private static Delegate cb_putAll_Lpro_piwik_sdk_extra_CustomVariables_;
		private static Delegate cb_removeAll;
		private static Delegate cb_resetDefaultCustomVariables;
		private static Delegate cb_size;
		private static Delegate cb_toVisitVariables;

		internal static IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get
			{
				return _members;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}

		protected CustomVariables(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe CustomVariables()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (!(Handle != IntPtr.Zero))
			{
				// The no-argument constructor passes a null argument pointer because there is
				// nothing to marshal.
				SetHandle(_members.InstanceMethods.StartCreateInstance("()V", GetType(), null).Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}
		}

		[Register(".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CustomVariables(string json)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (!(Handle != IntPtr.Zero))
			{
				// The JSON text becomes a local Java string that is deleted after the constructor
				// returns; Java keeps its own reference if it needs one. A null json reaches Java
				// as null.
				IntPtr intPtr = Android.Runtime.JNIEnv.NewString(json);
				try
				{
					JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
					ptr[0] = new JniArgumentValue(intPtr);
					SetHandle(_members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), ptr).Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, ptr);
				}
				finally
				{
					Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				}
			}
		}

		[Register(".ctor", "(Lpro/piwik/sdk/extra/CustomVariables;)V", "")]
		public unsafe CustomVariables(global::Pro.Piwik.Sdk.Extra.CustomVariables variables)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (!(Handle != IntPtr.Zero))
			{
				try
				{
					JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
					// Passes the other instance's Java handle; the Java constructor builds the new
					// object from it.
					ptr[0] = new JniArgumentValue(variables == null ? IntPtr.Zero : ((global::Java.Lang.Object)variables).Handle);
					SetHandle(_members.InstanceMethods.StartCreateInstance("(Lpro/piwik/sdk/extra/CustomVariables;)V", GetType(), ptr).Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance("(Lpro/piwik/sdk/extra/CustomVariables;)V", this, ptr);
				}
				finally
				{
					GC.KeepAlive(variables);
				}
			}
		}

		private static Delegate GetInjectVisitVariables_Lpro_piwik_sdk_TrackMe_Handler()
		{
			if (cb_injectVisitVariables_Lpro_piwik_sdk_TrackMe_ == null)
			{
				cb_injectVisitVariables_Lpro_piwik_sdk_TrackMe_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InjectVisitVariables_Lpro_piwik_sdk_TrackMe_);
			}
			return cb_injectVisitVariables_Lpro_piwik_sdk_TrackMe_;
		}

		/// <summary>
		/// Return path to Java: ToLocalJniHandle gives Java a new local reference to the returned
		/// TrackMe, or zero if the override returned null.
		/// </summary>
		private static IntPtr n_InjectVisitVariables_Lpro_piwik_sdk_TrackMe_(IntPtr jnienv, IntPtr native__this, IntPtr native_trackMe)
		{
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).InjectVisitVariables(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe>(native_trackMe, JniHandleOwnership.DoNotTransfer)));
		}

		[Register("injectVisitVariables", "(Lpro/piwik/sdk/TrackMe;)Lpro/piwik/sdk/TrackMe;", "GetInjectVisitVariables_Lpro_piwik_sdk_TrackMe_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.TrackMe InjectVisitVariables(global::Pro.Piwik.Sdk.TrackMe trackMe)
		{
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
				ptr[0] = new JniArgumentValue(trackMe == null ? IntPtr.Zero : trackMe.Handle);
				// The returned reference is taken over with TransferLocalRef. GetObject reuses a
				// peer that already exists, so if Java returns the same object it was given, this
				// returns the same C# instance as trackMe.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe>(_members.InstanceMethods.InvokeVirtualObjectMethod("injectVisitVariables.(Lpro/piwik/sdk/TrackMe;)Lpro/piwik/sdk/TrackMe;", this, ptr).Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(trackMe);
			}
		}

		private static Delegate GetPut_ILjava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_put_ILjava_lang_String_Ljava_lang_String_ == null)
			{
				cb_put_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_L)n_Put_ILjava_lang_String_Ljava_lang_String_);
			}
			return cb_put_ILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The int index comes through unchanged; both strings are borrowed and copied into managed
		/// strings before the virtual Put runs.
		/// </summary>
		private static IntPtr n_Put_ILjava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, int index, IntPtr native_name, IntPtr native_value)
		{
			global::Pro.Piwik.Sdk.Extra.CustomVariables @object = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string @string = Android.Runtime.JNIEnv.GetString(native_name, JniHandleOwnership.DoNotTransfer);
			string string2 = Android.Runtime.JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(@object.Put(index, @string, string2));
		}

		[Register("put", "(ILjava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/CustomVariables;", "GetPut_ILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.CustomVariables Put(int index, string name, string value)
		{
			// Both Java strings are created before the call and deleted in the finally block
			// whether or not Java throws.
			IntPtr intPtr = Android.Runtime.JNIEnv.NewString(name);
			IntPtr intPtr2 = Android.Runtime.JNIEnv.NewString(value);
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[3];
				// Example: Put(1, "plan", "pro") sends int 1 and two Java strings and returns the
				// CustomVariables object that Java returns, so calls can be chained.
				ptr[0] = new JniArgumentValue(index);
				ptr[1] = new JniArgumentValue(intPtr);
				ptr[2] = new JniArgumentValue(intPtr2);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(_members.InstanceMethods.InvokeVirtualObjectMethod("put.(ILjava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/CustomVariables;", this, ptr).Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				Android.Runtime.JNIEnv.DeleteLocalRef(intPtr2);
			}
		}

		private static Delegate GetPut_Ljava_lang_String_Lorg_json_JSONArray_Handler()
		{
			if (cb_put_Ljava_lang_String_Lorg_json_JSONArray_ == null)
			{
				cb_put_Ljava_lang_String_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_Put_Ljava_lang_String_Lorg_json_JSONArray_);
			}
			return cb_put_Ljava_lang_String_Lorg_json_JSONArray_;
		}

		/// <summary>
		/// In this overload the first Java argument is a string, not an int, and the JSONArray is
		/// looked up as a borrowed peer.
		/// </summary>
		private static IntPtr n_Put_Ljava_lang_String_Lorg_json_JSONArray_(IntPtr jnienv, IntPtr native__this, IntPtr native_index, IntPtr native_values)
		{
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Put(Android.Runtime.JNIEnv.GetString(native_index, JniHandleOwnership.DoNotTransfer), global::Java.Lang.Object.GetObject<JSONArray>(native_values, JniHandleOwnership.DoNotTransfer)));
		}

		[Register("put", "(Ljava/lang/String;Lorg/json/JSONArray;)Lpro/piwik/sdk/extra/CustomVariables;", "GetPut_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.CustomVariables Put(string index, JSONArray values)
		{
			IntPtr intPtr = Android.Runtime.JNIEnv.NewString(index);
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[2];
				ptr[0] = new JniArgumentValue(intPtr);
				// The JSONArray goes by handle and is kept alive in the finally block until the
				// call ends.
				ptr[1] = new JniArgumentValue(values == null ? IntPtr.Zero : ((global::Java.Lang.Object)values).Handle);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(_members.InstanceMethods.InvokeVirtualObjectMethod("put.(Ljava/lang/String;Lorg/json/JSONArray;)Lpro/piwik/sdk/extra/CustomVariables;", this, ptr).Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Only the string was created here, so only it is deleted; the array reference
				// belongs to its wrapper.
				Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				GC.KeepAlive(values);
			}
		}

		private static Delegate GetPutAll_Lpro_piwik_sdk_extra_CustomVariables_Handler()
		{
			if (cb_putAll_Lpro_piwik_sdk_extra_CustomVariables_ == null)
			{
				cb_putAll_Lpro_piwik_sdk_extra_CustomVariables_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_PutAll_Lpro_piwik_sdk_extra_CustomVariables_);
			}
			return cb_putAll_Lpro_piwik_sdk_extra_CustomVariables_;
		}

		/// <summary>
		/// Both the receiver and the source instance are borrowed peers; the result goes back to
		/// Java as a new local reference.
		/// </summary>
		private static IntPtr n_PutAll_Lpro_piwik_sdk_extra_CustomVariables_(IntPtr jnienv, IntPtr native__this, IntPtr native_customVariables)
		{
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PutAll(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(native_customVariables, JniHandleOwnership.DoNotTransfer)));
		}

		[Register("putAll", "(Lpro/piwik/sdk/extra/CustomVariables;)Lpro/piwik/sdk/extra/CustomVariables;", "GetPutAll_Lpro_piwik_sdk_extra_CustomVariables_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.CustomVariables PutAll(global::Pro.Piwik.Sdk.Extra.CustomVariables customVariables)
		{
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
				// A null source is passed as a Java null; how the merge treats it is decided in
				// Java.
				ptr[0] = new JniArgumentValue(customVariables == null ? IntPtr.Zero : ((global::Java.Lang.Object)customVariables).Handle);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(_members.InstanceMethods.InvokeVirtualObjectMethod("putAll.(Lpro/piwik/sdk/extra/CustomVariables;)Lpro/piwik/sdk/extra/CustomVariables;", this, ptr).Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				GC.KeepAlive(customVariables);
			}
		}

		private static Delegate GetRemoveAllHandler()
		{
			if (cb_removeAll == null)
			{
				cb_removeAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_RemoveAll);
			}
			return cb_removeAll;
		}

		/// <summary>
		/// A void callback, so nothing is marshalled back to Java.
		/// </summary>
		private static void n_RemoveAll(IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoveAll();
		}

		[Register("removeAll", "()V", "GetRemoveAllHandler")]
		public virtual unsafe void RemoveAll()
		{
			// A void call with no arguments, hence the null argument pointer.
			_members.InstanceMethods.InvokeVirtualVoidMethod("removeAll.()V", this, null);
		}

		private static Delegate GetResetDefaultCustomVariablesHandler()
		{
			if (cb_resetDefaultCustomVariables == null)
			{
				cb_resetDefaultCustomVariables = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ResetDefaultCustomVariables);
			}
			return cb_resetDefaultCustomVariables;
		}

		private static IntPtr n_ResetDefaultCustomVariables(IntPtr jnienv, IntPtr native__this)
		{
			// Same return path as the other callbacks that return an object: a new local
			// reference, or zero for null.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResetDefaultCustomVariables());
		}

		[Register("resetDefaultCustomVariables", "()Lpro/piwik/sdk/extra/CustomVariables;", "GetResetDefaultCustomVariablesHandler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.CustomVariables ResetDefaultCustomVariables()
		{
			// Wraps whatever CustomVariables object Java returns; it may be this same peer if Java
			// returns itself.
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(_members.InstanceMethods.InvokeVirtualObjectMethod("resetDefaultCustomVariables.()Lpro/piwik/sdk/extra/CustomVariables;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate GetSizeHandler()
		{
			if (cb_size == null)
			{
				cb_size = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_Size);
			}
			return cb_size;
		}

		/// <summary>
		/// A Java int maps straight to a C# int, so no handle conversion is needed.
		/// </summary>
		private static int n_Size(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Size();
		}

		[Register("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size()
		{
			// InvokeVirtualInt32Method returns the Java int unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method("size.()I", this, null);
		}

		private static Delegate GetToVisitVariablesHandler()
		{
			if (cb_toVisitVariables == null)
			{
				cb_toVisitVariables = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToVisitVariables);
			}
			return cb_toVisitVariables;
		}

		private static IntPtr n_ToVisitVariables(IntPtr jnienv, IntPtr native__this)
		{
			// The TrackMe built by the virtual method goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.CustomVariables>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToVisitVariables());
		}

		[Register("toVisitVariables", "()Lpro/piwik/sdk/TrackMe;", "GetToVisitVariablesHandler")]
		public virtual unsafe global::Pro.Piwik.Sdk.TrackMe ToVisitVariables()
		{
			// The TrackMe returned by Java is wrapped with TransferLocalRef, so the wrapper owns
			// the reference and the caller need not release anything.
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe>(_members.InstanceMethods.InvokeVirtualObjectMethod("toVisitVariables.()Lpro/piwik/sdk/TrackMe;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
