/*
 * Exposes two Java classes, a basket list and the product entries put into it, as managed peer
 * types. Each managed call builds a JNI argument array, finds the Java method in the type's static
 * member cache by its "name.(signature)" key, invokes it, wraps the returned reference and frees
 * any temporary local references. Calls also run the other way: when a managed subclass overrides
 * a registered member, Java calls an n_ static, which finds the managed peer for the Java object,
 * forwards to the virtual member and turns the result back into a JNI handle. A Product is created
 * from its sku string and filled through the Invoke-prefixed and Category methods, each of which
 * returns a Product. The list takes products through AddProduct and drops them through either
 * Remove overload.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra {
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/extra/EcommerceProducts", DoNotGenerateAcw=true)]
	public partial class EcommerceProducts : global::Java.Lang.Object {
		/// <summary>
		/// Raw handle of the Java class, taken from the shared member cache, so it is resolved once
		/// per process and not looked up again on each access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's own member cache, so every lookup uses the
		/// EcommerceProducts class and not the cache of a base type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the invoke helpers tell an exact
		/// EcommerceProducts instance from a managed subclass. For a subclass, the Java base method
		/// is called non-virtually, so an override that calls base does not loop back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type that counts as "not a subclass" in the threshold check described above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer flag decides
		/// whether this peer takes over the incoming reference or only borrows it.
		/// </summary>
		protected EcommerceProducts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One cache per type, keyed by the JNI class name. Every method and field lookup in this
		/// class goes through it, and resolved IDs are reused across calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/EcommerceProducts", typeof (EcommerceProducts));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts']/constructor[@name='EcommerceProducts' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EcommerceProducts () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set here when the Java side itself created the object and is
			// now building its managed peer. In that case no second Java instance must be made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get its own Java wrapper class created in
			// place of the plain Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new local reference now belongs to this peer, which turns it into a lasting
			// reference. The caller must not delete it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated just above. It has to
			// follow SetHandle so that the peer is already registered when the constructor runs.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Created at most once and then kept, so the native wrapper delegate for addProduct stays
		/// reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_addProduct_Lpro_piwik_sdk_extra_EcommerceProducts_Product_;

		/// <summary>
		/// Named in the Register attribute of AddProduct. The runtime calls it only when a managed
		/// subclass overrides AddProduct and needs a native entry point.
		/// </summary>
		static Delegate GetAddProduct_Lpro_piwik_sdk_extra_EcommerceProducts_Product_Handler ()
		{
			if (cb_addProduct_Lpro_piwik_sdk_extra_EcommerceProducts_Product_ == null)
				cb_addProduct_Lpro_piwik_sdk_extra_EcommerceProducts_Product_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddProduct_Lpro_piwik_sdk_extra_EcommerceProducts_Product_);
			return cb_addProduct_Lpro_piwik_sdk_extra_EcommerceProducts_Product_;
		}

		/// <summary>
		/// Entry point Java uses to reach a managed AddProduct override. Both handles are borrowed
		/// from the JNI frame, so neither is released here.
		/// </summary>
		static void n_AddProduct_Lpro_piwik_sdk_extra_EcommerceProducts_Product_ (IntPtr jnienv, IntPtr native__this, IntPtr native_product)
		{
			// The "!" assumes the Java receiver always has a managed peer. DoNotTransfer leaves
			// ownership of the local reference with the JNI caller.
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null product becomes a managed null and is forwarded as it is.
			var product = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (native_product, JniHandleOwnership.DoNotTransfer);
			__this.AddProduct (product);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts']/method[@name='addProduct' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.EcommerceProducts.Product']]"
		[Register ("addProduct", "(Lpro/piwik/sdk/extra/EcommerceProducts$Product;)V", "GetAddProduct_Lpro_piwik_sdk_extra_EcommerceProducts_Product_Handler")]
		public virtual unsafe void AddProduct (global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? product)
		{
			// The key joins the Java method name with its JNI signature, so it matches only the
			// overload that takes a Product.
			const string __id = "addProduct.(Lpro/piwik/sdk/extra/EcommerceProducts$Product;)V";
			try {
				// One argument slot on the stack. No heap allocation is needed because the slot
				// lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null product is sent as a zero handle, which Java sees as null. Otherwise the
				// existing handle of the wrapped object is passed.
				__args [0] = new JniArgumentValue ((product == null) ? IntPtr.Zero : ((global::Java.Lang.Object) product).Handle);
				// Goes through the threshold check: if this is an exact EcommerceProducts, the
				// Java method is called virtually; if it is a managed subclass, the Java base
				// method is called non-virtually.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the product peer alive until the Java call returns. Otherwise it could be
				// collected after its handle was read, and the handle could be released mid-call.
				GC.KeepAlive (product);
			}
		}

		/// <summary>
		/// Cached native delegate for a clear() override, built on first request.
		/// </summary>
		static Delegate cb_clear;

		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Forwards a Java clear() call to the managed override. It has no arguments to convert and
		/// no result to return.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Clear ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// No arguments and a void result, so nothing needs freeing afterwards.
			const string __id = "clear.()V";
			try {
				// A null argument pointer is enough for a method with no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Remove overload that takes a string sku. It is kept apart from
		/// the cache of the Product overload because the two have different JNI signatures.
		/// </summary>
		static Delegate cb_remove_Ljava_lang_String_;

		static Delegate GetRemove_Ljava_lang_String_Handler ()
		{
			if (cb_remove_Ljava_lang_String_ == null)
				cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Remove_Ljava_lang_String_);
			return cb_remove_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for a managed override of remove(String).
		/// </summary>
		static void n_Remove_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sku)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the borrowed Java string into a managed string. A Java null gives null despite
			// the "!".
			var sku = JNIEnv.GetString (native_sku, JniHandleOwnership.DoNotTransfer)!;
			__this.Remove (sku);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler")]
		public virtual unsafe void Remove (string? sku)
		{
			// Selects remove(String) over remove(Product) by signature. For example, Remove("A1")
			// matches this key, while Remove(product) matches the one further down.
			const string __id = "remove.(Ljava/lang/String;)V";
			// Makes a Java string local reference from the sku. A null sku gives a zero handle,
			// which Java sees as null.
			var native_sku = JNIEnv.NewString (sku);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sku);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java string even if the call throws, so repeated removes do
				// not pile up local references.
				JNIEnv.DeleteLocalRef (native_sku);
			}
		}

		/// <summary>
		/// Cached delegate for the remove(Product) override path.
		/// </summary>
		static Delegate cb_remove_Lpro_piwik_sdk_extra_EcommerceProducts_Product_;

		static Delegate GetRemove_Lpro_piwik_sdk_extra_EcommerceProducts_Product_Handler ()
		{
			if (cb_remove_Lpro_piwik_sdk_extra_EcommerceProducts_Product_ == null)
				cb_remove_Lpro_piwik_sdk_extra_EcommerceProducts_Product_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Remove_Lpro_piwik_sdk_extra_EcommerceProducts_Product_);
			return cb_remove_Lpro_piwik_sdk_extra_EcommerceProducts_Product_;
		}

		/// <summary>
		/// Java entry point for a managed override of remove(Product). A Java null product arrives
		/// as a managed null.
		/// </summary>
		static void n_Remove_Lpro_piwik_sdk_extra_EcommerceProducts_Product_ (IntPtr jnienv, IntPtr native__this, IntPtr native_product)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var product = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (native_product, JniHandleOwnership.DoNotTransfer);
			__this.Remove (product);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.EcommerceProducts.Product']]"
		[Register ("remove", "(Lpro/piwik/sdk/extra/EcommerceProducts$Product;)V", "GetRemove_Lpro_piwik_sdk_extra_EcommerceProducts_Product_Handler")]
		public virtual unsafe void Remove (global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? product)
		{
			// The signature key for removing by Product instance, not by sku string.
			const string __id = "remove.(Lpro/piwik/sdk/extra/EcommerceProducts$Product;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes a Java null for a null product, as AddProduct does.
				__args [0] = new JniArgumentValue ((product == null) ? IntPtr.Zero : ((global::Java.Lang.Object) product).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the product peer alive until the Java call returns, as AddProduct does.
				GC.KeepAlive (product);
			}
		}

		/// <summary>
		/// Cached delegate for a toJson() override of the list. Product has its own separate cache
		/// with the same name.
		/// </summary>
		static Delegate cb_toJson;

		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		/// <summary>
		/// Returns a JNI handle to Java, so the managed string has to become a Java string first.
		/// </summary>
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a local reference that goes back to the Java caller, which now
			// owns it. A null result becomes a Java null.
			return JNIEnv.NewString (__this.ToJson ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts']/method[@name='toJson' and count(parameter)=0]"
		[Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
		public virtual unsafe string? ToJson ()
		{
			// The list form of toJson returns a java.lang.String, unlike the Product form, which
			// returns a JSONArray.
			const string __id = "toJson.()Ljava/lang/String;";
			try {
				// The result comes back as a local reference that still has to be released.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString release the Java string after copying it. A
				// Java null result gives a managed null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1724:Type names should not match namespaces", Justification = "Required to match Java API")]
		// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']"
		[global::Android.Runtime.Register ("pro/piwik/sdk/extra/EcommerceProducts$Product", DoNotGenerateAcw=true)]
		public partial class Product : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the nested Java class EcommerceProducts$Product, resolved through this
			/// type's own member cache.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the runtime the Product member cache, so method IDs are looked up on the
			/// nested Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Same threshold role as in the list type, here for the exact Product class against
			/// managed subclasses.
			/// </summary>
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
			/// Wraps an existing Java Product, such as one returned by a builder method or one
			/// passed to a callback.
			/// </summary>
			protected Product (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cache keyed by the nested class name, using the "$" form that JNI expects for inner
			/// classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/extra/EcommerceProducts$Product", typeof (Product));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/constructor[@name='EcommerceProducts.Product' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe Product (string? sku) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a Java object when the Java side is already building this peer.
				if (Handle != IntPtr.Zero)
					return;

				// The sku becomes a Java string argument. A null sku is passed as a Java null.
				var native_sku = JNIEnv.NewString (sku);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_sku);
					// Allocates the Java Product (or the wrapper class of a managed subclass)
					// using the one-string constructor signature.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					// The Java constructor has run by this point, so the temporary sku string can
					// be freed even if construction threw.
					JNIEnv.DeleteLocalRef (native_sku);
				}
			}
			/// <summary>
			/// Each getter has its own lazily built delegate, used only when a managed subclass
			/// overrides that getter.
			/// </summary>
			static Delegate cb_getBrand;
			static Delegate cb_getCustomDimensions;
			static Delegate cb_getName;
			static Delegate cb_getPrice;
			static Delegate cb_getQuantity;
			static Delegate cb_getSku;
			static Delegate cb_getVariant;


			/// <summary>
			/// Builds the native entry for an overridden getBrand() on first request and returns
			/// the cached one afterwards.
			/// </summary>
			static Delegate GetGetBrandHandler ()
			{
				if (cb_getBrand == null)
					cb_getBrand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBrand);
				return cb_getBrand;
			}

			/// <summary>
			/// Java calls this to read Brand from a managed override.
			/// </summary>
			static IntPtr n_GetBrand (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The returned Java string local reference goes to the Java caller. A null brand
				// becomes a Java null.
				return JNIEnv.NewString (__this.Brand);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='getBrand' and count(parameter)=0]"
			public virtual unsafe string? Brand {
				[Register ("getBrand", "()Ljava/lang/String;", "GetGetBrandHandler")]
				get {
					// Brand can only be read here; it is set through InvokeBrand.
					const string __id = "getBrand.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Lazily builds the native entry for an overridden getCustomDimensions().
			/// </summary>
			static Delegate GetGetCustomDimensionsHandler ()
			{
				if (cb_getCustomDimensions == null)
					cb_getCustomDimensions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomDimensions);
				return cb_getCustomDimensions;
			}

			static IntPtr n_GetCustomDimensions (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Turns the managed dictionary into a java.util.Map local reference for the Java
				// caller.
				return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.CustomDimensions);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='getCustomDimensions' and count(parameter)=0]"
			public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> CustomDimensions {
				[Register ("getCustomDimensions", "()Ljava/util/Map;", "GetGetCustomDimensionsHandler")]
				get {
					// The getter returns a java.util.Map, which is wrapped below with string keys
					// and string values.
					const string __id = "getCustomDimensions.()Ljava/util/Map;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// The dictionary wraps the Java Map handle, and TransferLocalRef lets the
						// wrapper take over the returned local reference.
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached native entry for an overridden getName().
			/// </summary>
			static Delegate GetGetNameHandler ()
			{
				if (cb_getName == null)
					cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
				return cb_getName;
			}

			static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.Name);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='getName' and count(parameter)=0]"
			public virtual unsafe string? Name {
				[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
				get {
					// Name is read through getName and set through InvokeName.
					const string __id = "getName.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached native entry for an overridden getPrice().
			/// </summary>
			static Delegate GetGetPriceHandler ()
			{
				if (cb_getPrice == null)
					cb_getPrice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrice);
				return cb_getPrice;
			}

			static IntPtr n_GetPrice (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Price passes between the two runtimes as text, for example "9.99". Nothing here
				// parses it as a number.
				return JNIEnv.NewString (__this.Price);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='getPrice' and count(parameter)=0]"
			public virtual unsafe string? Price {
				[Register ("getPrice", "()Ljava/lang/String;", "GetGetPriceHandler")]
				get {
					// Price is returned as a Java string, not as a numeric type.
					const string __id = "getPrice.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached native entry for an overridden getQuantity().
			/// </summary>
			static Delegate GetGetQuantityHandler ()
			{
				if (cb_getQuantity == null)
					cb_getQuantity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetQuantity);
				return cb_getQuantity;
			}

			static IntPtr n_GetQuantity (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Hands back the managed Integer's own Java handle as a new local reference for
				// the caller. A null quantity becomes a Java null.
				return JNIEnv.ToLocalJniHandle (__this.Quantity);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='getQuantity' and count(parameter)=0]"
			public virtual unsafe global::Java.Lang.Integer? Quantity {
				[Register ("getQuantity", "()Ljava/lang/Integer;", "GetGetQuantityHandler")]
				get {
					// The getter returns a boxed java.lang.Integer, so it can be null, while
					// InvokeQuantity takes a plain int.
					const string __id = "getQuantity.()Ljava/lang/Integer;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// Wraps the returned Integer. GetObject gives null for a zero handle, so a
						// missing quantity reads as null, not 0.
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached native entry for an overridden getSku().
			/// </summary>
			static Delegate GetGetSkuHandler ()
			{
				if (cb_getSku == null)
					cb_getSku = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSku);
				return cb_getSku;
			}

			static IntPtr n_GetSku (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.Sku);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='getSku' and count(parameter)=0]"
			public virtual unsafe string? Sku {
				[Register ("getSku", "()Ljava/lang/String;", "GetGetSkuHandler")]
				get {
					// The sku is set only through the constructor; this getter reads it back.
					const string __id = "getSku.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached native entry for an overridden getVariant().
			/// </summary>
			static Delegate GetGetVariantHandler ()
			{
				if (cb_getVariant == null)
					cb_getVariant = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVariant);
				return cb_getVariant;
			}

			static IntPtr n_GetVariant (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.Variant);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='getVariant' and count(parameter)=0]"
			public virtual unsafe string? Variant {
				[Register ("getVariant", "()Ljava/lang/String;", "GetGetVariantHandler")]
				get {
					// Variant is read through getVariant and set through InvokeVariant.
					const string __id = "getVariant.()Ljava/lang/String;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
			/// <summary>
			/// Delegate caches for the builder-style setters and getCategory, each filled on first
			/// request.
			/// </summary>
			static Delegate cb_brand_Ljava_lang_String_;
			static Delegate cb_category_arrayLjava_lang_String_;
			static Delegate cb_customDimensions_Ljava_util_Map_;
			static Delegate cb_getCategory;
			static Delegate cb_name_Ljava_lang_String_;
			static Delegate cb_price_Ljava_lang_String_;
			static Delegate cb_quantity_I;


			/// <summary>
			/// Native entry for an overridden brand(String), created once.
			/// </summary>
			static Delegate GetInvokeBrand_Ljava_lang_String_Handler ()
			{
				if (cb_brand_Ljava_lang_String_ == null)
					cb_brand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeBrand_Ljava_lang_String_);
				return cb_brand_Ljava_lang_String_;
			}

			static IntPtr n_InvokeBrand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_brand)
			{
				// Borrowed receiver. The brand argument is converted on the next line.
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var brand = JNIEnv.GetString (native_brand, JniHandleOwnership.DoNotTransfer)!;
				// The Product returned by the override goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.InvokeBrand (brand));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='brand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("brand", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;", "GetInvokeBrand_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? InvokeBrand (string? brand)
			{
				// Signature key for brand(String), which returns a Product so that calls can be
				// chained.
				const string __id = "brand.(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;";
				// Temporary Java string for the brand. It is freed in the finally block.
				var native_brand = JNIEnv.NewString (brand);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_brand);
					// The returned Product arrives as a local reference to be wrapped.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetObject gives the existing managed peer if the returned Java object
					// already has one, and wraps it otherwise. Either way the local reference is
					// taken over.
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the brand string whether the call returned or threw.
					JNIEnv.DeleteLocalRef (native_brand);
				}
			}

			/// <summary>
			/// Native entry for an overridden category(String[]).
			/// </summary>
			static Delegate GetCategory_arrayLjava_lang_String_Handler ()
			{
				if (cb_category_arrayLjava_lang_String_ == null)
					cb_category_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Category_arrayLjava_lang_String_);
				return cb_category_arrayLjava_lang_String_;
			}

			/// <summary>
			/// Handles an array argument coming from Java and writes any changes the override makes
			/// back into that Java array.
			/// </summary>
			static IntPtr n_Category_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java String[] into a new managed string array. A Java null gives
				// null.
				var category = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_category, JniHandleOwnership.DoNotTransfer, typeof (string));
				// Calls the override first, so any edits it makes to the array happen before the
				// copy-back.
				var __ret = JNIEnv.ToLocalJniHandle (__this.Category (category!));
				// Copy-back runs only for a non-null array. For example, if the override changes
				// element 0 from "Shirts" to "Tops", the Java array then holds "Tops".
				if (category != null)
					global::Android.Runtime.JNIEnv.CopyArray (category, native_category);
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='category' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[Register ("category", "([Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;", "GetCategory_arrayLjava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? Category (string?[]? category)
			{
				// Signature key for category(String[]), where the whole category path is passed as
				// one array.
				const string __id = "category.([Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;";
				// Builds a Java String[] from the managed array, so { "Clothes", "Shirts" }
				// becomes a Java array of length 2.
				var native_category = JNIEnv.NewArray (category);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_category);
					// The Java method may keep or change the array it receives.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// With a null category no Java array was made, so there is nothing to copy
					// back or free.
					if (category != null) {
						// Writes the Java array's contents back into the caller's managed array,
						// so changes made on the Java side become visible there.
						global::Android.Runtime.JNIEnv.CopyArray (native_category, category);
						JNIEnv.DeleteLocalRef (native_category);
					}
					// Keeps the managed array alive until the copy-back above has finished.
					GC.KeepAlive (category);
				}
			}

			/// <summary>
			/// Native entry for an overridden customDimensions(Map).
			/// </summary>
			static Delegate GetInvokeCustomDimensions_Ljava_util_Map_Handler ()
			{
				if (cb_customDimensions_Ljava_util_Map_ == null)
					cb_customDimensions_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeCustomDimensions_Ljava_util_Map_);
				return cb_customDimensions_Ljava_util_Map_;
			}

			static IntPtr n_InvokeCustomDimensions_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customDimensions)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the borrowed Java Map as a dictionary with Integer keys and string values,
				// without taking ownership of it.
				var customDimensions = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, string>.FromJniHandle (native_customDimensions, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.InvokeCustomDimensions (customDimensions));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='customDimensions' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.Integer, java.lang.String&gt;']]"
			[Register ("customDimensions", "(Ljava/util/Map;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;", "GetInvokeCustomDimensions_Ljava_util_Map_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? InvokeCustomDimensions (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string>? customDimensions)
			{
				// Signature key for customDimensions(Map). At the JNI level the Map's key and
				// value types do not appear.
				const string __id = "customDimensions.(Ljava/util/Map;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;";
				// Gets a Java Map local reference for the dictionary. Keys are Java.Lang.Integer
				// objects, such as new Integer(1) mapped to "gold".
				var native_customDimensions = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, string>.ToLocalJniHandle (customDimensions);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_customDimensions);
					// The Product returned by customDimensions is wrapped below like the other
					// builder results.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Map local reference made for this call.
					JNIEnv.DeleteLocalRef (native_customDimensions);
					// Keeps the managed dictionary alive for the length of the call, since its
					// Java side may be in use.
					GC.KeepAlive (customDimensions);
				}
			}

			/// <summary>
			/// Native entry for an overridden getCategory().
			/// </summary>
			static Delegate GetGetCategoryHandler ()
			{
				if (cb_getCategory == null)
					cb_getCategory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCategory);
				return cb_getCategory;
			}

			static IntPtr n_GetCategory (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Turns the managed array into a new Java String[] local reference. A null array
				// gives a Java null.
				return JNIEnv.NewArray (__this.GetCategory ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='getCategory' and count(parameter)=0]"
			[Register ("getCategory", "()[Ljava/lang/String;", "GetGetCategoryHandler")]
			public virtual unsafe string?[]? GetCategory ()
			{
				// Reads the category path that was set through Category.
				const string __id = "getCategory.()[Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the returned Java String[] into a managed array and then releases the
					// local reference. A null result gives null.
					return (string?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
				} finally {
				}
			}

			/// <summary>
			/// Native entry for an overridden name(String).
			/// </summary>
			static Delegate GetInvokeName_Ljava_lang_String_Handler ()
			{
				if (cb_name_Ljava_lang_String_ == null)
					cb_name_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeName_Ljava_lang_String_);
				return cb_name_Ljava_lang_String_;
			}

			static IntPtr n_InvokeName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Java string to managed string. A Java null gives null despite the "!".
				var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.InvokeName (name));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='name' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("name", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;", "GetInvokeName_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? InvokeName (string? name)
			{
				// Signature key for name(String), which returns a Product.
				const string __id = "name.(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;";
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Native entry for an overridden price(String).
			/// </summary>
			static Delegate GetInvokePrice_Ljava_lang_String_Handler ()
			{
				if (cb_price_Ljava_lang_String_ == null)
					cb_price_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokePrice_Ljava_lang_String_);
				return cb_price_Ljava_lang_String_;
			}

			static IntPtr n_InvokePrice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_price)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The price text is forwarded to the override unchanged.
				var price = JNIEnv.GetString (native_price, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.InvokePrice (price));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='price' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("price", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;", "GetInvokePrice_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? InvokePrice (string? price)
			{
				// Price is set as a string, matching the string returned by the Price getter.
				const string __id = "price.(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;";
				var native_price = JNIEnv.NewString (price);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_price);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_price);
				}
			}

			/// <summary>
			/// Native entry for an overridden quantity(int). The "PPI" marshal shape carries a
			/// plain int.
			/// </summary>
			static Delegate GetInvokeQuantity_IHandler ()
			{
				if (cb_quantity_I == null)
					cb_quantity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_InvokeQuantity_I);
				return cb_quantity_I;
			}

			/// <summary>
			/// The int arrives by value, so no reference needs converting or freeing.
			/// </summary>
			static IntPtr n_InvokeQuantity_I (IntPtr jnienv, IntPtr native__this, int quantity)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.InvokeQuantity (quantity));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='quantity' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("quantity", "(I)Lpro/piwik/sdk/extra/EcommerceProducts$Product;", "GetInvokeQuantity_IHandler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? InvokeQuantity (int quantity)
			{
				// Signature key for quantity(int), which takes a primitive int, not a boxed
				// Integer.
				const string __id = "quantity.(I)Lpro/piwik/sdk/extra/EcommerceProducts$Product;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Primitive argument: there is no local reference, so the finally block has
					// nothing to free.
					__args [0] = new JniArgumentValue (quantity);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Kept apart from the list's cache of the same name, because nested types have their
			/// own static fields.
			/// </summary>
			static Delegate cb_toJson;

			static Delegate GetToJsonHandler ()
			{
				if (cb_toJson == null)
					cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
				return cb_toJson;
			}

			/// <summary>
			/// Java entry point for a managed override of Product.toJson().
			/// </summary>
			static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the JSONArray's handle as a new local reference for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.ToJson ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='toJson' and count(parameter)=0]"
			[Register ("toJson", "()Lorg/json/JSONArray;", "GetToJsonHandler")]
			protected virtual unsafe global::Org.Json.JSONArray ToJson ()
			{
				// Product.toJson returns an org.json JSONArray and is protected, so only
				// subclasses can call it from managed code.
				const string __id = "toJson.()Lorg/json/JSONArray;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned JSONArray and takes over its local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached native entry for an overridden variant(String).
			/// </summary>
			static Delegate cb_variant_Ljava_lang_String_;

			static Delegate GetInvokeVariant_Ljava_lang_String_Handler ()
			{
				if (cb_variant_Ljava_lang_String_ == null)
					cb_variant_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeVariant_Ljava_lang_String_);
				return cb_variant_Ljava_lang_String_;
			}

			/// <summary>
			/// Java entry point for a managed override of variant(String).
			/// </summary>
			static IntPtr n_InvokeVariant_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_variant)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var variant = JNIEnv.GetString (native_variant, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.InvokeVariant (variant));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceProducts.Product']/method[@name='variant' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("variant", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;", "GetInvokeVariant_Ljava_lang_String_Handler")]
			public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product? InvokeVariant (string? variant)
			{
				// Signature key for variant(String), the last of the chaining setters.
				const string __id = "variant.(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceProducts$Product;";
				var native_variant = JNIEnv.NewString (variant);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_variant);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceProducts.Product> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary variant string after the call, whether it returned or
					// threw.
					JNIEnv.DeleteLocalRef (native_variant);
				}
			}
		}
	}
}
