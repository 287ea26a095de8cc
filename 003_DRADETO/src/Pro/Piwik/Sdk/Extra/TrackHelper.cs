/*
 * Exposes the Java TrackHelper to C# so that each public method forwards its arguments over JNI to
 * the Java method of the same name and wraps the Java object it returns. Calls run in two
 * directions. A managed call builds a JniArgumentValue array, invokes the Java virtual method
 * through _members by its name-and-signature id, and wraps the result. A Java call into an
 * overriding managed subclass arrives at an n_ callback, which unwraps the arguments, calls the
 * managed virtual method and returns a new local reference. Each Java method is tied to its
 * callback by a Register attribute naming a Get...Handler method, which creates the callback
 * delegate on first use and caches it in a static field shared by all instances.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra
{
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper", DoNotGenerateAcw=true)]
	public partial class TrackHelper : global::Java.Lang.Object {
		static Delegate? cb_exception_Ljava_lang_Throwable_;
		static Delegate? cb_goal_Ljava_lang_String_;
		static Delegate? cb_impression_Ljava_lang_String_;
		static Delegate? cb_interaction_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_order_Ljava_lang_String_I;
		static Delegate? cb_outlink_Ljava_lang_String_;
		static Delegate? cb_resetDefaultCustomVariables;
		static Delegate? cb_screen_Landroid_app_Activity_;
		static Delegate? cb_screen_Ljava_lang_String_;
		static Delegate? cb_screens_Landroid_app_Application_;
		static Delegate? cb_screens_Ljava_util_List_;
		static Delegate? cb_search_Ljava_lang_String_;
		static Delegate? cb_sendApplicationDownload;
		static Delegate? cb_sendDownload_Ljava_lang_String_;
		static Delegate? cb_socialInteraction_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_uncaughtExceptions;
		static Delegate? cb_variable_ILjava_lang_String_Ljava_lang_String_;
		static Delegate? cb_visitVariables_ILjava_lang_String_Ljava_lang_String_;
		static Delegate? cb_visitVariables_Lpro_piwik_sdk_extra_CustomVariables_;

		/// <summary>
		/// Raw JNI handle of the Java TrackHelper class, read from the class reference held by
		/// _members rather than looked up again on each read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same _members table this class uses for its own
		/// method and field lookups, so calls made through the base resolve against TrackHelper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class of this wrapper from the same _members reference that class_ref
		/// reads.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the Type that _members was built for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. transfer tells the base whether
		/// this wrapper takes over the given reference or only borrows it, as the DoNotTransfer and
		/// TransferLocalRef lookups below do.
		/// </summary>
		protected TrackHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate, null until the handler below first runs; being static, one
		/// delegate serves every instance.
		/// </summary>
		static Delegate? cb_audienceManagerSetProfileAttribute_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on AudienceManagerSetProfileAttribute
		/// rather than called from C#. The null check means the delegate is created once, and later
		/// calls return the cached one.
		/// </summary>
		static Delegate GetAudienceManagerSetProfileAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_audienceManagerSetProfileAttribute_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_audienceManagerSetProfileAttribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AudienceManagerSetProfileAttribute_Ljava_lang_String_Ljava_lang_String_);
			return cb_audienceManagerSetProfileAttribute_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point Java uses when audienceManagerSetProfileAttribute runs on an object whose
		/// peer is managed, so a C# override of the virtual method takes effect.
		/// </summary>
		static global::System.IntPtr n_AudienceManagerSetProfileAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
		{
			// DoNotTransfer because the JNI caller still owns native__this and the argument
			// handles; the wrapper and strings here only borrow them for the call.
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent __ret = __this.AudienceManagerSetProfileAttribute (name, value);
			// Returns a new local reference to the managed result, which the Java caller receives
			// as the method's return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='audienceManagerSetProfileAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("audienceManagerSetProfileAttribute", "(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$AudienceManagerSetProfileAttributesEvent;", "GetAudienceManagerSetProfileAttribute_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent AudienceManagerSetProfileAttribute (string? name, string? value)
		{
			// Both arguments become new Java strings held as local references, which the finally
			// block deletes whether or not the Java call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// Arguments are laid out on the stack in the order of the signature's two String
				// entries; swapping them would send value as name and name as value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_value);
				// The id is the Java method name, a dot, then its JNI signature: two Strings in,
				// the nested class TrackHelper$AudienceManagerSetProfileAttributesEvent out.
				// Virtual invocation lets a Java override run.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("audienceManagerSetProfileAttribute.(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$AudienceManagerSetProfileAttributesEvent;", this, __args);
				// TransferLocalRef gives the wrapper ownership of the returned local reference;
				// unlike Campaign, the result is declared non-nullable and forced with !.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AudienceManagerSetProfileAttributesEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The strings are deleted only here, after the call returns, because Java reads
				// them during the call.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache for the campaign callback delegate, filled by
		/// GetCampaign_Ljava_lang_String_Handler.
		/// </summary>
		static Delegate? cb_campaign_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same one-time lazy creation as the profile-attribute handler, for a callback that takes
		/// a single string.
		/// </summary>
		static Delegate GetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_campaign_Ljava_lang_String_ == null)
				cb_campaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Campaign_Ljava_lang_String_);
			return cb_campaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to campaign. The managed Campaign returns a TrackHelper, which
		/// goes back to Java as a local reference like any other object.
		/// </summary>
		static IntPtr n_Campaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.TrackHelper __ret = __this.Campaign (url);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='campaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("campaign", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper;", "GetCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper? Campaign (string? url)
		{
			// The url string is a local reference created before the try and deleted in its
			// finally block.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// Signature (Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper; reads as one
				// String in and a TrackHelper out.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("campaign.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper;", this, __args);
				// The wrapped result keeps its nullable type here, with no ! applied.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Cache for the cartUpdate callback delegate.
		/// </summary>
		static Delegate? cb_cartUpdate_I;
#pragma warning disable 0169
		/// <summary>
		/// Named after the managed InvokeCartUpdate; the Register attribute ties it to the Java
		/// name cartUpdate.
		/// </summary>
		static Delegate GetInvokeCartUpdate_IHandler ()
		{
			if (cb_cartUpdate_I == null)
				cb_cartUpdate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_InvokeCartUpdate_I);
			return cb_cartUpdate_I;
		}

		/// <summary>
		/// grandTotal arrives as a plain int, so unlike the string callbacks no handle conversion
		/// is needed.
		/// </summary>
		static IntPtr n_InvokeCartUpdate_I (IntPtr jnienv, IntPtr native__this, int grandTotal)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate __ret = __this.InvokeCartUpdate (grandTotal);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='cartUpdate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("cartUpdate", "(I)Lpro/piwik/sdk/extra/TrackHelper$CartUpdate;", "GetInvokeCartUpdate_IHandler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate? InvokeCartUpdate (int grandTotal)
		{
			// An int argument creates no local reference, so this method needs no try/finally. For
			// example, a grandTotal of 1500 is copied straight into the single argument slot.
			const string __id = "cartUpdate.(I)Lpro/piwik/sdk/extra/TrackHelper$CartUpdate;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (grandTotal);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cache for the dimension callback delegate.
		/// </summary>
		static Delegate? cb_dimension_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDimension_ILjava_lang_String_Handler ()
		{
			if (cb_dimension_ILjava_lang_String_ == null)
				cb_dimension_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_Dimension_ILjava_lang_String_);
			return cb_dimension_ILjava_lang_String_;
		}

		/// <summary>
		/// index stays an int, while the dimension value is converted from its Java string handle.
		/// </summary>
		static IntPtr n_Dimension_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_dimensionValue)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string dimensionValue = JNIEnv.GetString (native_dimensionValue, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.TrackHelper __ret = __this.Dimension (index, dimensionValue);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='dimension' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("dimension", "(ILjava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper;", "GetDimension_ILjava_lang_String_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper? Dimension (int index, string? dimensionValue)
		{
			// Only the string needs a local reference; index goes in by value as the first
			// argument.
			IntPtr native_dimensionValue = JNIEnv.NewString (dimensionValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (native_dimensionValue);
				// Signature (ILjava/lang/String;) means int index first and String value second,
				// which is why __args[0] holds index and __args[1] the string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("dimension.(ILjava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_dimensionValue);
			}
		}

		/// <summary>
		/// Cache for the ecommerceAddToCart callback delegate.
		/// </summary>
		static Delegate? cb_ecommerceAddToCart_Lpro_piwik_sdk_extra_EcommerceProducts_;
#pragma warning disable 0169
		static Delegate GetInvokeEcommerceAddToCart_Lpro_piwik_sdk_extra_EcommerceProducts_Handler ()
		{
			if (cb_ecommerceAddToCart_Lpro_piwik_sdk_extra_EcommerceProducts_ == null)
				cb_ecommerceAddToCart_Lpro_piwik_sdk_extra_EcommerceProducts_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeEcommerceAddToCart_Lpro_piwik_sdk_extra_EcommerceProducts_);
			return cb_ecommerceAddToCart_Lpro_piwik_sdk_extra_EcommerceProducts_;
		}

		/// <summary>
		/// Callback for Java calls to ecommerceAddToCart. products is typed nullable and passed on
		/// with !, so a managed override can still be handed null.
		/// </summary>
		static IntPtr n_InvokeEcommerceAddToCart_Lpro_piwik_sdk_extra_EcommerceProducts_ (IntPtr jnienv, IntPtr native__this, IntPtr native_products)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (native_products, JniHandleOwnership.DoNotTransfer);
			global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceAddToCart __ret = __this.InvokeEcommerceAddToCart (products!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='ecommerceAddToCart' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.EcommerceProducts']]"
		[Register ("ecommerceAddToCart", "(Lpro/piwik/sdk/extra/EcommerceProducts;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceAddToCart;", "GetInvokeEcommerceAddToCart_Lpro_piwik_sdk_extra_EcommerceProducts_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceAddToCart? InvokeEcommerceAddToCart (global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products)
		{
			// __id names the exact overload, including the EcommerceProducts parameter and the
			// nested result type.
			const string __id = "ecommerceAddToCart.(Lpro/piwik/sdk/extra/EcommerceProducts;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceAddToCart;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Java object goes in by its existing handle, so no reference is created or
				// deleted here. A null products becomes IntPtr.Zero, which JNI reads as Java null.
				__args [0] = new JniArgumentValue (products == null ? IntPtr.Zero : ((global::Java.Lang.Object) products).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceAddToCart> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps the products wrapper reachable until after the Java call, so the
				// garbage collector cannot finalize it and release its handle while Java is still
				// using it.
				GC.KeepAlive (products);
			}
		}

		/// <summary>
		/// Cache for the ecommerceCartUpdate callback delegate.
		/// </summary>
		static Delegate? cb_ecommerceCartUpdate_Lpro_piwik_sdk_extra_EcommerceProducts_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Two object arguments give the same delegate shape as the profile-attribute handler.
		/// </summary>
		static Delegate GetInvokeEcommerceCartUpdate_Lpro_piwik_sdk_extra_EcommerceProducts_Ljava_lang_String_Handler ()
		{
			if (cb_ecommerceCartUpdate_Lpro_piwik_sdk_extra_EcommerceProducts_Ljava_lang_String_ == null)
				cb_ecommerceCartUpdate_Lpro_piwik_sdk_extra_EcommerceProducts_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_InvokeEcommerceCartUpdate_Lpro_piwik_sdk_extra_EcommerceProducts_Ljava_lang_String_);
			return cb_ecommerceCartUpdate_Lpro_piwik_sdk_extra_EcommerceProducts_Ljava_lang_String_;
		}

		/// <summary>
		/// Here grandTotal is a Java String, unlike the int taken by cartUpdate. For example, a
		/// total of 1500 arrives as the text "1500" and reaches the managed method as that string.
		/// </summary>
		static IntPtr n_InvokeEcommerceCartUpdate_Lpro_piwik_sdk_extra_EcommerceProducts_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_products, IntPtr native_grandTotal)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (native_products, JniHandleOwnership.DoNotTransfer);
			string grandTotal = JNIEnv.GetString (native_grandTotal, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceCartUpdate __ret = __this.InvokeEcommerceCartUpdate (products!, grandTotal);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='ecommerceCartUpdate' and count(parameter)=2 and parameter[1][@type='pro.piwik.sdk.extra.EcommerceProducts'] and parameter[2][@type='java.lang.String']]"
		[Register ("ecommerceCartUpdate", "(Lpro/piwik/sdk/extra/EcommerceProducts;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceCartUpdate;", "GetInvokeEcommerceCartUpdate_Lpro_piwik_sdk_extra_EcommerceProducts_Ljava_lang_String_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceCartUpdate? InvokeEcommerceCartUpdate (global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products, string? grandTotal)
		{
			const string __id = "ecommerceCartUpdate.(Lpro/piwik/sdk/extra/EcommerceProducts;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceCartUpdate;";
			// Only grandTotal needs a new local reference; products reuses its existing handle.
			IntPtr native_grandTotal = JNIEnv.NewString (grandTotal);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// products fills the first slot and grandTotal the second, matching the signature
				// order.
				__args [0] = new JniArgumentValue (products == null ? IntPtr.Zero : ((global::Java.Lang.Object) products).Handle);
				__args [1] = new JniArgumentValue (native_grandTotal);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceCartUpdate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Two kinds of cleanup: the method deletes the string reference it created, and it
				// only keeps products alive, because that handle belongs to the products wrapper.
				JNIEnv.DeleteLocalRef (native_grandTotal);
				GC.KeepAlive (products);
			}
		}

		/// <summary>
		/// Cache for the ecommerceOrder callback delegate.
		/// </summary>
		static Delegate? cb_ecommerceOrder_Ljava_lang_String_Ljava_lang_String_Lpro_piwik_sdk_extra_EcommerceProducts_;
#pragma warning disable 0169
		/// <summary>
		/// Three object arguments, so the delegate cast takes one more IntPtr than the two-argument
		/// handlers.
		/// </summary>
		static Delegate GetInvokeEcommerceOrder_Ljava_lang_String_Ljava_lang_String_Lpro_piwik_sdk_extra_EcommerceProducts_Handler ()
		{
			if (cb_ecommerceOrder_Ljava_lang_String_Ljava_lang_String_Lpro_piwik_sdk_extra_EcommerceProducts_ == null)
				cb_ecommerceOrder_Ljava_lang_String_Ljava_lang_String_Lpro_piwik_sdk_extra_EcommerceProducts_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_InvokeEcommerceOrder_Ljava_lang_String_Ljava_lang_String_Lpro_piwik_sdk_extra_EcommerceProducts_);
			return cb_ecommerceOrder_Ljava_lang_String_Ljava_lang_String_Lpro_piwik_sdk_extra_EcommerceProducts_;
		}

		/// <summary>
		/// Arguments keep the Java order: order id, grand total, then products.
		/// </summary>
		static IntPtr n_InvokeEcommerceOrder_Ljava_lang_String_Ljava_lang_String_Lpro_piwik_sdk_extra_EcommerceProducts_ (IntPtr jnienv, IntPtr native__this, IntPtr native_orderId, IntPtr native_grandTotal, IntPtr native_products)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string orderId = JNIEnv.GetString (native_orderId, JniHandleOwnership.DoNotTransfer)!;
			string grandTotal = JNIEnv.GetString (native_grandTotal, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (native_products, JniHandleOwnership.DoNotTransfer);
			global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder __ret = __this.InvokeEcommerceOrder (orderId, grandTotal, products!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='ecommerceOrder' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='pro.piwik.sdk.extra.EcommerceProducts']]"
		[Register ("ecommerceOrder", "(Ljava/lang/String;Ljava/lang/String;Lpro/piwik/sdk/extra/EcommerceProducts;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;", "GetInvokeEcommerceOrder_Ljava_lang_String_Ljava_lang_String_Lpro_piwik_sdk_extra_EcommerceProducts_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder? InvokeEcommerceOrder (string? orderId, string? grandTotal, global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products)
		{
			const string __id = "ecommerceOrder.(Ljava/lang/String;Ljava/lang/String;Lpro/piwik/sdk/extra/EcommerceProducts;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceOrder;";
			IntPtr native_orderId = JNIEnv.NewString (orderId);
			// Two strings get new local references; products, last in the signature, is passed by
			// its handle.
			IntPtr native_grandTotal = JNIEnv.NewString (grandTotal);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_orderId);
				__args [1] = new JniArgumentValue (native_grandTotal);
				// Null products becomes IntPtr.Zero, as in the other ecommerce methods.
				__args [2] = new JniArgumentValue (products == null ? IntPtr.Zero : ((global::Java.Lang.Object) products).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both strings are deleted and products is kept alive even if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_orderId);
				JNIEnv.DeleteLocalRef (native_grandTotal);
				GC.KeepAlive (products);
			}
		}

		/// <summary>
		/// Cache for the ecommerceProductDetailView callback delegate.
		/// </summary>
		static Delegate? cb_ecommerceProductDetailView_Lpro_piwik_sdk_extra_EcommerceProducts_;
#pragma warning disable 0169
		static Delegate GetInvokeEcommerceProductDetailView_Lpro_piwik_sdk_extra_EcommerceProducts_Handler ()
		{
			if (cb_ecommerceProductDetailView_Lpro_piwik_sdk_extra_EcommerceProducts_ == null)
				cb_ecommerceProductDetailView_Lpro_piwik_sdk_extra_EcommerceProducts_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeEcommerceProductDetailView_Lpro_piwik_sdk_extra_EcommerceProducts_);
			return cb_ecommerceProductDetailView_Lpro_piwik_sdk_extra_EcommerceProducts_;
		}

		/// <summary>
		/// Callback for Java calls to ecommerceProductDetailView, with the same borrow-then-return
		/// pattern as the add-to-cart callback.
		/// </summary>
		static IntPtr n_InvokeEcommerceProductDetailView_Lpro_piwik_sdk_extra_EcommerceProducts_ (IntPtr jnienv, IntPtr native__this, IntPtr native_products)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (native_products, JniHandleOwnership.DoNotTransfer);
			global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceProductDetailView __ret = __this.InvokeEcommerceProductDetailView (products!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='ecommerceProductDetailView' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.EcommerceProducts']]"
		[Register ("ecommerceProductDetailView", "(Lpro/piwik/sdk/extra/EcommerceProducts;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceProductDetailView;", "GetInvokeEcommerceProductDetailView_Lpro_piwik_sdk_extra_EcommerceProducts_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceProductDetailView? InvokeEcommerceProductDetailView (global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products)
		{
			const string __id = "ecommerceProductDetailView.(Lpro/piwik/sdk/extra/EcommerceProducts;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceProductDetailView;";
			// Same pattern as InvokeEcommerceAddToCart: one products handle in, a nested result
			// object out, and no references to delete.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (products == null ? IntPtr.Zero : ((global::Java.Lang.Object) products).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceProductDetailView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (products);
			}
		}

		/// <summary>
		/// Cache for the ecommerceRemoveFromCart callback delegate.
		/// </summary>
		static Delegate? cb_ecommerceRemoveFromCart_Lpro_piwik_sdk_extra_EcommerceProducts_;
#pragma warning disable 0169
		static Delegate GetInvokeEcommerceRemoveFromCart_Lpro_piwik_sdk_extra_EcommerceProducts_Handler ()
		{
			if (cb_ecommerceRemoveFromCart_Lpro_piwik_sdk_extra_EcommerceProducts_ == null)
				cb_ecommerceRemoveFromCart_Lpro_piwik_sdk_extra_EcommerceProducts_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeEcommerceRemoveFromCart_Lpro_piwik_sdk_extra_EcommerceProducts_);
			return cb_ecommerceRemoveFromCart_Lpro_piwik_sdk_extra_EcommerceProducts_;
		}

		/// <summary>
		/// Callback for Java calls to ecommerceRemoveFromCart; products may be null when Java
		/// passes null.
		/// </summary>
		static IntPtr n_InvokeEcommerceRemoveFromCart_Lpro_piwik_sdk_extra_EcommerceProducts_ (IntPtr jnienv, IntPtr native__this, IntPtr native_products)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (native_products, JniHandleOwnership.DoNotTransfer);
			global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceRemoveFromCart __ret = __this.InvokeEcommerceRemoveFromCart (products!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='ecommerceRemoveFromCart' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.EcommerceProducts']]"
		[Register ("ecommerceRemoveFromCart", "(Lpro/piwik/sdk/extra/EcommerceProducts;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceRemoveFromCart;", "GetInvokeEcommerceRemoveFromCart_Lpro_piwik_sdk_extra_EcommerceProducts_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceRemoveFromCart? InvokeEcommerceRemoveFromCart (global::Pro.Piwik.Sdk.Extra.EcommerceProducts? products)
		{
			const string __id = "ecommerceRemoveFromCart.(Lpro/piwik/sdk/extra/EcommerceProducts;)Lpro/piwik/sdk/extra/TrackHelper$EcommerceRemoveFromCart;";
			// products is passed by handle and kept alive in the finally block; no local
			// references are created.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (products == null ? IntPtr.Zero : ((global::Java.Lang.Object) products).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EcommerceRemoveFromCart> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (products);
			}
		}

		/// <summary>
		/// Cache for the event callback delegate.
		/// </summary>
		static Delegate? cb_event_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetEvent_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_event_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_event_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Event_Ljava_lang_String_Ljava_lang_String_);
			return cb_event_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// category and action are converted in signature order before the managed Event runs.
		/// </summary>
		static IntPtr n_Event_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, IntPtr native_action)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer)!;
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.TrackHelper.EventBuilder __ret = __this.Event (category, action);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='event' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("event", "(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EventBuilder;", "GetEvent_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.EventBuilder? Event (string? category, string? action)
		{
			// Event returns an EventBuilder rather than a TrackHelper; the wrapper is built around
			// the Java object returned for this category and action.
			IntPtr native_category = JNIEnv.NewString (category);
			IntPtr native_action = JNIEnv.NewString (action);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_category);
				__args [1] = new JniArgumentValue (native_action);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("event.(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$EventBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.EventBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_category);
				JNIEnv.DeleteLocalRef (native_action);
			}
		}

		/// <summary>
		/// Cache for the parameterless exception callback delegate.
		/// </summary>
		static Delegate? cb_exception;
#pragma warning disable 0169
		/// <summary>
		/// The delegate shape holds only the JNI environment and this handle, because exception
		/// takes no arguments.
		/// </summary>
		static Delegate GetInvokeExceptionHandler ()
		{
			if (cb_exception == null)
				cb_exception = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeException);
			return cb_exception;
		}

		/// <summary>
		/// Callback for Java calls to exception; it has no arguments to convert, only the result to
		/// return.
		/// </summary>
		static IntPtr n_InvokeException (IntPtr jnienv, IntPtr native__this)
		{
			global::Pro.Piwik.Sdk.Extra.TrackHelper __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception __ret = __this.InvokeException ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='exception' and count(parameter)=0]"
		[Register ("exception", "()Lpro/piwik/sdk/extra/TrackHelper$Exception;", "GetInvokeExceptionHandler")]
		public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception? InvokeException ()
		{
			const string __id = "exception.()Lpro/piwik/sdk/extra/TrackHelper$Exception;";
			// With no arguments, a null argument pointer is passed instead of a stack array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Exposes the Java field mBaseTrackMe to subclasses as a property. Every get and set goes
		/// through JNI, so nothing is cached on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("mBaseTrackMe")]
		protected global::Pro.Piwik.Sdk.TrackMe? MBaseTrackMe {
			get {
				// The field id is the field name, a dot, then its JNI type
				// Lpro/piwik/sdk/TrackMe;.
				const string __id = "mBaseTrackMe.Lpro/piwik/sdk/TrackMe;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field read returns a new local reference, which TransferLocalRef hands to
				// the TrackMe wrapper.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mBaseTrackMe.Lpro/piwik/sdk/TrackMe;";
				// value becomes a local reference only for the duration of the set. The Java field
				// keeps its own reference once it is written, so the local one can be deleted
				// afterwards.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// JniObjectReference wraps the raw handle in the form the Java.Interop field
					// setter accepts.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleted in finally so the local reference is released even if the field
					// write throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
