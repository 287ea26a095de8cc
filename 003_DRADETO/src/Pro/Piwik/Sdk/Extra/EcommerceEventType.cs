/*
 * Exposes the five Java enum constants that tag a shopping event (add to cart, cart update, order,
 * product detail view, remove from cart) as managed objects. Each static property reads its Java
 * field through the shared _members cache on every access and wraps the reference it gets back.
 * Repeated reads therefore each cost a JNI call, but they always name the same Java constant.
 * ValueOf and Values forward to the Java enum's static methods. The remaining members report this
 * class's Java class and managed type to the Android runtime.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra
{
    [global::Android.Runtime.Register("pro/piwik/sdk/extra/EcommerceEventType", DoNotGenerateAcw = true)]
    public sealed partial class EcommerceEventType : global::Java.Lang.Enum
    {
        [global::Android.Runtime.Register("ADD_TO_CART")]
        public static unsafe global::Pro.Piwik.Sdk.Extra.EcommerceEventType AddToCart
        {
            get
            {
                // The field key joins the Java field name and its type signature. The local
                // reference from the field read is handed over with TransferLocalRef, so the
                // wrapper owns it and no separate delete is needed. The other four properties
                // follow the same pattern, each with its own field name.
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceEventType>(_members.StaticFields.GetObjectValue("ADD_TO_CART.Lpro/piwik/sdk/extra/EcommerceEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register("CART_UPDATE")]
        public static unsafe global::Pro.Piwik.Sdk.Extra.EcommerceEventType CartUpdate
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceEventType>(_members.StaticFields.GetObjectValue("CART_UPDATE.Lpro/piwik/sdk/extra/EcommerceEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register("ORDER")]
        public static unsafe global::Pro.Piwik.Sdk.Extra.EcommerceEventType Order
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceEventType>(_members.StaticFields.GetObjectValue("ORDER.Lpro/piwik/sdk/extra/EcommerceEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register("PRODUCT_DETAIL_VIEW")]
        public static unsafe global::Pro.Piwik.Sdk.Extra.EcommerceEventType ProductDetailView
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceEventType>(_members.StaticFields.GetObjectValue("PRODUCT_DETAIL_VIEW.Lpro/piwik/sdk/extra/EcommerceEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register("REMOVE_FROM_CART")]
        public static unsafe global::Pro.Piwik.Sdk.Extra.EcommerceEventType RemoveFromCart
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceEventType>(_members.StaticFields.GetObjectValue("REMOVE_FROM_CART.Lpro/piwik/sdk/extra/EcommerceEventType;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Raw JNI class handle for this enum. It hides the base class's own class_ref, so code in
        /// this assembly gets this class rather than java.lang.Enum.
        /// </summary>
        internal static new nint class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type these members
        /// were bound for, which the runtime compares with an instance's actual type. The class is
        /// sealed, so no managed subclass can differ from them.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference, such as those returned to the getters, ValueOf and
        /// Values. The transfer value decides whether the new peer takes ownership of
        /// javaReference.
        /// </summary>
        internal EcommerceEventType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceEventType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceEventType;", "")]
        public new static unsafe global::Pro.Piwik.Sdk.Extra.EcommerceEventType ValueOf(string? name)
        {
            // The Java string is a local reference created here. The finally block deletes it
            // whether valueOf returns or throws, so repeated lookups don't pile up local
            // references.
            IntPtr native_name = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                // Java's Enum.valueOf matches the exact constant name. For example, "ORDER" yields
                // Order, while "Order" or an unknown name makes the Java side throw
                // IllegalArgumentException.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lpro/piwik/sdk/extra/EcommerceEventType;", __args);
                return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.Extra.EcommerceEventType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='EcommerceEventType']/method[@name='values' and count(parameter)=0]"
        [global::Android.Runtime.Register("values", "()[Lpro/piwik/sdk/extra/EcommerceEventType;", "")]
        public static unsafe global::Pro.Piwik.Sdk.Extra.EcommerceEventType[] Values()
        {
            // Java's values() returns the constants in declaration order. GetArray copies that
            // Java array into a new managed array of wrappers, so changing the managed array does
            // not affect the enum.
            return (global::Pro.Piwik.Sdk.Extra.EcommerceEventType[])global::Android.Runtime.JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lpro/piwik/sdk/extra/EcommerceEventType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Pro.Piwik.Sdk.Extra.EcommerceEventType));
        }

        /// <summary>
        /// Caches the JNI class and the field and method IDs for this type. Every lookup above uses
        /// a "name.signature" key that must match the Java declaration exactly, or the lookup fails
        /// when that member is first used.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("pro/piwik/sdk/extra/EcommerceEventType", typeof(EcommerceEventType));
    }
}
