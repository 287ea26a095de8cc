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
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.Text;

namespace Pro.Piwik.Sdk.Extra
{
    public partial class TrackHelper : Java.Lang.Object
    {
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
    }
}
