/*
 * Stand-in for the device (Android.Runtime): the binding's side of JNI. Register names the Java
 * class, constructor or method that a member binds to; JNIEnv makes and reads Java strings by
 * their references in the handle table (Java.Interop); XAPeerMembers finds a bound class there.
 */
using System;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public static class JNIEnv
    {
        public static IntPtr NewString(string text)
        {
            return JniHandles.NewRef(text);
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            JniHandles.DeleteRef(handle);
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = (string)JniHandles.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
            {
                JniHandles.DeleteRef(handle);
            }
            return text;
        }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }
}
