// Stand-in for Java.Interop (the JNI layer of the Android workload): no JVM here. Member calls are
// recorded by JniHost and return their default value; see JniHost for the Java side.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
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
    /// One argument of a JNI call; the member's signature tells which field holds it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal double d;

        public JniArgumentValue(bool value) : this() { j = value ? 1 : 0; }
        public JniArgumentValue(int value) : this() { j = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { d = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { j = (long)value; }
        public JniArgumentValue(JniObjectReference value) : this() { j = (long)value.Handle; }
        public JniArgumentValue(IJavaPeerable value) : this() { j = value == null ? 0 : (long)value.PeerReference.Handle; }

        internal object Read(char type) => JniHost.Read(type, j, d);
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JniHost.Class(name));
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }

    /// <summary>
    /// The members of one Java class, reached by "name.signature" strings.
    /// </summary>
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        internal static unsafe object[] Arguments(string encodedMember, JniArgumentValue* parameters)
        {
            string signature = encodedMember.Substring(encodedMember.IndexOf('.') + 1);
            var types = JniHost.ParameterTypes(signature);
            object[] args = new object[types.Count];
            for (int i = 0; i < args.Length; i++)
                args[i] = parameters == null ? null : parameters[i].Read(types[i]);
            return args;
        }
    }

    public sealed class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        /// <summary>
        /// A new Java instance: a fresh handle, bound to its peer by SetHandle.
        /// </summary>
        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return new JniObjectReference(JniHost.NewHandle());
        }

        public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            Invoke("<init>." + constructorSignature, self, parameters);
        }

        public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            Invoke(encodedMember, self, parameters);
        }

        public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return new JniObjectReference(JniHost.ToHandle(Invoke(encodedMember, self, parameters)));
        }

        public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return InvokeVirtualObjectMethod(encodedMember, self, parameters);
        }

        public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return Invoke(encodedMember, self, parameters) is bool value && value;
        }

        public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return Invoke(encodedMember, self, parameters) is int value ? value : 0;
        }

        unsafe object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return JniHost.Invoke(members.JniPeerTypeName, encodedMember, self?.PeerReference.Handle ?? IntPtr.Zero, JniPeerMembers.Arguments(encodedMember, parameters));
        }
    }

    public sealed class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
        {
            JniHost.Invoke(members.JniPeerTypeName, encodedMember, IntPtr.Zero, JniPeerMembers.Arguments(encodedMember, parameters));
        }

        public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return new JniObjectReference(JniHost.ToHandle(JniHost.Invoke(members.JniPeerTypeName, encodedMember, IntPtr.Zero, JniPeerMembers.Arguments(encodedMember, parameters))));
        }
    }

    /// <summary>
    /// A Java object's fields: a value set is read back, an unset one reads as its default.
    /// </summary>
    public sealed class JniInstanceFields
    {
        internal JniInstanceFields(JniPeerMembers members)
        {
        }

        public int GetInt32Value(string encodedMember, IJavaPeerable self)
        {
            return JniHost.GetField(self, encodedMember) is int value ? value : 0;
        }

        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
        {
            return new JniObjectReference(JniHost.ToHandle(JniHost.GetField(self, encodedMember)));
        }

        public void SetValue(string encodedMember, IJavaPeerable self, int value)
        {
            JniHost.SetField(self, encodedMember, value);
        }

        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
        {
            JniHost.SetField(self, encodedMember, value.Handle);
        }
    }

    public sealed class JniStaticFields
    {
        internal JniStaticFields(JniPeerMembers members)
        {
        }

        /// <summary>
        /// Always gives a zero reference and records no call; Java.Interop reads the static field
        /// from Java.
        /// </summary>
        public JniObjectReference GetObjectValue(string encodedMember)
        {
            return default;
        }
    }

    /// <summary>
    /// Java listener events: one implementor per event source carries every handler.
    /// </summary>
    public static class EventHelper
    {
        /// <summary>
        /// The first handler creates the implementor and hands it to setListener; later handlers
        /// join the same implementor while it is alive.
        /// </summary>
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor current))
            {
                current = creator();
                implementor = new WeakReference(current, true);
                setListener(current);
            }
            add(current);
        }

        /// <summary>
        /// Removes the handler; once the implementor is empty, unsetListener runs and the
        /// implementor is dropped.
        /// </summary>
        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor current))
                return;
            remove(current);
            if (empty(current))
            {
                unsetListener(current);
                current.Dispose();
                implementor = null;
            }
        }
    }
}
