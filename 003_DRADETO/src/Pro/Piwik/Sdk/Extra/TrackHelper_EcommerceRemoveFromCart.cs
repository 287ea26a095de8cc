/*
 * Wraps the Java EcommerceRemoveFromCart builder that TrackHelper.InvokeEcommerceRemoveFromCart (products) returns. Nothing in the app calls its own
 * members, so it binds none: the runtime wraps the Java object through the handle constructor,
 * and the peer properties link the wrapper to its Java class.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Pro.Piwik.Sdk.Extra
{
    public partial class TrackHelper
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk.extra']/class[@name='TrackHelper.EcommerceRemoveFromCart']"
        [Register("pro/piwik/sdk/extra/TrackHelper$EcommerceRemoveFromCart", DoNotGenerateAcw = true)]
        public partial class EcommerceRemoveFromCart : global::Java.Lang.Object
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("pro/piwik/sdk/extra/TrackHelper$EcommerceRemoveFromCart", typeof(EcommerceRemoveFromCart));

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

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

            protected EcommerceRemoveFromCart(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
