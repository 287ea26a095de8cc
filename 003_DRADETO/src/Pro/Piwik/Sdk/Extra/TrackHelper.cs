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
using Java.Lang;
using System.Collections.Generic;
using Object = Java.Lang.Object;
using String = System.String;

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

		/*
		 * Exposes the analytics SDK's Java TrackHelper to C# code. The static Track() call gets a helper
		 * instance, and each of its virtual methods passes its arguments across JNI to the matching Java
		 * method, then wraps the Java object that comes back (Screen, Goal, Order and the rest) in a
		 * managed peer. Each overridable method is paired with two private members: a connector that
		 * builds and caches a delegate on first use, and a static n_ callback that Java invokes so that a
		 * managed override can be reached from the Java side. String and list arguments become JNI local
		 * references before a call and are released in finally blocks, while object arguments are kept
		 * alive with GC.KeepAlive until the call returns. The static reset methods clear campaign,
		 * dimension and variable state directly on the Java class, need no instance and have no callback
		 * path.
		 */
#pragma warning disable 0169
		/// <summary>
		/// Connector that the Register attribute on InvokeException names as a string. The runtime
		/// finds it by that name, so renaming it without changing the attribute breaks the link
		/// between Java and any managed override.
		/// </summary>
		private static Delegate GetInvokeException_Ljava_lang_Throwable_Handler()
		{
			// The delegate is built only on the first request and kept in a static field, so later
			// registrations reuse the same wrapper instead of creating a new one.
			if (cb_exception_Ljava_lang_Throwable_ == null)
				cb_exception_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeException_Ljava_lang_Throwable_);
			return cb_exception_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Native entry point Java calls for exception(Throwable). It turns the receiver and
		/// argument handles into managed peers, runs the virtual managed method, so a managed
		/// override takes effect, and hands back a JNI handle to the result.
		/// </summary>
		private static IntPtr n_InvokeException_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_throwable)
		{
			// DoNotTransfer because the receiver handle belongs to the calling Java frame, so the
			// managed wrapper must not delete it.
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same ownership rule for the argument: the Throwable handle stays owned by Java and
			// is only looked up here.
			Java.Lang.Throwable throwable = Java.Lang.Object.GetObject<Java.Lang.Throwable>(native_throwable, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Java side of the returned
			// object, independent of the reference the managed wrapper holds.
			return JNIEnv.ToLocalJniHandle(__this.InvokeException(throwable));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='exception' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Android.Runtime.Register("exception", "(Ljava/lang/Throwable;)Lpro/piwik/sdk/extra/TrackHelper$Exception;", "GetInvokeException_Ljava_lang_Throwable_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception InvokeException(global::Java.Lang.Throwable throwable)
		{
			// Lookup key made of the Java method name, a dot and the JNI signature. It must match
			// the Java declaration exactly (one Throwable in, the nested TrackHelper$Exception
			// type out), or the method lookup fails when the call is made.
			const string __id = "exception.(Ljava/lang/Throwable;)Lpro/piwik/sdk/extra/TrackHelper$Exception;";
			try
			{
				// One argument slot on the stack, matching the single parameter in the signature;
				// the slot count must change together with the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// A null throwable is sent as IntPtr.Zero, which Java receives as null; otherwise
				// the peer's existing handle is passed, with no new reference created.
				__args[0] = new JniArgumentValue(throwable == null ? IntPtr.Zero : throwable.Handle);
				// Virtual dispatch on the Java object, so a Java subclass that overrides
				// exception() runs its own version.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// TransferLocalRef lets the new wrapper take over the local reference returned by
				// the call, so no other code has to delete it.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Exception>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Keeps the managed Throwable reachable until the Java call finishes, so the
				// handle copied into __args stays valid for the whole call.
				GC.KeepAlive(throwable);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same cached-connector pattern, here for goal(String). The _JniMarshal_PPL_L cast fixes
		/// the native shape: environment pointer, receiver, one object argument and an object
		/// result.
		/// </summary>
		private static Delegate GetInvokeGoal_Ljava_lang_String_Handler()
		{
			if (cb_goal_Ljava_lang_String_ == null)
				cb_goal_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeGoal_Ljava_lang_String_);
			return cb_goal_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback Java uses to reach InvokeGoal, including any managed override of it.
		/// </summary>
		private static IntPtr n_InvokeGoal_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_idGoal)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string's text into a managed string; native_idGoal stays owned by
			// the Java caller.
			string idGoal = JNIEnv.GetString(native_idGoal, JniHandleOwnership.DoNotTransfer);
			// The returned Goal goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle(__this.InvokeGoal(idGoal));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='goal' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register("goal", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Goal;", "GetInvokeGoal_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal InvokeGoal(string idGoal)
		{
			// The key pairs goal with its String-in, TrackHelper$Goal-out signature.
			const string __id = "goal.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Goal;";
			// The Java string is created before the try block so that the finally block can always
			// release it. Each NewString takes up a local-reference slot until that slot is
			// deleted.
			IntPtr native_idGoal = JNIEnv.NewString(idGoal);
			try
			{
				// A single slot for the single String parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_idGoal);
				// The string's local reference is the only argument, and the call is made on this
				// Java instance.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The returned Goal builder is wrapped, and the wrapper takes ownership of its
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Goal>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Runs whether the call returns normally or throws, so an exception coming up from
				// Java does not leave the string's local reference behind.
				JNIEnv.DeleteLocalRef(native_idGoal);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for impression(String). The Java method name and signature in the Register
		/// attribute drive the binding; the C# method name Impression does not.
		/// </summary>
		private static Delegate GetImpression_Ljava_lang_String_Handler()
		{
			if (cb_impression_Ljava_lang_String_ == null)
				cb_impression_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Impression_Ljava_lang_String_);
			return cb_impression_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for impression. It converts the content name and dispatches to the
		/// virtual Impression.
		/// </summary>
		private static IntPtr n_Impression_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_contentName)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only reads the incoming string; the caller keeps ownership of the handle.
			string contentName = JNIEnv.GetString(native_contentName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.Impression(contentName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='impression' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register("impression", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", "GetImpression_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression Impression(string contentName)
		{
			// Key for impression(String), which returns the nested TrackHelper$ContentImpression
			// type.
			const string __id = "impression.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;";
			// Local reference for the content name, released in the finally block below.
			IntPtr native_contentName = JNIEnv.NewString(contentName);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_contentName);
				// Virtual call, so an override of impression on the Java side is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The ContentImpression wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Releases the content name's local reference on every exit path.
				JNIEnv.DeleteLocalRef(native_contentName);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for interaction(String, String). The marshal shape _JniMarshal_PPLL_L carries
		/// two object arguments before the object result.
		/// </summary>
		private static Delegate GetInteraction_Ljava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_interaction_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_interaction_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_Interaction_Ljava_lang_String_Ljava_lang_String_);
			return cb_interaction_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path that receives both strings and forwards them, in the same order, to
		/// Interaction.
		/// </summary>
		private static IntPtr n_Interaction_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_contentName, IntPtr native_contentInteraction)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are read without taking ownership; the order of the two handles matches
			// the Java parameter order.
			string contentName = JNIEnv.GetString(native_contentName, JniHandleOwnership.DoNotTransfer);
			string contentInteraction = JNIEnv.GetString(native_contentInteraction, JniHandleOwnership.DoNotTransfer);
			// The ContentInteraction result is returned to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle(__this.Interaction(contentName, contentInteraction));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='interaction' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Android.Runtime.Register("interaction", "(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", "GetInteraction_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction Interaction(string contentName, string contentInteraction)
		{
			// Key whose signature lists two Strings; the order of __args must follow it.
			const string __id = "interaction.(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;";
			// The first local reference, for the content name.
			IntPtr native_contentName = JNIEnv.NewString(contentName);
			// The second local reference, for the interaction text. Both are created before the
			// try block so the finally block can release each one.
			IntPtr native_contentInteraction = JNIEnv.NewString(contentInteraction);
			try
			{
				// Two slots, one for each String parameter in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				// Slot 0 holds the content name, the first parameter in the signature.
				__args[0] = new JniArgumentValue(native_contentName);
				// Slot 1 holds the interaction, the second parameter; swapping the two slots would
				// send the values to the wrong Java parameters.
				__args[1] = new JniArgumentValue(native_contentInteraction);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The wrapper for the returned ContentInteraction takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Both local references are released, one after the other, on every exit path.
				JNIEnv.DeleteLocalRef(native_contentName);
				JNIEnv.DeleteLocalRef(native_contentInteraction);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for order(String, int). In _JniMarshal_PPLI_L the last argument is a primitive
		/// Java int, passed by value.
		/// </summary>
		private static Delegate GetInvokeOrder_Ljava_lang_String_IHandler()
		{
			if (cb_order_Ljava_lang_String_I == null)
				cb_order_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_L)n_InvokeOrder_Ljava_lang_String_I);
			return cb_order_Ljava_lang_String_I;
		}

		/// <summary>
		/// grandTotal arrives as a plain int, so it needs no lookup, conversion or release.
		/// </summary>
		private static IntPtr n_InvokeOrder_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_orderId, int grandTotal)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the order id needs converting from a JNI handle.
			string orderId = JNIEnv.GetString(native_orderId, JniHandleOwnership.DoNotTransfer);
			// The Order result is handed back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle(__this.InvokeOrder(orderId, grandTotal));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='order' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Android.Runtime.Register("order", "(Ljava/lang/String;I)Lpro/piwik/sdk/extra/TrackHelper$Order;", "GetInvokeOrder_Ljava_lang_String_IHandler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Order InvokeOrder(string orderId, int grandTotal)
		{
			// "I" in the signature is the 32-bit Java int, which has the same range as a C# int.
			// For example, a grandTotal of 1999 reaches Java as 1999.
			const string __id = "order.(Ljava/lang/String;I)Lpro/piwik/sdk/extra/TrackHelper$Order;";
			// Only orderId needs a local reference; grandTotal goes straight into its slot.
			IntPtr native_orderId = JNIEnv.NewString(orderId);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_orderId);
				// Slot 1 holds the primitive int value directly, not a handle.
				__args[1] = new JniArgumentValue(grandTotal);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The Order wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Order>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Only the order id's reference has to be deleted; there is nothing to release for
				// grandTotal.
				JNIEnv.DeleteLocalRef(native_orderId);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for outlink(String), cached after the first request like the others.
		/// </summary>
		private static Delegate GetInvokeOutlink_Ljava_lang_String_Handler()
		{
			if (cb_outlink_Ljava_lang_String_ == null)
				cb_outlink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeOutlink_Ljava_lang_String_);
			return cb_outlink_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for outlink. It reads the url and calls the virtual InvokeOutlink.
		/// </summary>
		private static IntPtr n_InvokeOutlink_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The url handle is only read; the Java caller keeps ownership of it.
			string url = JNIEnv.GetString(native_url, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.InvokeOutlink(url));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='outlink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register("outlink", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Outlink;", "GetInvokeOutlink_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Outlink InvokeOutlink(string url)
		{
			// Key for outlink(String), which returns the nested TrackHelper$Outlink type.
			const string __id = "outlink.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Outlink;";
			// The url becomes a local reference that lives only for the duration of this call.
			IntPtr native_url = JNIEnv.NewString(url);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_url);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The Outlink wrapper takes over the local reference the call returns.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Outlink>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Releases the url reference even if the Java call throws.
				JNIEnv.DeleteLocalRef(native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='resetCampaigns' and count(parameter)=0]"
		[Android.Runtime.Register("resetCampaigns", "()V", "")]
		public static unsafe void ResetCampaigns()
		{
			// A static Java method that takes nothing and returns void. Its Register connector is
			// empty because a static method cannot be overridden, so there is no native callback
			// for it.
			const string __id = "resetCampaigns.()V";
			try
			{
				// A zero-length argument block is still handed to the call, since the static
				// invocation takes a pointer to its arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue[0];
				// Invoked on the Java class, not on an instance, so it works without first calling
				// Track().
				_members.StaticMethods.InvokeVoidMethod(__id, __args);
			}
			finally
			{
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='resetCustomDimensions' and count(parameter)=0]"
		[Android.Runtime.Register("resetCustomDimensions", "()V", "")]
		public static unsafe void ResetCustomDimensions()
		{
			// Key for the static resetCustomDimensions, which takes no arguments and returns
			// nothing.
			const string __id = "resetCustomDimensions.()V";
			try
			{
				// Same zero-argument static call as resetCampaigns; there is nothing to release
				// afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue[0];
				_members.StaticMethods.InvokeVoidMethod(__id, __args);
			}
			finally
			{
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Unlike the other reset methods, resetDefaultCustomVariables is an instance method, so it
		/// has a connector and a callback and can be overridden.
		/// </summary>
		private static Delegate GetResetDefaultCustomVariablesHandler()
		{
			// _JniMarshal_PP_V: only the environment pointer and the receiver, with no arguments
			// and no return value.
			if (cb_resetDefaultCustomVariables == null)
				cb_resetDefaultCustomVariables = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ResetDefaultCustomVariables);
			return cb_resetDefaultCustomVariables;
		}

		/// <summary>
		/// Java-to-managed path for the void reset. There is no result, so no handle conversion
		/// follows the call.
		/// </summary>
		private static void n_ResetDefaultCustomVariables(IntPtr jnienv, IntPtr native__this)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual method, so a managed override can run instead of the Java
			// call.
			__this.ResetDefaultCustomVariables();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='resetDefaultCustomVariables' and count(parameter)=0]"
		[Android.Runtime.Register("resetDefaultCustomVariables", "()V", "GetResetDefaultCustomVariablesHandler")]
		public unsafe virtual void ResetDefaultCustomVariables()
		{
			// Key for the instance reset, whose signature has no parameters and a void result.
			const string __id = "resetDefaultCustomVariables.()V";
			try
			{
				// Passes null instead of an argument block, which is acceptable because the method
				// takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
			}
			finally
			{
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='resetScreenCustomVariables' and count(parameter)=0]"
		[Android.Runtime.Register("resetScreenCustomVariables", "()V", "")]
		public static unsafe void ResetScreenCustomVariables()
		{
			// Key for the static reset of screen-scoped custom variables.
			const string __id = "resetScreenCustomVariables.()V";
			try
			{
				// A zero-length argument block, as in the other static resets.
				JniArgumentValue* __args = stackalloc JniArgumentValue[0];
				_members.StaticMethods.InvokeVoidMethod(__id, __args);
			}
			finally
			{
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='resetVisitCustomVariables' and count(parameter)=0]"
		[Android.Runtime.Register("resetVisitCustomVariables", "()V", "")]
		public static unsafe void ResetVisitCustomVariables()
		{
			// Key for the static reset of visit-scoped custom variables.
			const string __id = "resetVisitCustomVariables.()V";
			try
			{
				// Class-level call; no TrackHelper instance is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue[0];
				_members.StaticMethods.InvokeVoidMethod(__id, __args);
			}
			finally
			{
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the screen(Activity) overload. It shares the C# name InvokeScreen with the
		/// String overload; the separate handler names and JNI signatures keep the two apart on the
		/// Java side.
		/// </summary>
		private static Delegate GetInvokeScreen_Landroid_app_Activity_Handler()
		{
			if (cb_screen_Landroid_app_Activity_ == null)
				cb_screen_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeScreen_Landroid_app_Activity_);
			return cb_screen_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java-to-managed path for screen(Activity). It resolves both the receiver and the
		/// Activity into managed objects.
		/// </summary>
		private static IntPtr n_InvokeScreen_Landroid_app_Activity_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Activity handle is looked up without taking ownership, since the Java caller
			// still owns it.
			global::Android.App.Activity activity = Java.Lang.Object.GetObject<global::Android.App.Activity>(native_activity, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.InvokeScreen(activity));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='screen' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Android.Runtime.Register("screen", "(Landroid/app/Activity;)Lpro/piwik/sdk/extra/TrackHelper$Screen;", "GetInvokeScreen_Landroid_app_Activity_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Screen InvokeScreen(global::Android.App.Activity activity)
		{
			// The signature takes android.app.Activity, which picks this overload over the String
			// one when the method is looked up.
			const string __id = "screen.(Landroid/app/Activity;)Lpro/piwik/sdk/extra/TrackHelper$Screen;";
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// The cast to Java.Lang.Object reaches the peer's Handle. A null activity is sent
				// as Java null.
				__args[0] = new JniArgumentValue(activity == null ? IntPtr.Zero : ((global::Java.Lang.Object)activity).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The Screen wrapper takes over the local reference that comes back from the call.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Screen>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Keeps the Activity peer reachable until Java has finished using the handle
				// passed in __args.
				GC.KeepAlive(activity);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the screen(String) overload, which is kept in its own cache field separate
		/// from the Activity overload.
		/// </summary>
		private static Delegate GetInvokeScreen_Ljava_lang_String_Handler()
		{
			if (cb_screen_Ljava_lang_String_ == null)
				cb_screen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeScreen_Ljava_lang_String_);
			return cb_screen_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for screen(String). It reads the path and calls the String overload
		/// of InvokeScreen.
		/// </summary>
		private static IntPtr n_InvokeScreen_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The path handle is only read; ownership stays with the Java caller.
			string path = JNIEnv.GetString(native_path, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.InvokeScreen(path));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='screen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register("screen", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Screen;", "GetInvokeScreen_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Screen InvokeScreen(string path)
		{
			// A String parameter in the signature; this is the only difference from the Activity
			// overload's key.
			const string __id = "screen.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Screen;";
			// A local reference for the path, released in the finally block.
			IntPtr native_path = JNIEnv.NewString(path);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_path);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// Both screen overloads return the same nested Screen type.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Screen>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Releases the path reference on every exit path.
				JNIEnv.DeleteLocalRef(native_path);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for screens(Application), which returns a TrackHelper$AppTracking object, not
		/// a Screen.
		/// </summary>
		private static Delegate GetInvokeScreens_Landroid_app_Application_Handler()
		{
			if (cb_screens_Landroid_app_Application_ == null)
				cb_screens_Landroid_app_Application_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeScreens_Landroid_app_Application_);
			return cb_screens_Landroid_app_Application_;
		}

		/// <summary>
		/// Java-to-managed path that resolves the Application argument and calls InvokeScreens.
		/// </summary>
		private static IntPtr n_InvokeScreens_Landroid_app_Application_(IntPtr jnienv, IntPtr native__this, IntPtr native_app)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Application handle is looked up without taking ownership.
			global::Android.App.Application app = Java.Lang.Object.GetObject<global::Android.App.Application>(native_app, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.InvokeScreens(app));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='screens' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Android.Runtime.Register("screens", "(Landroid/app/Application;)Lpro/piwik/sdk/extra/TrackHelper$AppTracking;", "GetInvokeScreens_Landroid_app_Application_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.AppTracking InvokeScreens(global::Android.App.Application app)
		{
			// Key for screens(Application). It shares its Java name with the List overload but has
			// a different parameter and return type.
			const string __id = "screens.(Landroid/app/Application;)Lpro/piwik/sdk/extra/TrackHelper$AppTracking;";
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// A null app is sent as Java null; otherwise the existing peer handle is passed as
				// it is.
				__args[0] = new JniArgumentValue(app == null ? IntPtr.Zero : ((global::Java.Lang.Object)app).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The AppTracking wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.AppTracking>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Keeps the Application peer reachable until the call has finished.
				GC.KeepAlive(app);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for screens(List), the overload that handles several paths at once.
		/// </summary>
		private static Delegate GetInvokeScreens_Ljava_util_List_Handler()
		{
			if (cb_screens_Ljava_util_List_ == null)
				cb_screens_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeScreens_Ljava_util_List_);
			return cb_screens_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path that turns the incoming java.util.List into a managed list before
		/// dispatching.
		/// </summary>
		private static IntPtr n_InvokeScreens_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_pathes)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the Java list as an IList<string> without taking ownership of its handle.
			global::System.Collections.Generic.IList<string> pathes = JavaList<string>.FromJniHandle(native_pathes, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.InvokeScreens(pathes));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='screens' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Android.Runtime.Register("screens", "(Ljava/util/List;)Lpro/piwik/sdk/extra/TrackHelper$Screens;", "GetInvokeScreens_Ljava_util_List_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Screens InvokeScreens(global::System.Collections.Generic.IList<string> pathes)
		{
			// The JNI signature names only the raw java.util.List, with no element type; the
			// managed IList<string> is what limits the elements to strings.
			const string __id = "screens.(Ljava/util/List;)Lpro/piwik/sdk/extra/TrackHelper$Screens;";
			// Turns the managed list into a local JNI reference to a java.util.List before the try
			// block, so the finally block can always delete it.
			IntPtr native_pathes = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(pathes);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_pathes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The Screens wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Screens>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Deletes the list's local reference, whether the call succeeds or throws.
				JNIEnv.DeleteLocalRef(native_pathes);
				// Keeps the managed list reachable until after the local reference has been
				// deleted.
				GC.KeepAlive(pathes);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for search(String), cached on first use.
		/// </summary>
		private static Delegate GetInvokeSearch_Ljava_lang_String_Handler()
		{
			if (cb_search_Ljava_lang_String_ == null)
				cb_search_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeSearch_Ljava_lang_String_);
			return cb_search_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for search. It reads the keyword and calls the virtual
		/// InvokeSearch.
		/// </summary>
		private static IntPtr n_InvokeSearch_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_keyword)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only reads the keyword string; ownership stays with Java.
			string keyword = JNIEnv.GetString(native_keyword, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.InvokeSearch(keyword));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='search' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register("search", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Search;", "GetInvokeSearch_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.Search InvokeSearch(string keyword)
		{
			// Key for search(String), which returns the nested TrackHelper$Search type.
			const string __id = "search.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Search;";
			// A local reference for the keyword, freed in the finally block.
			IntPtr native_keyword = JNIEnv.NewString(keyword);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_keyword);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The Search wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Releases the keyword reference on every exit path.
				JNIEnv.DeleteLocalRef(native_keyword);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for sendApplicationDownload(). _JniMarshal_PP_L means no arguments and an
		/// object result.
		/// </summary>
		private static Delegate GetInvokeSendApplicationDownloadHandler()
		{
			if (cb_sendApplicationDownload == null)
				cb_sendApplicationDownload = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_InvokeSendApplicationDownload);
			return cb_sendApplicationDownload;
		}

		/// <summary>
		/// Java-to-managed path with nothing to convert except the receiver.
		/// </summary>
		private static IntPtr n_InvokeSendApplicationDownload(IntPtr jnienv, IntPtr native__this)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SendApplicationDownload result is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle(__this.InvokeSendApplicationDownload());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='sendApplicationDownload' and count(parameter)=0]"
		[Android.Runtime.Register("sendApplicationDownload", "()Lpro/piwik/sdk/extra/TrackHelper$SendApplicationDownload;", "GetInvokeSendApplicationDownloadHandler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.SendApplicationDownload InvokeSendApplicationDownload()
		{
			// Key for the no-argument sendApplicationDownload, which returns
			// TrackHelper$SendApplicationDownload.
			const string __id = "sendApplicationDownload.()Lpro/piwik/sdk/extra/TrackHelper$SendApplicationDownload;";
			try
			{
				// No parameters, so null is passed in place of an argument block.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendApplicationDownload>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for sendDownload(String); unlike the other connectors, its name has no Invoke
		/// prefix.
		/// </summary>
		private static Delegate GetSendDownload_Ljava_lang_String_Handler()
		{
			if (cb_sendDownload_Ljava_lang_String_ == null)
				cb_sendDownload_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SendDownload_Ljava_lang_String_);
			return cb_sendDownload_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path that reads the download url and calls the virtual SendDownload.
		/// </summary>
		private static IntPtr n_SendDownload_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The url handle remains owned by the Java caller.
			string url = JNIEnv.GetString(native_url, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.SendDownload(url));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='sendDownload' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register("sendDownload", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$SendDownloadBuilder;", "GetSendDownload_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder SendDownload(string url)
		{
			// Key for sendDownload(String), which returns a TrackHelper$SendDownloadBuilder.
			const string __id = "sendDownload.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$SendDownloadBuilder;";
			// A local reference for the url, released in the finally block.
			IntPtr native_url = JNIEnv.NewString(url);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_url);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The SendDownloadBuilder wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// Deletes the url reference even when the Java call throws.
				JNIEnv.DeleteLocalRef(native_url);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for socialInteraction(String, String), using the two-object marshal shape.
		/// </summary>
		private static Delegate GetInvokeSocialInteraction_Ljava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_socialInteraction_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_socialInteraction_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_InvokeSocialInteraction_Ljava_lang_String_Ljava_lang_String_);
			return cb_socialInteraction_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path that receives the interaction and network strings in Java parameter
		/// order.
		/// </summary>
		private static IntPtr n_InvokeSocialInteraction_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_interaction, IntPtr native_network)
		{
			TrackHelper __this = Java.Lang.Object.GetObject<TrackHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string interaction = JNIEnv.GetString(native_interaction, JniHandleOwnership.DoNotTransfer);
			// The second string is read the same way as the first, without taking ownership.
			string network = JNIEnv.GetString(native_network, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.InvokeSocialInteraction(interaction, network));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='socialInteraction' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Android.Runtime.Register("socialInteraction", "(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$SocialInteraction;", "GetInvokeSocialInteraction_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction InvokeSocialInteraction(string interaction, string network)
		{
			// The signature lists interaction first and network second, and the slot order below
			// must follow it.
			const string __id = "socialInteraction.(Ljava/lang/String;Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$SocialInteraction;";
			// The first local reference is created before the try block, so the finally block can
			// release it.
			IntPtr native_interaction = JNIEnv.NewString(interaction);
			// The network string's reference is also created before the try block, and both are
			// released together afterwards.
			IntPtr native_network = JNIEnv.NewString(network);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_interaction);
				__args[1] = new JniArgumentValue(native_network);
				// Virtual call with both string references in signature order.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
				// The SocialInteraction wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_interaction);
				// Releases the second string's reference after the first, on every exit path.
				JNIEnv.DeleteLocalRef(native_network);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper']/method[@name='track' and count(parameter)=0]"
		[Android.Runtime.Register("track", "()Lpro/piwik/sdk/extra/TrackHelper;", "")]
		public static unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper Track()
		{
			// Entry point: the static track() returns a TrackHelper that serves as the receiver
			// for every instance method above. For example, Track().InvokeScreen("/main") produces
			// a Screen object that the caller then uses.
			const string __id = "track.()Lpro/piwik/sdk/extra/TrackHelper;";
			try
			{
				// A zero-length argument block for the parameterless static call.
				JniArgumentValue* __args = stackalloc JniArgumentValue[0];
				// Called on the Java class, not on an instance, since no TrackHelper exists yet.
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
				// Wraps the returned Java TrackHelper as a managed peer that takes ownership of
				// its local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
			}
		}


		/*
		 * Exposes the Java TrackHelper builder to managed code. Each public method packs its arguments
		 * into JNI argument slots and calls the Java method through the shared _members table, keyed by
		 * name plus signature. It then wraps the returned Java object in a managed peer. The static Track
		 * call starts a chain from a base TrackMe, and the instance methods return TrackHelper or
		 * UncaughtExceptions objects so calls can be chained. Each n_ method handles the reverse
		 * direction, when Java calls one of these methods on an object whose managed type overrides it.
		 * Each Get...Handler builds that n_ method's delegate on first use and caches it.
		 */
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



		/*
		 * Wraps the Java builders nested in the tracking library's TrackHelper so managed code can drive
		 * them through JNI, and so Java can call back into managed overrides. Going out, each builder
		 * method turns its arguments into JNI handles and invokes the Java method through the class's
		 * cached JniPeerMembers, keyed by a "name.signature" string. It then wraps the returned Java
		 * object, so calls chain until Build yields a TrackMe or With hands the event to an application or
		 * tracker. Coming back in, each overridable method pairs a lazily cached delegate factory with a
		 * static native callback that rewraps the raw handles and dispatches to the managed virtual
		 * method. Argument local references are freed in finally blocks, and GC.KeepAlive holds argument
		 * wrappers until each Java call returns.
		 */
		/*
		 * Wraps the Java CartUpdate builder for shopping-cart events. Build turns the builder into a
		 * TrackMe, and ApplicationName reads a string from the Java object. The n_ bridges connect Java
		 * calls of build, items and getApplicationName to the managed members, with each delegate built
		 * once and cached. The peer properties link the wrapper to its Java class.
		 */
		[Register("pro/piwik/sdk/extra/TrackHelper$CartUpdate", DoNotGenerateAcw = true)]
		public partial class CartUpdate : global::Java.Lang.Object {
			/// <summary>
			/// Binds this managed type to its Java class by JNI name. All instance calls below
			/// resolve and cache their Java method IDs through this object, so the class string
			/// must match the Java class exactly or every lookup fails at run time.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$CartUpdate", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate));

			/// <summary>
			/// The Register attribute ties this member to the Java method "items" with the given
			/// JNI signature. Its third argument names the static handler factory the runtime uses
			/// when Java calls into a managed override.
			/// </summary>
			[Register ("items", "(Lpro/piwik/sdk/extra/EcommerceItems;)Lpro/piwik/sdk/extra/TrackHelper$CartUpdate;", "GetItems_Lpro_piwik_sdk_extra_EcommerceItems_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate Items (global::Pro.Piwik.Sdk.Extra.EcommerceItems? items)
			{
				// The try/finally ensures the argument wrapper is kept alive even if the Java call
				// throws and the exception is rethrown into managed code.
				try {
					// One stack-allocated slot per Java parameter. This needs the unsafe context
					// and lives only for this call, which is long enough because JNI reads the
					// arguments synchronously.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null managed argument becomes IntPtr.Zero, which JNI treats as a Java
					// null. Otherwise the wrapper's existing handle is passed, without creating a
					// new reference.
					__args [0] = new JniArgumentValue ((items == null) ? IntPtr.Zero : ((global::Java.Lang.Object) items).Handle);
					// The lookup key is the method name and JNI signature joined by a dot. The
					// first call resolves the method ID and later calls reuse it. Virtual dispatch
					// means a Java subclass override of items runs if the instance is one.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("items.(Lpro/piwik/sdk/extra/EcommerceItems;)Lpro/piwik/sdk/extra/TrackHelper$CartUpdate;", this, __args);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// takes charge of releasing it. The result is the builder Java returned, which
					// lets calls such as Items(x).With(tracker) chain.
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (items);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The runtime calls this handler factory when Java invokes with(PiwikApplication) on
			/// an instance that has a managed override. The delegate is created once and kept in a
			/// static field, so the native side always has a live target.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Java enters here with raw handles: the JNI environment, the receiving Java object
			/// and the PiwikApplication argument. The callback's shape (two pointers, one object
			/// reference, void return) matches the _JniMarshal_PPL_V cast in the factory.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer leaves ownership of the incoming reference with the Java caller.
				// The lookup returns the managed peer already tied to this Java object, so a
				// managed subclass instance is found.
				global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// This is a virtual call, so a managed override of With runs. Calling the base
				// implementation would go back to Java through InvokeVirtualVoidMethod.
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// This is the overload taking a PiwikApplication. Its JNI signature differs from the
			/// Tracker overload only in the parameter type, which is enough for Java to resolve it
			/// as a separate method.
			/// </summary>
			[Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null application is passed to Java as a null reference. What Java then
					// does with it is decided on the Java side.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The with methods return void, so there is no result to wrap, only side
					// effects on the Java object.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
				} finally {
					// Keeps the application wrapper reachable until the Java call has finished
					// using its handle.
					GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached factory for the Tracker overload's callback. Its lazy null check creates the
			/// delegate at most once per stored value.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Mirrors the PiwikApplication callback but rewraps the argument as a Tracker before
			/// dispatching to the matching With overload.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The Tracker overload of with. Overload resolution in C# picks it or the
			/// PiwikApplication version by the static type of the argument, and each maps to its
			/// own JNI signature key.
			/// </summary>
			[Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The void-method invoker is used here because the signature's return type is
					// V.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Stays null until the getter handler first runs; it is separate from the cache field
			/// of the same name in the audience event class.
			/// </summary>
			static Delegate? cb_getApplicationName;
#pragma warning disable 0169
			/// <summary>
			/// Builds the getter bridge delegate on first use and returns the same one afterwards.
			/// </summary>
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Runs when Java reads the application name. It reads the managed property and returns
			/// the string as a new Java reference.
			/// </summary>
			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ApplicationName);
			}
#pragma warning restore 0169

			/// <summary>
			/// Every read calls into Java; the managed side keeps no copy.
			/// </summary>
			public virtual unsafe string? ApplicationName
			{
				[Register("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get
				{
					const string __id = "getApplicationName.()Ljava/lang/String;";
					// No arguments are passed to the getter.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
					// Turns the Java string into a managed one and releases the returned local
					// reference.
					return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Holds the build bridge delegate after its first request.
			/// </summary>
			static Delegate? cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// The TrackMe built by the managed Build goes back to Java as a new local
				// reference.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.CartUpdate']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe Build ()
			{
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
				// Calls build virtually, so a Java subclass override runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned reference while wrapping it as a managed
				// TrackMe.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_items_Lpro_piwik_sdk_extra_EcommerceItems_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates the items bridge delegate; the single-reference-in, reference-out
			/// shape matches items(EcommerceItems).
			/// </summary>
			static Delegate GetItems_Lpro_piwik_sdk_extra_EcommerceItems_Handler ()
			{
				if (cb_items_Lpro_piwik_sdk_extra_EcommerceItems_ == null)
					cb_items_Lpro_piwik_sdk_extra_EcommerceItems_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Items_Lpro_piwik_sdk_extra_EcommerceItems_);
				return cb_items_Lpro_piwik_sdk_extra_EcommerceItems_;
			}

			/// <summary>
			/// Runs when Java calls items. It finds this cart peer and the items peer without
			/// taking their references, then calls the managed Items.
			/// </summary>
			static IntPtr n_Items_Lpro_piwik_sdk_extra_EcommerceItems_(IntPtr jnienv, IntPtr native__this, IntPtr native_items)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.CartUpdate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A null items reference from Java becomes a null managed argument.
				global::Pro.Piwik.Sdk.Extra.EcommerceItems? items = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems> (native_items, JniHandleOwnership.DoNotTransfer);
				// The cart update returned by Items goes back to Java as a new local reference, so
				// Java-side chaining still works.
				return JNIEnv.ToLocalJniHandle (__this.Items (items));
			}
#pragma warning restore 0169

			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;

			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;

			internal static IntPtr class_ref
			{
				// Exposes the raw Java class handle of CartUpdate within the assembly.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers
			{
				// Gives the invoke helpers the peer table that holds CartUpdate's method IDs.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass
			{
				// The base class compares this class with the runtime type to decide how calls
				// dispatch.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used to wrap an existing Java cart update, for example the result of a builder call.
			/// The transfer value sets who releases the reference.
			/// </summary>
			protected CartUpdate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		
		}

		/// <summary>
		/// DoNotGenerateAcw tells the build not to emit a Java callable wrapper for this class,
		/// because the named Java class already exists and this type only binds to it.
		/// </summary>
		[Register ("pro/piwik/sdk/extra/TrackHelper$ContentImpression", DoNotGenerateAcw=true)]
		public class ContentImpression : global::Java.Lang.Object {
			/// <summary>
			/// Exposes the JNI class handle held by this class's peer members. "new" hides the base
			/// class's class_ref, so code in this type gets the handle for this Java class rather
			/// than the base one.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			/// <summary>
			/// Peer members for ContentImpression. Every method ID used by the builder methods
			/// below is cached here under its "name.signature" key.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$ContentImpression", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Handle for this exact Java class. The base type compares it against the instance's
			/// real class to tell instances of this type from subclasses.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The managed type matching ThresholdClass. It is read together with it when the
			/// runtime checks whether an instance is exactly this type or a subclass.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// There is no public constructor, so instances come only from wrapping existing Java
			/// objects. GetObject uses this constructor, and the transfer value says whether the
			/// wrapper now owns javaReference.
			/// </summary>
			protected ContentImpression (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cache for the delegate the runtime hands to Java for getApplicationName. It stays
			/// null until the handler factory first runs.
			/// </summary>
			static Delegate cb_getApplicationName;
#pragma warning disable 0169
			/// <summary>
			/// Creates the callback delegate on first request and returns the cached one
			/// afterwards, so the object passed to native code is never collected while registered.
			/// </summary>
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Java calls this when getApplicationName is invoked on a Java object whose managed
			/// peer overrides ApplicationName. The managed string is converted back to a new Java
			/// string that is returned to the caller.
			/// </summary>
			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// JNIEnv.NewString allocates a new Java string as a local reference. Returning it
				// gives the Java caller the value; a null managed string becomes a null reference.
				return JNIEnv.NewString (__this.ApplicationName);
			}
#pragma warning restore 0169

			/// <summary>
			/// A read-only property backed by the Java getter. Each read crosses into Java and
			/// builds a fresh .NET string, so callers that read it in a loop pay that cost every
			/// time.
			/// </summary>
			public virtual unsafe string? ApplicationName {
				[Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					// null stands for "no arguments", matching the empty parameter list in the
					// "()Ljava/lang/String;" signature.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null);
					// GetString copies the Java string into a .NET string and, because of
					// TransferLocalRef, releases the local reference. A null Java result yields
					// null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the build callback, filled on first use by GetBuildHandler.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Runs the managed Build and returns its TrackMe to Java. ToLocalJniHandle yields a
			/// local reference Java can use, or a null handle when Build returns null.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Finishes the builder and returns the TrackMe the Java side produces. A null Java
			/// result surfaces as null, which the nullable return type allows for.
			/// </summary>
			[Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
			{
				// The key is held in a constant here, but it is the same "name.signature" form as
				// the inline strings elsewhere.
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes the returned local reference, so no separate DeleteLocalRef is
				// needed for it.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the piece callback. Each overridable builder step has its own
			/// cache field, handler factory and native callback.
			/// </summary>
			static Delegate cb_piece_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetPiece_Ljava_lang_String_Handler ()
			{
				if (cb_piece_Ljava_lang_String_ == null)
					cb_piece_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Piece_Ljava_lang_String_);
				return cb_piece_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the incoming Java string without taking ownership, since the reference
			/// belongs to Java's call frame. It then dispatches to the possibly overridden managed
			/// Piece and returns its builder as a new local reference.
			/// </summary>
			static IntPtr n_Piece_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentPiece)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? contentPiece = JNIEnv.GetString (native_contentPiece, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Piece (contentPiece));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the content piece and returns the builder so steps chain, for example
			/// Piece(p).Target(t).Url(u), ending in Build or With.
			/// </summary>
			[Register ("piece", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", "GetPiece_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression Piece (string? contentPiece)
			{
				// Creates a Java copy of the argument as a local reference this method owns. A
				// null string produces a null reference rather than an empty Java string.
				IntPtr native_contentPiece = JNIEnv.NewString (contentPiece);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_contentPiece);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("piece.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the argument's local reference on every path, including when the Java
					// call throws. Repeated chained calls would otherwise pile up references in
					// the current JNI frame.
					JNIEnv.DeleteLocalRef (native_contentPiece);
				}
			}

			/// <summary>
			/// Delegate cache for the target callback.
			/// </summary>
			static Delegate cb_target_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetTarget_Ljava_lang_String_Handler ()
			{
				if (cb_target_Ljava_lang_String_ == null)
					cb_target_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Target_Ljava_lang_String_);
				return cb_target_Ljava_lang_String_;
			}

			/// <summary>
			/// Same flow as the piece callback: rewrap the receiver, copy the string argument
			/// without ownership, call the managed Target and hand the result back as a local
			/// reference.
			/// </summary>
			static IntPtr n_Target_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentTarget)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? contentTarget = JNIEnv.GetString (native_contentTarget, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Target (contentTarget));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the content target. The string marshalling mirrors Piece: a local reference is
			/// allocated for the argument, then freed in finally once Java has returned.
			/// </summary>
			[Register ("target", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", "GetTarget_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression Target (string? contentTarget)
			{
				IntPtr native_contentTarget = JNIEnv.NewString (contentTarget);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_contentTarget);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("target.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_contentTarget);
				}
			}

			/// <summary>
			/// Delegate cache for the url callback. Only this impression builder declares a url
			/// step among the classes here.
			/// </summary>
			static Delegate cb_url_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetUrl_Ljava_lang_String_Handler ()
			{
				if (cb_url_Ljava_lang_String_ == null)
					cb_url_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Url_Ljava_lang_String_);
				return cb_url_Ljava_lang_String_;
			}

			/// <summary>
			/// Lets a managed override of Url answer a Java-side url call, with the same ownership
			/// rules as the other string callbacks.
			/// </summary>
			static IntPtr n_Url_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentUrl)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? contentUrl = JNIEnv.GetString (native_contentUrl, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Url (contentUrl));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the content URL and returns the builder for chaining. The JNI signature says
			/// the Java method returns the ContentImpression type itself.
			/// </summary>
			[Register ("url", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", "GetUrl_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression Url (string? contentUrl)
			{
				IntPtr native_contentUrl = JNIEnv.NewString (contentUrl);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_contentUrl);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("url.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentImpression;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_contentUrl);
				}
			}

			/// <summary>
			/// Delegate cache for the with(PiwikApplication) callback of this builder. It is
			/// separate from CartUpdate's field of the same name because static fields belong to
			/// their declaring class.
			/// </summary>
			static Delegate cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Rewraps both handles without ownership and calls the managed With, so an override
			/// decides how the built impression is sent through the application.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Hands the configured impression to the given application. The call returns void, so
			/// the builder is not chained past this point by the return value.
			/// </summary>
			[Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Delegate cache for the with(Tracker) callback.
			/// </summary>
			static Delegate cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Java-to-managed bridge for with(Tracker). It resolves the receiver and tracker
			/// peers, then dispatches virtually.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentImpression> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Hands the configured impression to a Tracker instead of an application. GC.KeepAlive
			/// below holds the tracker wrapper until Java is done with its handle.
			/// </summary>
			[Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

		}

		/// <summary>
		/// Binding for the interaction builder. It follows the same pattern as ContentImpression
		/// but has its own peer members, so its method IDs are cached separately.
		/// </summary>
		[Register ("pro/piwik/sdk/extra/TrackHelper$ContentInteraction", DoNotGenerateAcw=true)]
		public class ContentInteraction : global::Java.Lang.Object {
			/// <summary>
			/// JNI class handle of ContentInteraction, read through this class's own peer members.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			/// <summary>
			/// Peer members keyed to ContentInteraction. Its method keys name ContentInteraction as
			/// the return type, so they never collide with the impression builder's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$ContentInteraction", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wrapping constructor used when Java returns a ContentInteraction. The transfer
			/// argument decides whether the new wrapper owns the reference.
			/// </summary>
			protected ContentInteraction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_getApplicationName;
#pragma warning disable 0169
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Returns the managed ApplicationName to Java as a newly allocated Java string.
			/// </summary>
			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the Java getter on each access and copies the result into a new .NET string; a
			/// null Java value gives null.
			/// </summary>
			public virtual unsafe string? ApplicationName {
				[Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Returns the result of the managed Build to Java as a local handle, or a null handle
			/// when there is no TrackMe.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Produces the TrackMe for this interaction. The wrapper takes the returned local
			/// reference.
			/// </summary>
			[Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
			{
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for this builder's piece callback.
			/// </summary>
			static Delegate cb_piece_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetPiece_Ljava_lang_String_Handler ()
			{
				if (cb_piece_Ljava_lang_String_ == null)
					cb_piece_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Piece_Ljava_lang_String_);
				return cb_piece_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string without taking ownership and returns the managed Piece result
			/// to Java as a local reference.
			/// </summary>
			static IntPtr n_Piece_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentPiece)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? contentPiece = JNIEnv.GetString (native_contentPiece, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Piece (contentPiece));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the interaction's content piece and returns the builder, mirroring
			/// ContentImpression.Piece but keyed to this class's signature.
			/// </summary>
			[Register ("piece", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", "GetPiece_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction Piece (string? contentPiece)
			{
				IntPtr native_contentPiece = JNIEnv.NewString (contentPiece);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_contentPiece);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("piece.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the argument's local reference whether or not the Java call
					// succeeded.
					JNIEnv.DeleteLocalRef (native_contentPiece);
				}
			}

			static Delegate cb_target_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetTarget_Ljava_lang_String_Handler ()
			{
				if (cb_target_Ljava_lang_String_ == null)
					cb_target_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Target_Ljava_lang_String_);
				return cb_target_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridges a Java target call into a managed override with the usual rewrap, convert
			/// and dispatch steps.
			/// </summary>
			static IntPtr n_Target_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentTarget)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? contentTarget = JNIEnv.GetString (native_contentTarget, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Target (contentTarget));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the content target. The argument reference is owned here and freed in finally.
			/// </summary>
			[Register ("target", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", "GetTarget_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction Target (string? contentTarget)
			{
				IntPtr native_contentTarget = JNIEnv.NewString (contentTarget);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_contentTarget);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("target.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$ContentInteraction;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_contentTarget);
				}
			}

			/// <summary>
			/// Delegate cache for this builder's with(PiwikApplication) callback.
			/// </summary>
			static Delegate cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Rewraps the receiver and application without ownership, then calls the managed With
			/// virtually.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Sends the interaction through an application. A null argument reaches Java as a null
			/// reference.
			/// </summary>
			[Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Delegate cache for this builder's with(Tracker) callback.
			/// </summary>
			static Delegate cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning disable 0169
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Java-side with(Tracker) calls on a managed subclass land here and are forwarded to
			/// the managed override.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.ContentInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Sends the interaction to a Tracker. The wrapper is kept alive until the void Java
			/// call returns.
			/// </summary>
			[Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

		}

		[Register ("pro/piwik/sdk/extra/TrackHelper$EcommerceAddToCart", DoNotGenerateAcw=true)]
		public partial class EcommerceAddToCart : global::Java.Lang.Object
		{
			/// <summary>
			/// JNI class handle for EcommerceAddToCart, taken from the peer members this partial
			/// class resolves by name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// An expression-bodied override that points base lookups at this class's peer members,
			/// the same as the block-bodied versions above.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Static delegate caches for this builder's overridable Java methods. Each is filled
			/// lazily by its handler factory and then kept so native code always has a live target.
			/// </summary>
			static Delegate cb_getApplicationName;

			static Delegate cb_build;

			static Delegate cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;

			static Delegate cb_with_Lpro_piwik_sdk_Tracker_;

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


		/*
		 * Exposes four nested Java builder classes to C#, each as a managed peer that forwards every call
		 * across JNI to the matching Java method. A call goes from a public virtual member into the
		 * class's JniPeerMembers table, which finds the Java method by its "name.signature" id string and
		 * invokes it on the Java object behind this peer. For calls coming from Java, each Register
		 * attribute names a static Get...Handler that lazily builds a delegate to an n_ callback, so Java
		 * can reach a managed override. EcommerceOrder's amount setters each return an EcommerceOrder, so
		 * calls can chain before Build or With.
		 */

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
		public partial class Exception : global::Java.Lang.Object {
			static global::System.Delegate? cb_description_Ljava_lang_String_;
			static global::System.Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			static global::System.Delegate? cb_with_Lpro_piwik_sdk_Tracker_;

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

			/// <summary>
			/// Member cache for the Java class named in the string. Every call below finds its Java
			/// method through it by a "name.signature" key, so each key must match the Java class
			/// exactly or the lookup fails at run time.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Order", typeof (Order));

			/// <summary>
			/// Returns the marshaling delegate for the Java with(Tracker) method, creating it on
			/// the first request and reusing the cached one afterwards. The Register attribute on
			/// With names this method, which is how the runtime routes Java calls into a managed
			/// override.
			/// </summary>
			static Delegate? GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}
			/// <summary>
			/// Runs when Java code calls with(Tracker) on an object backed by a managed subclass.
			/// Both handles belong to the Java caller, hence DoNotTransfer, so the wrappers must
			/// not free them. A null tracker handle arrives as a null p0 and is passed on
			/// unchanged.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Because this is a virtual call, it reaches the subclass override if there is one
				// instead of going back into Java.
				__this.With (p0);
			}

			/// <summary>
			/// The signature string ties this member to the Java method that takes a Tracker and
			/// returns void. It must match the key passed to InvokeVirtualVoidMethod below.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				try {
					// One argument slot allocated on the stack. It needs no heap allocation and is
					// gone once the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null tracker becomes IntPtr.Zero, which Java receives as null. Otherwise
					// the wrapper's existing JNI handle is passed, and no new reference is
					// created.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// A virtual invocation, so a Java subclass override of with runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
				} finally {
					// Keeps p0 reachable until the Java call has returned. Without it, the wrapper
					// could be collected and its handle released while Java is still using it.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Counterpart of the Tracker callback for the overload that takes the tracking
			/// application, with the same borrowing rules for both handles.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Order __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Order> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}

			/// <summary>
			/// Both Java methods are named with, so the overloads differ only in the JNI signature
			/// given here and in the lookup key.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast reaches the Handle of the base Java.Lang.Object wrapper. A null
					// application is passed as a zero handle, which is Java null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

		
		}

		/*
		 * Lets managed code drive the analytics SDK's Java track-helper builders through JNI. Each nested
		 * wrapper holds a member cache for its Java class and finds Java methods through it by a
		 * "name.signature" key. Managed members turn their arguments into JNI values, call the Java method
		 * virtually and wrap any returned handle. Calls from Java into a managed subclass go the other
		 * way: a delegate is created on first request and cached, and a static n_ method uses it to find
		 * the managed object and call the virtual member. A typical chain sets fields such as Title or
		 * Category, then either passes the event to a tracker or the tracking application with With, or
		 * calls Build to get the TrackMe record.
		 */

		/// <summary>
		/// Binds a Java nested class that already exists in the SDK. DoNotGenerateAcw stops the
		/// build from emitting a Java wrapper class for it.
		/// </summary>
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Outlink", DoNotGenerateAcw=true)]
		public class Outlink : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Outlink", typeof (Outlink));

			/// <summary>
			/// JNI class reference for the Java Outlink class. The new modifier hides the base
			/// member of the same name, so code in this type sees its own class.
			/// </summary>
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
			/// The runtime uses this to wrap a Java object that already exists, for example when
			/// GetObject turns a returned handle into an Outlink. The transfer value says whether
			/// the wrapper takes over the reference or only borrows it.
			/// </summary>
			protected Outlink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached delegate for the getApplicationName callback, null until first requested.
			/// </summary>
			static Delegate? cb_getApplicationName;
			static Delegate? GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Java-to-managed path for the getter. It reads the managed ApplicationName and
			/// returns a new Java string as a local reference, which the JNI caller then owns.
			/// </summary>
			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Outlink __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Outlink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}

			/// <summary>
			/// The Java getter getApplicationName appears here as a read-only property. Because it
			/// is virtual, a subclass override is also what Java sees through the callback above.
			/// </summary>
			public virtual unsafe string ApplicationName {
				// The Register attribute sits on the getter, because that accessor is what maps to
				// the Java method.
				[global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					// TransferLocalRef lets GetString convert the returned local reference to a
					// managed string and then free it. The null-forgiving operator only silences
					// nullability checks, so a Java null still yields null.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate? cb_build;
			static Delegate? GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Converts the managed TrackMe back into a local JNI handle for the Java caller. A
			/// null result gives IntPtr.Zero.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Outlink __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Outlink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			/// <summary>
			/// Finishes the builder and returns the resulting TrackMe record. The returned local
			/// reference passes to the new wrapper, and a Java null return gives a null TrackMe.
			/// </summary>
			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
			{
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lpro/piwik/sdk/TrackMe;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			static Delegate? GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Same pattern as the Order callbacks: borrow both handles, wrap them, then call the
			/// virtual managed With so that any override runs.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Outlink __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Outlink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}

			/// <summary>
			/// Passes the outbound-link event to the tracking application rather than to a tracker.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
			static Delegate? GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Outlink __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Outlink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}

			/// <summary>
			/// Tracker overload of with for Outlink. The key on the next call must carry the same
			/// signature as this attribute.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Tracker exposes Handle directly, so no cast is needed here. The same JNI
					// handle is passed either way, and null still maps to Java null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
				} finally {
					// Holds the tracker wrapper alive until the Java call has finished, even when
					// the call throws.
					GC.KeepAlive (p0);
				}
			}

		}
		/// <summary>
		/// Screen binding. It is a chainable builder: Title returns a Screen, so several calls can
		/// be strung together before With or Build.
		/// </summary>
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Screen", DoNotGenerateAcw=true)]
		public class Screen : global::Java.Lang.Object {
			/// <summary>
			/// Member cache keyed to the Java Screen class. All Screen lookups below go through it,
			/// separate from the Outlink cache.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Screen", typeof (Screen));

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
			/// Wraps an existing Java Screen handle. Title and Build reach this constructor through
			/// GetObject when no managed wrapper exists yet.
			/// </summary>
			protected Screen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate? cb_getApplicationName;
			static Delegate? GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Same string path as in Outlink. A null managed name gives a zero handle, which Java
			/// reads as null.
			/// </summary>
			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}

			public virtual unsafe string ApplicationName {
				[global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					// The local reference returned by Java is freed during conversion, so nothing
					// leaks even if this is called in a loop.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate? cb_build;
			static Delegate? GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Reverse path for build. Any exception thrown by an override is handled by the
			/// marshaling delegate created in GetBuildHandler, not here.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
			{
				// Build reads no arguments, so null is passed instead of an argument array.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lpro/piwik/sdk/TrackMe;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_title_Ljava_lang_String_;
			static Delegate? GetTitle_Ljava_lang_String_Handler ()
			{
				if (cb_title_Ljava_lang_String_ == null)
					cb_title_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Title_Ljava_lang_String_);
				return cb_title_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for title. The incoming string is borrowed and copied into a
			/// managed string, and the Screen returned by the managed Title goes back to Java as a
			/// new local reference, or IntPtr.Zero if it is null.
			/// </summary>
			static IntPtr n_Title_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Despite the null-forgiving operator, a Java null title still arrives here as
				// null.
				string? title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Title (title));
			}

			[global::Android.Runtime.Register ("title", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Screen;", "GetTitle_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.Screen? Title (string? title)
			{
				// Creates a Java string as a local reference, or IntPtr.Zero when title is null,
				// so that Java receives null.
				IntPtr native_title = JNIEnv.NewString (title);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_title);
					// Wraps the Screen handle that Java returns and takes over its local
					// reference, giving null when Java returns null. For example,
					// screen.Title("Home") returns a Screen on which With or Build can be called
					// next.
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (_members.InstanceMethods.InvokeVirtualObjectMethod ("title.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Screen;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the argument's local reference whether the call returned or threw.
					// Without this, repeated calls in a long-lived native frame would fill the JNI
					// local-reference table.
					JNIEnv.DeleteLocalRef (native_title);
				}
			}

			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			static Delegate? GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Tracking-application callback for Screen. Both handles are borrowed and never freed
			/// here.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}

			/// <summary>
			/// Passes the screen event to the tracking application. The lookup key and the
			/// attribute must name the same signature.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/extra/PiwikApplication;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
			static Delegate? GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Tracker callback for Screen. A null native_p0 becomes a null p0 before the managed
			/// With is called.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Screen __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screen> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.With (p0);
			}

			/// <summary>
			/// Tracker overload for Screen, matching the one on Outlink.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

		}

		/// <summary>
		/// Screens binding. Unlike the other wrappers it has a public constructor, so managed code
		/// can create the Java object directly from a parent track helper and a list of paths.
		/// </summary>
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Screens", DoNotGenerateAcw=true)]
		public class Screens : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Screens", typeof (Screens));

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
			/// Wrapping constructor for an existing Java Screens handle. It does not run the Java
			/// constructor.
			/// </summary>
			protected Screens (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Registered under the JNI name .ctor with the Java constructor's signature. The empty
			/// handler string means no Java-to-managed callback is bound to it.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lpro/piwik/sdk/extra/TrackHelper;Ljava/util/List;)V", "")]
			public unsafe Screens (global::Pro.Piwik.Sdk.Extra.TrackHelper baseBuilder, global::System.Collections.Generic.IList<string>? pathes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is already set when the Java side created the object first and the
				// runtime is now building its managed peer. Returning here avoids creating a
				// second Java instance.
				if (Handle != IntPtr.Zero)
					return;

				// Copies the managed list into a new java.util.List and returns a local reference
				// to it. For example, ["home", "settings"] becomes a two-element Java list of
				// strings.
				IntPtr native_pathes = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (pathes);
				try {

					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// Slot 0 holds the parent helper and slot 1 the list, in the order of the
					// constructor signature. A null baseBuilder is passed as Java null even though
					// the parameter is declared non-nullable.
					__args [0] = new JniArgumentValue ((baseBuilder == null) ? IntPtr.Zero : baseBuilder.Handle);
					__args [1] = new JniArgumentValue (native_pathes);
					// Allocates the Java object for GetType(), so a managed subclass gets its own
					// Java class rather than plain Screens. The Java constructor has not run yet.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lpro/piwik/sdk/extra/TrackHelper;Ljava/util/List;)V", GetType (), __args);
					// Attaching the handle before FinishCreateInstance means any Java callback
					// made during the constructor can find this managed peer. TransferLocalRef
					// hands the local reference to the wrapper.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object allocated above, with the same two
					// arguments.
					_members.InstanceMethods.FinishCreateInstance ("(Lpro/piwik/sdk/extra/TrackHelper;Ljava/util/List;)V", this, __args);
				} finally {
					// The Java list was needed only for the constructor call, and its local
					// reference is freed even if construction threw.
					JNIEnv.DeleteLocalRef (native_pathes);
					// Keeps both managed arguments reachable until the Java constructor has
					// finished with their handles.
					GC.KeepAlive (baseBuilder);
					GC.KeepAlive (pathes);
				}
			}

			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
			static Delegate? GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// The parameter is named tracker here rather than p0. The JNI signature, not the
			/// parameter name, is what ties it to the Java method.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Screens __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Screens> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker? tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer);
				__this.With (tracker);
			}

			/// <summary>
			/// Screens exposes only the Tracker overload of with.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? tracker)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null tracker passes Java null. Otherwise the tracker's own handle is lent
					// to the call without a new reference.
					__args [0] = new JniArgumentValue ((tracker == null) ? IntPtr.Zero : tracker.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("with.(Lpro/piwik/sdk/Tracker;)V", this, __args);
				} finally {
					GC.KeepAlive (tracker);
				}
			}

		}

		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/TrackHelper$Search", DoNotGenerateAcw=true)]
		public partial class Search : global::Java.Lang.Object {

			/// <summary>
			/// JNI class reference for the Java Search class, read from this class's member cache
			/// _members.
			/// </summary>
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
			/// Wraps an existing Java Search handle, for example the one returned by Category.
			/// </summary>
			protected Search (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate? cb_getApplicationName;
			static Delegate? GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Reverse path for the application-name getter on Search. The string returned to Java
			/// is a new local reference owned by the caller.
			/// </summary>
			static IntPtr n_GetApplicationName (IntPtr jnienv, IntPtr native__this)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}

			public virtual unsafe string ApplicationName {
				[global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					// Converts the returned Java string and releases its local reference in the
					// same step.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate? cb_build;
			static Delegate? GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Lets a Java caller receive the TrackMe produced by a managed Build override.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe? Build ()
			{
				// Ends the search builder and returns its TrackMe record, or null if Java returns
				// null.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lpro/piwik/sdk/TrackMe;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_category_Ljava_lang_String_;
			static Delegate? GetCategory_Ljava_lang_String_Handler ()
			{
				if (cb_category_Ljava_lang_String_ == null)
					cb_category_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Category_Ljava_lang_String_);
				return cb_category_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for category. The returned Search goes back to Java as a new
			/// local reference.
			/// </summary>
			static IntPtr n_Category_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category)
			{
				Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Category (category));
			}

			/// <summary>
			/// Fluent setter that returns the wrapped Search from the Java method so calls can be
			/// chained, for example search.Category("docs").Build().
			/// </summary>
			[global::Android.Runtime.Register ("category", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Search;", "GetCategory_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.Search? Category (string? category)
			{
				// A null category becomes IntPtr.Zero, so the Java method receives null.
				IntPtr native_category = JNIEnv.NewString (category);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_category);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (_members.InstanceMethods.InvokeVirtualObjectMethod ("category.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$Search;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the category string's local reference even if the Java call threw.
					JNIEnv.DeleteLocalRef (native_category);
				}
			}

			/// <summary>
			/// Cached delegate for the Java count method, which takes a boxed java.lang.Integer.
			/// The _JniMarshal_PPL_L type stands for the JNI environment, this, one reference
			/// argument and a reference result.
			/// </summary>
			static Delegate? cb_count_Ljava_lang_Integer_;
			static Delegate? GetCount_Ljava_lang_Integer_Handler ()
			{
				if (cb_count_Ljava_lang_Integer_ == null)
					cb_count_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Count_Ljava_lang_Integer_);
				return cb_count_Ljava_lang_Integer_;
			}

			/// <summary>
			/// Delegate caches for the two with overloads of Search, each null until its handler is
			/// first requested.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;

			/// <summary>
			/// Binds this wrapper to the Java class TrackHelper$Search. Every call below finds its
			/// Java method through this table by the id string, so the class path must match the
			/// Java side exactly or the lookup fails at run time.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$Search", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.Search));

			/// <summary>
			/// Entry point used when Java calls count on an object backed by a C# subclass. It
			/// wraps the borrowed this and argument handles with DoNotTransfer, so the wrappers
			/// never free them, then calls the managed virtual Count, so an override runs.
			/// </summary>
			static IntPtr n_Count_Ljava_lang_Integer_ (nint jnienv, nint native__this, nint native_count)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A null Java Integer arrives as a zero handle and becomes null here, and Count
				// then passes it on to Java as IntPtr.Zero.
				global::Java.Lang.Integer? count = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_count, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle gives Java a new local reference to the returned wrapper's
				// object, which the JNI caller owns once this method returns.
				return JNIEnv.ToLocalJniHandle (__this.Count (count));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.Search']/method[@name='count' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[global::Android.Runtime.Register ("count", "(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Search;", "GetCount_Ljava_lang_Integer_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.Search Count (global::Java.Lang.Integer? count)
			{
				// The id joins the Java method name to its JNI signature. Here
				// (Ljava/lang/Integer;) is one java.lang.Integer parameter and the part after the
				// parenthesis is a TrackHelper$Search return, so the result is another Search
				// wrapper that can take the next call.
				const string __id = "count.(Ljava/lang/Integer;)Lpro/piwik/sdk/extra/TrackHelper$Search;";
				try {
					// A one-slot argument array on the stack; its length must match the single
					// parameter in the signature, and it lives only for this call.
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null count is passed as IntPtr.Zero, which Java sees as null; otherwise
					// the Integer's JNI handle is passed.
					__args [0] = new global::Java.Interop.JniArgumentValue ((count == null) ? IntPtr.Zero : ((global::Java.Lang.Object) count).Handle);
					// Virtual invocation means an override of count in a Java subclass runs, not
					// only the base method.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef hands the returned local reference to the new wrapper,
					// which takes care of releasing it. Without that, each call would leave a JNI
					// local reference behind until control returns to Java.
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the managed Integer reachable until the Java call has returned.
					// Otherwise the collector could finalize it mid-call, and the handle already
					// passed to Java would no longer be backed by a live peer.
					global::System.GC.KeepAlive (count);
				}
			}

			/// <summary>
			/// Named by the Register attribute on With(PiwikApplication). The runtime calls it when
			/// it needs a native callback for that method, and the delegate is built once and then
			/// reused from the static field.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Return path for with(PiwikApplication). Java's call on a C# subclass instance is
			/// routed to the managed With overload chosen by p0's declared type, so the
			/// PiwikApplication and Tracker versions never mix.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (nint jnienv, nint native__this, nint native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.Search']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.PiwikApplication']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				// The signature (Lpro/piwik/sdk/extra/PiwikApplication;)V means one
				// PiwikApplication argument and a void (V) return, so the call goes through
				// InvokeVirtualVoidMethod and nothing comes back.
				const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The handle is read through the Java.Lang.Object base; a null p0 becomes
					// IntPtr.Zero.
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// If the Java method throws, the exception surfaces here as a managed
					// exception, and the finally block still runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Both With overloads share the Java name "with" but differ in signature. Each
			/// therefore has its own handler getter and cache field, and Register must name the
			/// matching one.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Same routing as the PiwikApplication version, but the borrowed handle is wrapped as
			/// a Tracker, so the Tracker overload of With is the one called.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.Search __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.Search> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.Search']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				// Only the signature separates this from the PiwikApplication overload, since both
				// Java methods are named with. A wrong type in the id would bind the call to the
				// other method or to none.
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Tracker peer alive until the Java call has completed, for the same
					// reason as in Count.
					global::System.GC.KeepAlive (p0);
				}
			}

		
		}


		/*
		 * Lets C# code drive the Java helper classes nested in the tracking SDK's TrackHelper, and lets
		 * Java reach C# subclasses of them. A call from C# packs each argument's JNI handle, or
		 * IntPtr.Zero for null, into a stack array. It then asks the class's static _members table to
		 * invoke the Java method named by a "name.signature" id, and wraps any returned local reference as
		 * a managed object that takes ownership of it. Calls from Java go the other way: each Register
		 * attribute names a handler getter, which builds and caches a delegate to a static n_ method, and
		 * that method wraps the borrowed handles and calls the managed virtual. The only shared state is
		 * the per-class _members table and the cached delegates, so wrappers can be used in any order. The
		 * builder-like types return wrappers from Count and Network and a TrackMe from Build, and
		 * UncaughtExceptions.With returns a handler.
		 */
		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendApplicationDownload']"
		[global::Android.Runtime.Register("pro/piwik/sdk/extra/TrackHelper$SendApplicationDownload", DoNotGenerateAcw=true)]
		public class SendApplicationDownload : global::Java.Lang.Object
		{
			/// <summary>
			/// Raw JNI class handle of TrackHelper$SendApplicationDownload, read from _members. It
			/// hides the base class's class_ref, so a lookup through this type resolves to this
			/// Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the base Java.Lang.Object this class's member table, so the shared
				// invocation machinery works with TrackHelper$SendApplicationDownload and not with
				// a base class.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The Java class here and the managed type below are the base's reference points
				// for this wrapper. Both come from _members, so they always agree with the class
				// path declared further down.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime calls this to wrap an existing Java object. transfer states whether the
			/// wrapper takes ownership of javaReference (TransferLocalRef) or only borrows it
			/// (DoNotTransfer). With no public constructor, C# code gets instances only from Java.
			/// </summary>
			protected SendApplicationDownload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This is declared after the properties that read it. Static field initialization
			/// still finishes before any of them can be used.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$SendApplicationDownload", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.SendApplicationDownload));

#pragma warning disable 0649, 0169
			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning restore 0649, 0169

			/// <summary>
			/// The lazy initialization has no lock, so two threads may each build a delegate. Both
			/// wrap the same n_ method, so whichever one is stored behaves the same.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Called when Java invokes with(Tracker) on a C# subclass instance. It wraps both
			/// borrowed handles and forwards the call to the managed With, so an override can
			/// intercept it.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_tracker)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SendApplicationDownload __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendApplicationDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer)!;
				__this.With (tracker);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendApplicationDownload']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker tracker)
			{
				// One Tracker argument and a void return, so unlike Search.Count nothing is handed
				// back.
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// tracker is declared non-nullable, but a null still reaches Java, passed as
					// IntPtr.Zero.
					__args [0] = new global::Java.Interop.JniArgumentValue ((tracker == null) ? IntPtr.Zero : tracker.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the tracker wrapper reachable until Java has finished with its handle.
					global::System.GC.KeepAlive (tracker);
				}
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']"
		[global::Android.Runtime.Register("pro/piwik/sdk/extra/TrackHelper$SendDownloadBuilder", DoNotGenerateAcw=true)]
		public class SendDownloadBuilder : global::Java.Lang.Object
		{
			/// <summary>
			/// Raw JNI class handle of TrackHelper$SendDownloadBuilder, taken from _members like
			/// the other members that name this Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Routes the base class's member lookups to TrackHelper$SendDownloadBuilder.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The Java class and, below, the managed type the base uses as this wrapper's
				// reference points; both come from the same _members table.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor; the runtime uses it to wrap a Java-created builder under the
			/// ownership rule given by transfer.
			/// </summary>
			protected SendDownloadBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The table every method of this builder uses to resolve its Java counterpart by id.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$SendDownloadBuilder", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder));

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the getApplicationName callback delegate once the handler getter has built it.
			/// </summary>
			static Delegate? cb_getApplicationName;
#pragma warning restore 0649, 0169

			/// <summary>
			/// Builds the delegate on first request and returns the cached one after that; PP_L
			/// matches n_GetApplicationName, which takes the env and this handles and returns a
			/// handle.
			/// </summary>
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Return path for the getApplicationName getter. It reads the managed property, so a
			/// C# override is used, and returns a new Java string holding a copy of it; a null
			/// value becomes a zero handle, which Java sees as null.
			/// </summary>
			static IntPtr n_GetApplicationName (nint jnienv, nint native__this)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']/method[@name='getApplicationName' and count(parameter)=0]"
			public virtual unsafe string ApplicationName {
				// Register sits on the get accessor because the Java method getApplicationName
				// maps to this property's getter, not to a separate method.
				[global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					const string __id = "getApplicationName.()Ljava/lang/String;";

					// null stands for the empty argument list, since the signature
					// ()Ljava/lang/String; takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java text into a managed string and, under
					// TransferLocalRef, releases the local reference. The null-forgiving operator
					// only quiets the compiler: a null Java result still comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the build callback delegate, built on first use.
			/// </summary>
			static Delegate? cb_build;
#pragma warning restore 0649, 0169

			/// <summary>
			/// Same one-time cached creation as the other handler getters, with a delegate shape
			/// that returns a handle.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Return path for build: the managed Build runs, so a C# override decides the TrackMe,
			/// and its object is returned to Java as a new local reference.
			/// </summary>
			static IntPtr n_Build (nint jnienv, nint native__this)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe Build ()
			{
				// The signature ()Lpro/piwik/sdk/TrackMe; means no arguments and a TrackMe result,
				// so this step yields a TrackMe wrapper rather than the builder itself.
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference; a null Java result yields
				// null despite the non-nullable return type.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the delegate for with(PiwikApplication) on this builder, separate from the one
			/// in Search because each nested class keeps its own cache.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning restore 0649, 0169

			/// <summary>
			/// Built once per class and then reused for every with(PiwikApplication) callback on
			/// this builder.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Wraps the borrowed handles and dispatches to the PiwikApplication overload of With.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (nint jnienv, nint native__this, nint native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.PiwikApplication']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				// The id pins the PiwikApplication overload of with on
				// TrackHelper$SendDownloadBuilder; the void return means the builder itself is not
				// handed back.
				const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null p0 is sent as IntPtr.Zero; otherwise the handle is read through the
					// Java.Lang.Object base.
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps p0 alive until the Java side has returned, so its handle stays valid
					// throughout the call.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the delegate for the Tracker overload of with on this builder.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning restore 0649, 0169

			/// <summary>
			/// Lazily creates and then returns the callback that the Register attribute on
			/// With(Tracker) names.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Wraps the borrowed handles and calls the managed With(Tracker).
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SendDownloadBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SendDownloadBuilder']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				// Same Java name as the previous method; the Tracker parameter type in the
				// signature is what selects this overload.
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// Here p0.Handle is read directly, without the Java.Lang.Object cast used in
					// the PiwikApplication overload; both give the JNI handle passed to Java.
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the Tracker peer until the call has completed.
					global::System.GC.KeepAlive (p0);
				}
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']"
		[global::Android.Runtime.Register("pro/piwik/sdk/extra/TrackHelper$SocialInteraction", DoNotGenerateAcw=true)]
		public class SocialInteraction : global::Java.Lang.Object
		{
			/// <summary>
			/// Raw JNI class handle of TrackHelper$SocialInteraction, read from this class's own
			/// _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Makes the base class resolve members against TrackHelper$SocialInteraction.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The Java class used as this wrapper's reference point; it comes from _members
				// like ThresholdType below.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime creates instances through this constructor when Java hands back a
			/// SocialInteraction, for example as the result of Network.
			/// </summary>
			protected SocialInteraction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for TrackHelper$SocialInteraction; the Network, Build, ApplicationName
			/// and With calls all look up their Java methods here.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$SocialInteraction", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction));

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the getApplicationName callback for this class, separate from the builder's
			/// field of the same name.
			/// </summary>
			static Delegate? cb_getApplicationName;
#pragma warning restore 0649, 0169

			/// <summary>
			/// Returns the cached delegate, creating it on the first request.
			/// </summary>
			static Delegate GetGetApplicationNameHandler ()
			{
				if (cb_getApplicationName == null)
					cb_getApplicationName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetApplicationName);
				return cb_getApplicationName;
			}

			/// <summary>
			/// Java's getApplicationName on a C# subclass reads the managed property and returns a
			/// fresh Java string, or a zero handle for null.
			/// </summary>
			static IntPtr n_GetApplicationName (nint jnienv, nint native__this)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.ApplicationName);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='getApplicationName' and count(parameter)=0]"
			public virtual unsafe string ApplicationName {
				[global::Android.Runtime.Register ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
				get {
					// The same Java name and signature as the builder's getter, but it is resolved
					// against TrackHelper$SocialInteraction through this class's _members.
					const string __id = "getApplicationName.()Ljava/lang/String;";

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string and releases the local reference; a null result stays
					// null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the build callback delegate for this class.
			/// </summary>
			static Delegate? cb_build;
#pragma warning restore 0649, 0169

			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Runs the managed Build and returns its TrackMe to Java as a new local reference.
			/// </summary>
			static IntPtr n_Build (nint jnienv, nint native__this)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lpro/piwik/sdk/TrackMe;", "GetBuildHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.TrackMe Build ()
			{
				// No arguments and a TrackMe result. Calling Build after Network gives the TrackMe
				// for whatever the Java object holds at that moment.
				const string __id = "build.()Lpro/piwik/sdk/TrackMe;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.TrackMe> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the callback for network, the one method here that takes a string.
			/// </summary>
			static Delegate? cb_network_Ljava_lang_String_;
#pragma warning restore 0649, 0169

			/// <summary>
			/// PPL_L matches n_Network below: the env and this handles, one argument handle, and a
			/// handle result.
			/// </summary>
			static Delegate GetNetwork_Ljava_lang_String_Handler ()
			{
				if (cb_network_Ljava_lang_String_ == null)
					cb_network_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_Network_Ljava_lang_String_);
				return cb_network_Ljava_lang_String_;
			}

			/// <summary>
			/// Return path for network: the borrowed Java string is converted to a managed string,
			/// the managed Network runs, and its result goes back as a new local reference.
			/// </summary>
			static IntPtr n_Network_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_network)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer copies the text and leaves the caller's reference untouched; a
				// null Java string gives null despite the null-forgiving operator.
				string? network = JNIEnv.GetString (native_network, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Network (network));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='network' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("network", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$SocialInteraction;", "GetNetwork_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction Network (string? network)
			{
				// network takes one java.lang.String and returns TrackHelper$SocialInteraction. So
				// Network("x") returns a wrapper on which Build or another Network call can
				// follow.
				const string __id = "network.(Ljava/lang/String;)Lpro/piwik/sdk/extra/TrackHelper$SocialInteraction;";
				// The managed string is copied into a new Java string before the try; a null
				// network gives IntPtr.Zero, which Java receives as null.
				IntPtr native_network = JNIEnv.NewString (network);
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The raw string handle is passed as it is; a string has no managed peer to
					// keep alive.
					__args [0] = new global::Java.Interop.JniArgumentValue (native_network);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The returned SocialInteraction reference is handed to a wrapper, which takes
					// ownership of it.
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Deletes the local reference made by NewString whether the call returns or
					// throws. Without this, repeated calls would pile up JNI local references
					// until control returns to Java. No KeepAlive is needed, since no managed
					// object owns this handle.
					JNIEnv.DeleteLocalRef (native_network);
				}
			}

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the with(PiwikApplication) callback for this class.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
#pragma warning restore 0649, 0169

			/// <summary>
			/// Built once, then reused by the runtime for every with(PiwikApplication) callback on
			/// this class.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ == null)
					cb_with_Lpro_piwik_sdk_extra_PiwikApplication_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_extra_PiwikApplication_);
				return cb_with_Lpro_piwik_sdk_extra_PiwikApplication_;
			}

			/// <summary>
			/// Wraps both borrowed handles and calls the managed PiwikApplication overload.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_extra_PiwikApplication_ (nint jnienv, nint native__this, nint native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Extra.PiwikApplication p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.PiwikApplication> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.PiwikApplication']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/extra/PiwikApplication;)V", "GetWith_Lpro_piwik_sdk_extra_PiwikApplication_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Extra.PiwikApplication? p0)
			{
				// Void return, so this call does not produce a SocialInteraction for chaining the
				// way Network does.
				const string __id = "with.(Lpro/piwik/sdk/extra/PiwikApplication;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null p0 is passed as IntPtr.Zero; otherwise the underlying Java handle is
					// passed.
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps p0 reachable until Java has returned.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the with(Tracker) callback for this class.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning restore 0649, 0169

			/// <summary>
			/// Returns the cached delegate, creating it on first use.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Routes Java's with(Tracker) to the managed Tracker overload.
			/// </summary>
			static void n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_p0)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.SocialInteraction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker p0 = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.With (p0);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.SocialInteraction']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)V", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe void With (global::Pro.Piwik.Sdk.Tracker? p0)
			{
				// The Tracker parameter in the signature separates this with from the
				// PiwikApplication one.
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)V";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null Tracker is passed as IntPtr.Zero; otherwise its handle is read
					// directly.
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the Tracker peer until the call has completed.
					global::System.GC.KeepAlive (p0);
				}
			}

		}
		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.UncaughtExceptions']"
		[global::Android.Runtime.Register("pro/piwik/sdk/extra/TrackHelper$UncaughtExceptions", DoNotGenerateAcw=true)]
		public class UncaughtExceptions : global::Java.Lang.Object
		{
			/// <summary>
			/// Raw JNI class handle of TrackHelper$UncaughtExceptions, taken from _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Routes the base class's member lookups to TrackHelper$UncaughtExceptions.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Known, static class Activator parameter")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type recorded in _members, which pairs with the Java class in
				// ThresholdClass.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Instances come only from Java; transfer sets whether the wrapper owns javaReference.
			/// </summary>
			protected UncaughtExceptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for TrackHelper$UncaughtExceptions; With resolves its Java method
			/// through it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/TrackHelper$UncaughtExceptions", typeof (global::Pro.Piwik.Sdk.Extra.TrackHelper.UncaughtExceptions));

#pragma warning disable 0649, 0169
			/// <summary>
			/// Holds the with(Tracker) callback for this class.
			/// </summary>
			static Delegate? cb_with_Lpro_piwik_sdk_Tracker_;
#pragma warning restore 0649, 0169

			/// <summary>
			/// Unlike the other With callbacks, this uses PPL_L, because n_With below returns a
			/// handle instead of void.
			/// </summary>
			static Delegate GetWith_Lpro_piwik_sdk_Tracker_Handler ()
			{
				if (cb_with_Lpro_piwik_sdk_Tracker_ == null)
					cb_with_Lpro_piwik_sdk_Tracker_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_With_Lpro_piwik_sdk_Tracker_);
				return cb_with_Lpro_piwik_sdk_Tracker_;
			}

			/// <summary>
			/// Java's with(Tracker) on a C# subclass instance returns the managed handler as a new
			/// local reference. A null handler becomes a zero handle.
			/// </summary>
			static IntPtr n_With_Lpro_piwik_sdk_Tracker_ (nint jnienv, nint native__this, nint native_tracker)
			{
				global::Pro.Piwik.Sdk.Extra.TrackHelper.UncaughtExceptions __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.TrackHelper.UncaughtExceptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Pro.Piwik.Sdk.Tracker tracker = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Tracker> (native_tracker, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.With (tracker));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.UncaughtExceptions']/method[@name='with' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.Tracker']]"
			[global::Android.Runtime.Register ("with", "(Lpro/piwik/sdk/Tracker;)Ljava/lang/Thread$UncaughtExceptionHandler;", "GetWith_Lpro_piwik_sdk_Tracker_Handler")]
			public virtual unsafe global::Java.Lang.Thread.IUncaughtExceptionHandler? With (global::Pro.Piwik.Sdk.Tracker tracker)
			{
				// The signature ends in Ljava/lang/Thread$UncaughtExceptionHandler;, so this With
				// returns a handler object. Nothing here installs it; what is done with the result
				// is left to the caller.
				const string __id = "with.(Lpro/piwik/sdk/Tracker;)Ljava/lang/Thread$UncaughtExceptionHandler;";
				try {
					var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// tracker is declared non-nullable, yet a null is still sent to Java as
					// IntPtr.Zero.
					__args [0] = new global::Java.Interop.JniArgumentValue ((tracker == null) ? IntPtr.Zero : tracker.Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The wrapper takes ownership of the returned reference and exposes it through
					// the IUncaughtExceptionHandler interface. The result is nullable: a null Java
					// return yields null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Thread.IUncaughtExceptionHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the tracker wrapper alive until Java has finished the call and
					// returned the handler.
					global::System.GC.KeepAlive (tracker);
				}
			}

		}
	}
}
