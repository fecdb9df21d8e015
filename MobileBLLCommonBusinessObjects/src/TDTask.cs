/*
 * Wraps a Java task object so managed code can read its name, start and end times and its
 * cancelled and executing flags, and can drive it to completion, cancellation or an error state.
 * All members route through one shared JniPeerMembers table, which finds Java methods by name plus
 * JNI signature and invokes them on the Java instance this object holds a handle to. That instance
 * comes either from the string constructor, which creates a new Java object, or from the handle
 * constructor, which adopts an existing reference. Each string passed in becomes a JNI local
 * reference, and the method that made it deletes it after the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mobile.BLL.Common.BusinessObjects
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Android callable wrapper is produced for this type, so it
    /// binds to the Java class already present at this path.
    /// </summary>
    [global::Android.Runtime.Register("com/dorvora/members/sdk/TDTask", DoNotGenerateAcw = true)]
    public sealed class TDTask : global::Java.Lang.Object
    {
        /// <summary>
        /// There is one peer-member table for the whole type, tied to the Java class. Each
        /// "name.signature" lookup below goes through it to reach the matching Java method.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/dorvora/members/sdk/TDTask", typeof(TDTask));

        /// <summary>
        /// Gives interop code in this assembly the raw JNI class handle of the bound Java class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return TDTask._members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return TDTask._members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return TDTask._members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return TDTask._members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this to wrap a Java reference that already exists. The transfer value
        /// decides whether this wrapper takes ownership of that reference or leaves it with the
        /// caller.
        /// </summary>
        internal TDTask(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <java-name>
        /// TDTask
        /// </java-name>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214")]
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe TDTask(string name)
            : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so the handle is only non-zero here if one was
            // already assigned. In that case a second Java object is not created.
            if ((base.Handle) != global::System.IntPtr.Zero)
                return;

            // NewString returns a JNI local reference. The finally block frees it, so repeated
            // construction does not fill the local reference table.
            var __id = JNIEnv.NewString(name);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(__id);
                // Creation happens in two phases. StartCreateInstance allocates the Java object
                // for the (String)V constructor. SetHandle then adopts it before
                // FinishCreateInstance runs the constructor, so the managed peer is already
                // attached if that constructor calls back into managed code.
                var __r = TDTask._members.InstanceMethods.StartCreateInstance(
                    "(Ljava/lang/String;)V", this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                TDTask._members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(__id);
            }
        }


        /// <java-name>
        /// getEndTime
        /// </java-name>
        public unsafe long EndTime
        {
            [global::Android.Runtime.Register("getEndTime", "()J", "")]
            get
            {
                const string __id = "getEndTime.()J";
                try
                {
                    // J in the signature is a Java long, returned unchanged as a C# long; its
                    // units are set by the Java side.
                    return TDTask._members.InstanceMethods.InvokeAbstractInt64Method(__id, this, null);
                }
                finally
                {
                }
            }
        }


        /// <java-name>
        /// isCancelled
        /// </java-name>
        public unsafe bool IsCancelled
        {
            [global::Android.Runtime.Register("isCancelled", "()Z", "")]
            get
            {
                const string __id = "isCancelled.()Z";
                try
                {
                    // Z in the signature is a Java boolean, mapped directly to bool.
                    return TDTask._members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                }
                finally
                {
                }
            }
        }


        /// <java-name>
        /// isExecuting
        /// </java-name>
        public unsafe bool IsExecuting
        {
            [global::Android.Runtime.Register("isExecuting", "()Z", "")]
            get
            {
                const string __id = "isExecuting.()Z";
                try
                {
                    // This reads the Java object's own executing flag at call time; nothing is
                    // cached on the managed side.
                    return TDTask._members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                }
                finally
                {
                }
            }
        }


        /// <java-name>
        /// getName
        /// </java-name>
        public unsafe string Name
        {
            [global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getName.()Ljava/lang/String;";
                try
                {
                    // Java returns a String local reference. GetString copies it into a .NET
                    // string, and TransferLocalRef releases that reference afterwards.
                    return JNIEnv.GetString(TDTask._members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }


        /// <java-name>
        /// getStartTime
        /// </java-name>
        public unsafe long StartTime
        {
            [global::Android.Runtime.Register("getStartTime", "()J", "")]
            get
            {
                const string __id = "getStartTime.()J";
                try
                {
                    return TDTask._members.InstanceMethods.InvokeAbstractInt64Method(__id, this, null);
                }
                finally
                {
                }
            }
        }


        /// <java-name>
        /// cancel
        /// </java-name>
        [global::Android.Runtime.Register("cancel", "()V", "")]
        public unsafe void Cancel()
        {
            const string __id = "cancel.()V";
            try
            {
                // This overload takes no arguments, so null is passed in place of an argument
                // array.
                TDTask._members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        /// <java-name>
        /// cancel
        /// </java-name>
        [global::Android.Runtime.Register("cancel", "(Ljava/lang/String;)V", "")]
        public unsafe void Cancel(string reason)
        {
            const string __id = "cancel.(Ljava/lang/String;)V";
            // The reason is converted to a Java string local reference. It is deleted in the
            // finally block even when the Java call throws.
            var native_reason = JNIEnv.NewString(reason);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_reason);
                TDTask._members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_reason);
            }
        }


        /// <java-name>
        /// complete
        /// </java-name>
        [global::Android.Runtime.Register("complete", "()V", "")]
        public unsafe void Complete()
        {
            const string __id = "complete.()V";
            try
            {
                // The Java method takes no arguments, so no argument array is built or freed.
                TDTask._members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        /// <java-name>
        /// setError
        /// </java-name>
        [global::Android.Runtime.Register("setError", "()V", "")]
        public unsafe void SetError()
        {
            const string __id = "setError.()V";
            try
            {
                // The signature "()V" selects the no-argument Java overload of setError, not the
                // coded one below.
                TDTask._members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        /// <java-name>
        /// setError
        /// </java-name>
        [global::Android.Runtime.Register("setError", "(ILjava/lang/String;)V", "")]
        public unsafe void SetError(int errorCode, string errorString)
        {
            const string __id = "setError.(ILjava/lang/String;)V";
            var native_errorString = JNIEnv.NewString(errorString);
            try
            {
                // Arguments must follow the signature order, the int (I) first and then the
                // String. Swapping them would no longer match "(ILjava/lang/String;)V".
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(errorCode);
                __args[1] = new JniArgumentValue(native_errorString);
                TDTask._members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // The error string's local reference is released whether or not the Java call
                // succeeded.
                JNIEnv.DeleteLocalRef(native_errorString);
            }
        }


    }
}
