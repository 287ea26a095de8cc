/*
 * Wraps a Java shopping-cart list and its Item entries, so managed code can build items, add or
 * remove them, clear the list and read it back as a JSON string. Each public method packs its
 * arguments into a stack-allocated JNI argument array, calls the Java method through that class's
 * _members cache, and then wraps or converts the result. In the other direction, each overridable
 * method has a static n_ callback and a handler getter named in its Register attribute. When a
 * managed subclass overrides a method, Java calls reach the override through that callback. The
 * Invoke* methods on Item return an Item, so an item can be configured in one chained expression
 * before it is passed to AddItem.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra
{
    [global::Android.Runtime.Register("pro/piwik/sdk/extra/EcommerceItems", DoNotGenerateAcw = true)]
    public partial class EcommerceItems : global::Java.Lang.Object
    {
        // Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems']/constructor[@name='EcommerceItems' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe EcommerceItems() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already attached means this peer is being bound to an existing Java object,
            // so no second Java object is created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Passing the runtime type lets a managed subclass get an instance of its own Java
            // wrapper class rather than plain EcommerceItems. SetHandle sits between the start and
            // finish steps so that the managed peer is attached before the Java constructor runs
            // and can call back into it.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", ((object) this).GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Delegate for the addItem callback. The handler getter creates it on first request and
        /// reuses it afterwards, so only one wrapper exists per process.
        /// </summary>
        static Delegate? cb_addItem_Lpro_piwik_sdk_extra_EcommerceItems_Item_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on AddItem. The runtime asks for this delegate when it
        /// registers native methods for a managed subclass that overrides AddItem.
        /// </summary>
        static Delegate GetAddItem_Lpro_piwik_sdk_extra_EcommerceItems_Item_Handler()
        {
            if (cb_addItem_Lpro_piwik_sdk_extra_EcommerceItems_Item_ == null)
                cb_addItem_Lpro_piwik_sdk_extra_EcommerceItems_Item_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_AddItem_Lpro_piwik_sdk_extra_EcommerceItems_Item_);
            return cb_addItem_Lpro_piwik_sdk_extra_EcommerceItems_Item_;
        }

        /// <summary>
        /// Entry point for Java calls into an overriding AddItem. Both references are borrowed from
        /// the JNI caller (DoNotTransfer), so they are wrapped without taking ownership and are not
        /// deleted here.
        /// </summary>
        static void n_AddItem_Lpro_piwik_sdk_extra_EcommerceItems_Item_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(native_item, JniHandleOwnership.DoNotTransfer);
            // If Java passed null, item is null here and is forwarded unchanged; the ! operator
            // only silences the nullable warning.
            __this.AddItem(item!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems']/method[@name='addItem' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.EcommerceItems.Item']]"
        [global::Android.Runtime.Register("addItem", "(Lpro/piwik/sdk/extra/EcommerceItems$Item;)V", "GetAddItem_Lpro_piwik_sdk_extra_EcommerceItems_Item_Handler")]
        public virtual unsafe void AddItem(global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item? item)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null item is sent to Java as a null reference (IntPtr.Zero).
                __args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addItem.(Lpro/piwik/sdk/extra/EcommerceItems$Item;)V", this, __args);
            } finally {
                // Keeps the managed item reachable until the Java call returns. Otherwise the
                // collector could finalize it and release the handle stored in __args while Java
                // is still using it.
                global::System.GC.KeepAlive (item);
            }
        }

        static Delegate? cb_clear;
#pragma warning disable 0169
        static Delegate GetClearHandler()
        {
            if (cb_clear == null)
                cb_clear = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Clear);
            return cb_clear;
        }

        /// <summary>
        /// Handles a Java clear() on an instance of a managed subclass. It dispatches through the
        /// virtual Clear, so the subclass's override runs.
        /// </summary>
        static void n_Clear(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Clear();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems']/method[@name='clear' and count(parameter)=0]"
        [global::Android.Runtime.Register("clear", "()V", "GetClearHandler")]
        public virtual unsafe void Clear()
        {
            // With no arguments, null is passed in place of an argument array. The virtual call
            // means a Java subclass's clear runs if this object is one.
            _members.InstanceMethods.InvokeVirtualVoidMethod("clear.()V", this, null);
        }

        static Delegate? cb_remove_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetRemove_Ljava_lang_String_Handler()
        {
            if (cb_remove_Ljava_lang_String_ == null)
                cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_Remove_Ljava_lang_String_);
            return cb_remove_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for a managed override of Remove(string?). The borrowed Java string is copied
        /// into a managed string, and its reference stays owned by the Java caller.
        /// </summary>
        static void n_Remove_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_sku)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var sku = JNIEnv.GetString(native_sku, JniHandleOwnership.DoNotTransfer)!;
            __this.Remove(sku);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler")]
        public virtual unsafe void Remove(string? sku)
        {
            // The local reference for the SKU is created here and must be deleted in the finally
            // block below, even if the Java call throws.
            var native_sku = JNIEnv.NewString(sku);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_sku);
                // Java has two remove overloads; the signature in this key selects the one that
                // takes a String.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("remove.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_sku);
            }
        }

        static Delegate? cb_remove_Lpro_piwik_sdk_extra_EcommerceItems_Item_;
#pragma warning disable 0169
        static Delegate GetRemove_Lpro_piwik_sdk_extra_EcommerceItems_Item_Handler()
        {
            if (cb_remove_Lpro_piwik_sdk_extra_EcommerceItems_Item_ == null)
                cb_remove_Lpro_piwik_sdk_extra_EcommerceItems_Item_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_Remove_Lpro_piwik_sdk_extra_EcommerceItems_Item_);
            return cb_remove_Lpro_piwik_sdk_extra_EcommerceItems_Item_;
        }

        /// <summary>
        /// Same borrowing rules as the addItem callback. A null Java item is forwarded as null to
        /// the Item overload of Remove.
        /// </summary>
        static void n_Remove_Lpro_piwik_sdk_extra_EcommerceItems_Item_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var item = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(native_item, JniHandleOwnership.DoNotTransfer);
            __this.Remove(item!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='pro.piwik.sdk.extra.EcommerceItems.Item']]"
        [global::Android.Runtime.Register("remove", "(Lpro/piwik/sdk/extra/EcommerceItems$Item;)V", "GetRemove_Lpro_piwik_sdk_extra_EcommerceItems_Item_Handler")]
        public virtual unsafe void Remove(global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item? item)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // In C#, a bare null argument is ambiguous between Remove(string?) and
                // Remove(Item?), so callers must cast it to pick an overload.
                __args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("remove.(Lpro/piwik/sdk/extra/EcommerceItems$Item;)V", this, __args);
            } finally {
                // As in AddItem, this keeps the item's handle valid for the whole Java call.
                global::System.GC.KeepAlive (item);
            }
        }

        /// <summary>
        /// Cached delegate for toJson. It is separate from the nested Item's own cb_toJson, which
        /// has the same name but is a distinct static field.
        /// </summary>
        static Delegate? cb_toJson;
#pragma warning disable 0169
        static Delegate GetToJsonHandler()
        {
            if (cb_toJson == null)
                cb_toJson = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ToJson);
            return cb_toJson;
        }

        /// <summary>
        /// Converts the override's managed string into a new Java string local reference, which
        /// becomes the value Java receives.
        /// </summary>
        static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ToJson ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems']/method[@name='toJson' and count(parameter)=0]"
        [global::Android.Runtime.Register("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
        public virtual unsafe string? ToJson()
        {
            // Copies the Java String into a managed string and releases its local reference
            // through TransferLocalRef.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same role as in EcommerceEventType: ThresholdClass and ThresholdType name the Java class
        /// and managed type these members belong to, for comparison with an instance's actual type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _members.ManagedPeerType; }
        }
        /// <summary>
        /// JNI class handle for EcommerceItems, taken from the same _members cache as every call in
        /// this class.
        /// </summary>
        internal static new nint class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Wraps an existing Java reference. The runtime reaches it when a callback's native__this
        /// has no managed peer yet; transfer decides who owns the reference.
        /// </summary>
        protected EcommerceItems(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cache of the class and method IDs for the outer class only. The nested Item keeps its
        /// own, keyed by the $Item Java name.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("pro/piwik/sdk/extra/EcommerceItems", typeof(EcommerceItems));

        [global::Android.Runtime.Register("pro/piwik/sdk/extra/EcommerceItems$Item", DoNotGenerateAcw = true)]
        public partial class Item : global::Java.Lang.Object
        {
            /// <summary>
            /// JNI class handle for the nested Item type, read from Item's own _members rather than
            /// the outer class's.
            /// </summary>
            internal static new nint class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                // Returns Item's own member cache. The outer class's members are not visible
                // through it.
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Item. This is the path used when Java hands an item to
            /// AddItem, Remove or an Invoke* callback.
            /// </summary>
            protected Item(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/constructor[@name='EcommerceItems.Item' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
            public unsafe Item(string? sku) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // As in the outer constructor, an already-attached handle means this peer is bound
                // to an existing Java object and nothing more is created.
                if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                    return;

                // The SKU is the only value the Java constructor takes. Name, category, price and
                // quantity can be supplied afterwards through the Invoke* methods.
                var native_sku = JNIEnv.NewString(sku);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_sku);
                    // The runtime type is passed so a managed subclass of Item gets an instance of
                    // its own Java wrapper class.
                    var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object) this).GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // The same argument array reaches the Java constructor, so the SKU's local
                    // reference must stay alive until this call finishes.
                    _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // The SKU reference is deleted only here, after both creation steps, and also
                    // when either of them throws.
                    JNIEnv.DeleteLocalRef(native_sku);
                }
            }

            static Delegate? cb_getCategory;
#pragma warning disable 0169
            static Delegate GetGetCategoryHandler()
            {
                if (cb_getCategory == null)
                    cb_getCategory = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetCategory);
                return cb_getCategory;
            }

            /// <summary>
            /// Callback for a managed override of Category. The override's string becomes a new
            /// Java local reference returned to Java.
            /// </summary>
            static IntPtr n_GetCategory(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.Category);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='getCategory' and count(parameter)=0]"
            public virtual unsafe string? Category
            {
                [global::Android.Runtime.Register("getCategory", "()Ljava/lang/String;", "GetGetCategoryHandler")]
                get
                {
                    // Every read calls the Java getter, and nothing is cached on the managed side.
                    // Two reads can differ if the Java item changes in between.
                    return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getCategory.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate? cb_getName;
#pragma warning disable 0169
            static Delegate GetGetNameHandler()
            {
                if (cb_getName == null)
                    cb_getName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetName);
                return cb_getName;
            }

            /// <summary>
            /// Same pattern as the category callback, for the name getter.
            /// </summary>
            static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.Name);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='getName' and count(parameter)=0]"
            public virtual unsafe string? Name
            {
                [global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
                get
                {
                    // Reads the name through the Java getter. The result is a fresh managed string
                    // each time, or null if Java returns null.
                    return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate? cb_getPrice;
#pragma warning disable 0169
            static Delegate GetGetPriceHandler()
            {
                if (cb_getPrice == null)
                    cb_getPrice = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetPrice);
                return cb_getPrice;
            }

            /// <summary>
            /// Callback for an overriding Price getter. The value is a boxed Java Integer, so Java
            /// receives a local reference to it rather than a primitive.
            /// </summary>
            static IntPtr n_GetPrice(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.Price);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='getPrice' and count(parameter)=0]"
            public virtual unsafe global::Java.Lang.Integer? Price
            {
                [global::Android.Runtime.Register("getPrice", "()Ljava/lang/Integer;", "GetGetPriceHandler")]
                get
                {
                    // The Java getter returns java.lang.Integer, so the property is a nullable
                    // wrapper rather than an int. Check it for null before reading the number with
                    // IntValue().
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeVirtualObjectMethod("getPrice.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate? cb_getQuantity;
#pragma warning disable 0169
            static Delegate GetGetQuantityHandler()
            {
                if (cb_getQuantity == null)
                    cb_getQuantity = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetQuantity);
                return cb_getQuantity;
            }

            static IntPtr n_GetQuantity(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Like Price, the quantity crosses back to Java as a reference to a boxed Integer.
                return JNIEnv.ToLocalJniHandle (__this.Quantity);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='getQuantity' and count(parameter)=0]"
            public virtual unsafe global::Java.Lang.Integer? Quantity
            {
                [global::Android.Runtime.Register("getQuantity", "()Ljava/lang/Integer;", "GetGetQuantityHandler")]
                get
                {
                    // Also a nullable Java Integer, not an int. The Java quantity(int) method
                    // takes a plain int, so writing and reading use different types.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeVirtualObjectMethod("getQuantity.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate? cb_getSku;
#pragma warning disable 0169
            static Delegate GetGetSkuHandler()
            {
                if (cb_getSku == null)
                    cb_getSku = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetSku);
                return cb_getSku;
            }

            /// <summary>
            /// Callback for an overriding Sku getter. The returned string becomes a new Java local
            /// reference.
            /// </summary>
            static IntPtr n_GetSku(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.Sku);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='getSku' and count(parameter)=0]"
            public virtual unsafe string? Sku
            {
                [global::Android.Runtime.Register("getSku", "()Ljava/lang/String;", "GetGetSkuHandler")]
                get
                {
                    // Reads the SKU from the Java object. The string passed to the constructor is
                    // not kept on the managed side, so this is the only way to get it back.
                    return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getSku.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate? cb_category_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetInvokeCategory_Ljava_lang_String_Handler()
            {
                if (cb_category_Ljava_lang_String_ == null)
                    cb_category_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_InvokeCategory_Ljava_lang_String_);
                return cb_category_Ljava_lang_String_;
            }

            /// <summary>
            /// Callback for a managed override of InvokeCategory. The category string is copied
            /// from the borrowed reference, the override runs, and the Item it returns goes back to
            /// Java as a local reference.
            /// </summary>
            static IntPtr n_InvokeCategory_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_category)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var category = JNIEnv.GetString(native_category, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle(__this.InvokeCategory(category));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='category' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register("category", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceItems$Item;", "GetInvokeCategory_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item InvokeCategory(string? category)
            {
                // Local reference for the category string, deleted in the finally block after the
                // Java call.
                var native_category = JNIEnv.NewString(category);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_category);
                    // The Java method returns an Item, and its local reference is then owned by
                    // the wrapper that GetObject returns.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("category.(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceItems$Item;", this, __args);
                    // Because each Invoke* method returns an Item, calls chain, for example new
                    // Item(sku).InvokeName(n).InvokeCategory(c).InvokePrice(p).
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_category);
                }
            }

            static Delegate? cb_name_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetInvokeName_Ljava_lang_String_Handler()
            {
                if (cb_name_Ljava_lang_String_ == null)
                    cb_name_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_InvokeName_Ljava_lang_String_);
                return cb_name_Ljava_lang_String_;
            }

            /// <summary>
            /// Same pattern as the category callback, for name(String).
            /// </summary>
            static IntPtr n_InvokeName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_name)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var name = JNIEnv.GetString(native_name, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle(__this.InvokeName(name));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='name' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register("name", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceItems$Item;", "GetInvokeName_Ljava_lang_String_Handler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item InvokeName(string? name)
            {
                var native_name = JNIEnv.NewString(name);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_name);
                    // Calls Java's name(String) method; the Item it returns is wrapped the same
                    // way as in InvokeCategory.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("name.(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceItems$Item;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }

            static Delegate? cb_price_I;
#pragma warning disable 0169
            static Delegate GetInvokePrice_IHandler()
            {
                if (cb_price_I == null)
                    cb_price_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_InvokePrice_I);
                return cb_price_I;
            }

            /// <summary>
            /// The price arrives as a JNI primitive int, so unlike the string callbacks there is
            /// nothing to copy or release.
            /// </summary>
            static IntPtr n_InvokePrice_I(IntPtr jnienv, IntPtr native__this, int price)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle(__this.InvokePrice(price));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='price' and count(parameter)=1 and parameter[1][@type='int']]"
            [global::Android.Runtime.Register("price", "(I)Lpro/piwik/sdk/extra/EcommerceItems$Item;", "GetInvokePrice_IHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item InvokePrice(int price)
            {
                // A primitive int needs no local reference, so unlike InvokeName there is no
                // try/finally. The (I) in the signature must stay int to match the C# parameter.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(price);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("price.(I)Lpro/piwik/sdk/extra/EcommerceItems$Item;", this, __args);
                // Takes ownership of the returned Item's local reference, as InvokeCategory does.
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            static Delegate? cb_quantity_I;
#pragma warning disable 0169
            static Delegate GetInvokeQuantity_IHandler()
            {
                if (cb_quantity_I == null)
                    cb_quantity_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_InvokeQuantity_I);
                return cb_quantity_I;
            }

            /// <summary>
            /// Same as the price callback, for quantity(int).
            /// </summary>
            static IntPtr n_InvokeQuantity_I(IntPtr jnienv, IntPtr native__this, int quantity)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle(__this.InvokeQuantity(quantity));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='quantity' and count(parameter)=1 and parameter[1][@type='int']]"
            [global::Android.Runtime.Register("quantity", "(I)Lpro/piwik/sdk/extra/EcommerceItems$Item;", "GetInvokeQuantity_IHandler")]
            public virtual unsafe global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item InvokeQuantity(int quantity)
            {
                // As with InvokePrice, the int goes straight into the argument array with no
                // cleanup afterwards.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(quantity);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("quantity.(I)Lpro/piwik/sdk/extra/EcommerceItems$Item;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Item's own cached toJson delegate. It is unrelated to the outer class's field with
            /// the same name.
            /// </summary>
            static Delegate? cb_toJson;
#pragma warning disable 0169
            static Delegate GetToJsonHandler()
            {
                if (cb_toJson == null)
                    cb_toJson = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToJson);
                return cb_toJson;
            }

            /// <summary>
            /// Callback for a managed override of Item.ToJson.
            /// </summary>
            static IntPtr n_ToJson(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceItems.Item>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The JSONArray from the override is returned to Java as a local reference.
                return JNIEnv.ToLocalJniHandle(__this.ToJson());
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceItems.Item']/method[@name='toJson' and count(parameter)=0]"
            [global::Android.Runtime.Register("toJson", "()Lorg/json/JSONArray;", "GetToJsonHandler")]
            protected virtual unsafe global::Org.Json.JSONArray? ToJson()
            {
                // Protected, so only Item and its subclasses can call it. It returns an org.json
                // JSONArray wrapper, while the public EcommerceItems.ToJson returns a string.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(_members.InstanceMethods.InvokeVirtualObjectMethod("toJson.()Lorg/json/JSONArray;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Member cache keyed by the JNI name of the nested class. The $ separator is how JNI
            /// names a nested Java class, so this key must not use a dot.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("pro/piwik/sdk/extra/EcommerceItems$Item", typeof(EcommerceItems.Item));
        }
    }
}
