// Stand-in for Android.Runtime (Mono.Android): registration attributes and the JNIEnv calls the
// bindings make, answered by JniHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    /// <summary>
    /// Ties a managed type or member to its Java name and signature; the connector names the
    /// method that gives Java its callback (for an interface, its invoker class).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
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

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged; Mono.Android wraps it so that an exception thrown into
        /// Java is caught and passed to the Android environment's unhandled-exception handling.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal double d;

        public JValue(bool value) : this() { j = value ? 1 : 0; }
        public JValue(int value) : this() { j = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { d = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { j = (long)value; }
        public JValue(IJavaObject value) : this() { j = value == null ? 0 : (long)value.Handle; }
    }

    public static class JNIEnv
    {
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters)
        {
            return JniHost.NewHandle();
        }

        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters)
        {
            // constructorParameters is ignored, so the recorded constructor call always has an
            // empty argument list; on Android, the parameters are passed to the Java constructor.
            JniHost.Invoke(JniHost.ClassName(instance), "<init>." + signature, instance, new object[0]);
        }

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JniHost.NewObject("java/lang/String", text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => JniHost.Value(value) as string;

        public static void DeleteLocalRef(IntPtr jobject)
        {
        }

        /// <summary>
        /// Returns the same handle instead of a new global reference, and DeleteLocalRef and
        /// DeleteGlobalRef do nothing; on Android, NewGlobalRef gives a separate reference that
        /// must be freed with DeleteGlobalRef.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;

        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;

        public static IntPtr GetObjectClass(IntPtr jobject) => JniHost.Class(JniHost.ClassName(jobject));

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => JniHost.IsInstanceOf(obj, clazz);

        public static string GetClassNameFromInstance(IntPtr jobject) => JniHost.ClassName(jobject)?.Replace('/', '.');

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JniHost.MethodId(name, signature);

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, parms);
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            return JniHost.ToHandle(Call(jobject, jmethod, null));
        }

        static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var (name, signature) = JniHost.Method(jmethod);
            var types = JniHost.ParameterTypes(signature);
            object[] args = new object[types.Count];
            for (int i = 0; i < args.Length; i++)
                args[i] = JniHost.Read(types[i], parms[i].j, parms[i].d);
            return JniHost.CallJava(jobject, name, signature, args);
        }

        /// <summary>
        /// A Java array holding the elements' handles (objects) or a copy of them (primitives).
        /// </summary>
        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
                return IntPtr.Zero;
            if (typeof(IJavaObject).IsAssignableFrom(typeof(T)))
                return JniHost.NewArray(JavaName(typeof(T)), array.Select(e => JniHost.ToHandle(e)).ToArray());
            return JniHost.NewObject("[" + typeof(T).Name, array.ToArray());
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (!(JniHost.Value(array_ptr) is Array source))
                return null;
            Array result = Array.CreateInstance(element_type, source.Length);
            for (int i = 0; i < source.Length; i++)
                result.SetValue(source is IntPtr[] handles ? Wrap(handles[i], element_type) : source.GetValue(i), i);
            return result;
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (JniHost.Value(dest) is IntPtr[] handles)
                for (int i = 0; i < src.Length && i < handles.Length; i++)
                    handles[i] = JniHost.ToHandle(src[i]);
            else if (JniHost.Value(dest) is T[] values)
                Array.Copy(src, values, Math.Min(src.Length, values.Length));
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            Array source = GetArray(src, JniHandleOwnership.DoNotTransfer, typeof(T));
            if (source != null)
                Array.Copy(source, dest, Math.Min(source.Length, dest.Length));
        }

        internal static object Wrap(IntPtr handle, Type type)
        {
            return typeof(JniHost).GetMethod(nameof(JniHost.GetObject), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .MakeGenericMethod(type).Invoke(null, new object[] { handle });
        }

        static string JavaName(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (Attribute.GetCustomAttribute(t, typeof(RegisterAttribute), false) is RegisterAttribute register)
                    return register.Name;
            return "java/lang/Object";
        }
    }

    /// <summary>
    /// A managed view of a Java array.
    /// </summary>
    public class JavaArray<T> : List<T>
    {
        JavaArray(IEnumerable<T> items) : base(items)
        {
        }

        public static JavaArray<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            Array array = JNIEnv.GetArray(handle, transfer, typeof(T));
            return array == null ? null : new JavaArray<T>(array.Cast<T>());
        }

        public static IntPtr ToLocalJniHandle(IList<T> value) => value == null ? IntPtr.Zero : JNIEnv.NewArray(value.ToArray());
    }
}
