/*
 * Stand-in for the device (Java.Interop): JNI as a small handle table. A reference (a handle) names
 * a Java-side object: an instance, a string or a class. A bound class is found by its JNI name
 * among the Java-side classes of this assembly (those marked [Register("pkg/Name")]); its
 * constructors and methods by their JNI ids ("name.(signature)"), as their [Register] attributes
 * give them. Arguments are read from the JniArgumentValue array as the signature types them.
 * All references are alike here: local and global ones are not told apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// The library's IJavaPeerable also has members for disposal, identity and peer state; only
    /// PeerReference is here, and Invoke reads it to find the target object.
    /// </summary>
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    /// <summary>
    /// Only int and reference arguments can be built here, while the library's JniArgumentValue
    /// also takes bool, long, float, double and the other primitive types.
    /// </summary>
    public struct JniArgumentValue
    {
        private readonly long _value;

        public JniArgumentValue(IntPtr value)
        {
            _value = value.ToInt64();
        }

        public JniArgumentValue(int value)
        {
            _value = value;
        }

        internal int Int32 => (int)_value;
        internal IntPtr Reference => new IntPtr(_value);
    }

    public sealed class JniType
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private readonly Dictionary<string, MethodBase> _methods = new Dictionary<string, MethodBase>();

        internal JniType(string name)
        {
            JavaClass = typeof(JniType).Assembly.GetTypes()
                .FirstOrDefault(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == name);
            if (JavaClass == null)
            {
                throw new InvalidOperationException("java.lang.NoClassDefFoundError: " + name);
            }
            foreach (var method in JavaClass.GetConstructors(Members).Cast<MethodBase>().Concat(JavaClass.GetMethods(Members)))
            {
                var register = method.GetCustomAttribute<RegisterAttribute>();
                if (register != null)
                {
                    _methods[register.Name + "." + register.Signature] = method;
                }
            }
            PeerReference = new JniObjectReference(JniHandles.NewRef(JavaClass));
        }

        public JniObjectReference PeerReference { get; }

        internal Type JavaClass { get; }

        internal MethodBase GetMethod(string id)
        {
            if (!_methods.TryGetValue(id, out var method))
            {
                throw new InvalidOperationException("java.lang.NoSuchMethodError: " + id);
            }
            return method;
        }
    }

    public class JniPeerMembers
    {
        private readonly Lazy<JniType> _jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            _jniPeerType = new Lazy<JniType>(() => new JniType(jniPeerTypeName));
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
        }

        public JniType JniPeerType => _jniPeerType.Value;

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public sealed class JniInstanceMethods
        {
            private readonly JniPeerMembers _members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                _members = members;
            }

            // Allocates the Java-side object; FinishCreateInstance then runs its constructor.
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var javaClass = _members.JniPeerType;
                javaClass.GetMethod(".ctor." + constructorSignature);
                return new JniObjectReference(JniHandles.NewRef(RuntimeHelpers.GetUninitializedObject(javaClass.JavaClass)));
            }

            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Invoke(".ctor." + constructorSignature, self, parameters);
            }

            public unsafe long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (long)Invoke(encodedMember, self, parameters);
            }

            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (bool)Invoke(encodedMember, self, parameters);
            }

            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JniHandles.NewRef(Invoke(encodedMember, self, parameters)));
            }

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, self, parameters);
            }

            private unsafe object Invoke(string id, IJavaPeerable self, JniArgumentValue* parameters)
            {
                var method = _members.JniPeerType.GetMethod(id);
                var target = JniHandles.Get(self.PeerReference.Handle);
                var signature = id.Substring(id.IndexOf('(') + 1);
                var arguments = new List<object>();
                for (var i = 0; signature[0] != ')'; i++)
                {
                    switch (signature[0])
                    {
                        case 'I':
                            arguments.Add(parameters[i].Int32);
                            signature = signature.Substring(1);
                            break;
                        case 'L':
                            arguments.Add(JniHandles.Get(parameters[i].Reference));
                            signature = signature.Substring(signature.IndexOf(';') + 1);
                            break;
                        // Only int (I) and object (L) arguments are read here, so a signature with
                        // any other type, such as J, Z or an array, throws, while JNI passes every
                        // type.
                        default:
                            throw new NotSupportedException("JNI argument type " + signature[0] + " in " + id);
                    }
                }
                return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments.ToArray(), null);
            }
        }
    }

    // The handle table: each Java-side object by the reference that names it.
    internal static class JniHandles
    {
        private static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();
        private static long _last;

        internal static IntPtr NewRef(object value)
        {
            if (value == null)
            {
                return IntPtr.Zero;
            }
            lock (Objects)
            {
                var handle = new IntPtr(++_last);
                Objects[handle] = value;
                return handle;
            }
        }

        internal static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (Objects)
            {
                if (!Objects.TryGetValue(handle, out var value))
                {
                    throw new InvalidOperationException("JNI ERROR: use of invalid reference 0x" + handle.ToString("x"));
                }
                return value;
            }
        }

        internal static void DeleteRef(IntPtr handle)
        {
            lock (Objects)
            {
                Objects.Remove(handle);
            }
        }
    }
}
