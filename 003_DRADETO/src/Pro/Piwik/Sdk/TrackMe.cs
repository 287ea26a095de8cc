/*
 * Wraps the Java TrackMe class of the analytics SDK as a managed peer. The files beside this one only
 * pass it around by handle, so it binds no members of its own: the runtime wraps an existing Java
 * object through the handle constructor, and every lookup goes through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='pro.piwik.sdk']/class[@name='TrackMe']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/TrackMe", DoNotGenerateAcw=true)]
	public class TrackMe : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/TrackMe", typeof (TrackMe));

		internal static IntPtr class_ref {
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

		protected TrackMe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
