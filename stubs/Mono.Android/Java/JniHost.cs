// Stand-in for the Java virtual machine of an Android phone. There is no JVM here: a Java handle is
// a fresh non-zero number tied to its managed peer (or to a Java-side value such as a string or an
// array), a call into Java is recorded in Calls and returns its default value, and a call from Java
// into a managed implementation (a listener, a callback) goes through the Register connector as on
// a phone.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// One call into Java: the class, the member and its signature, the instance (zero for static
    /// members and constructors' classes) and the arguments, handles as IntPtr.
    /// </summary>
    public sealed class JniCall
    {
        internal JniCall(string type, string member, string signature, IntPtr instance, object[] args)
        {
            Type = type;
            Member = member;
            Signature = signature;
            Instance = instance;
            Args = args;
        }

        public string Type { get; }
        public string Member { get; }
        public string Signature { get; }
        public IntPtr Instance { get; }
        public object[] Args { get; }
    }

    public static partial class JniHost
    {
        sealed class JavaObject
        {
            public JavaObject(string className, object value)
            {
                ClassName = className;
                Value = value;
            }

            public string ClassName { get; }
            public object Value { get; set; }
        }

        static long lastHandle = 0x10000;
        static readonly ConcurrentDictionary<IntPtr, IJavaPeerable> peers = new ConcurrentDictionary<IntPtr, IJavaPeerable>();
        static readonly ConcurrentDictionary<IntPtr, JavaObject> javaObjects = new ConcurrentDictionary<IntPtr, JavaObject>();
        static readonly ConcurrentDictionary<string, IntPtr> classes = new ConcurrentDictionary<string, IntPtr>();
        static readonly ConcurrentDictionary<(IntPtr, string), object> fields = new ConcurrentDictionary<(IntPtr, string), object>();
        static readonly ConcurrentDictionary<IntPtr, (string name, string signature)> methodIds = new ConcurrentDictionary<IntPtr, (string, string)>();
        static readonly ConcurrentQueue<JniCall> calls = new ConcurrentQueue<JniCall>();

        /// <summary>
        /// Every call made into Java so far, oldest first.
        /// </summary>
        public static IReadOnlyList<JniCall> Calls => calls.ToArray();

        internal static IntPtr NewHandle() => (IntPtr)Interlocked.Increment(ref lastHandle);

        /// <summary>
        /// A Java object that Java itself created, such as a result the SDK hands to a callback.
        /// </summary>
        public static IntPtr NewObject(string className, object value = null)
        {
            IntPtr handle = NewHandle();
            javaObjects[handle] = new JavaObject(className, value);
            return handle;
        }

        /// <summary>
        /// A Java array of object handles.
        /// </summary>
        public static IntPtr NewArray(string elementClass, params IntPtr[] elements)
        {
            return NewObject("[L" + elementClass + ";", elements.ToArray());
        }

        /// <summary>
        /// Java calling a method on one of its objects: a managed implementation runs through its
        /// Register connector; anything else is a Java call, recorded and answered with a default.
        /// Handles are passed as IntPtr or as the Java objects themselves.
        /// </summary>
        public static object CallJava(IntPtr self, string name, string signature, params object[] args)
        {
            if (peers.TryGetValue(self, out IJavaPeerable peer) && !IsJavaBound(peer.GetType()))
            {
                MethodInfo handler = FindHandler(peer.GetType(), name, signature);
                if (handler != null)
                {
                    Delegate callback = (Delegate)handler.Invoke(null, null);
                    ParameterInfo[] parameters = callback.Method.GetParameters();
                    object[] values = new object[parameters.Length];
                    values[0] = IntPtr.Zero;
                    values[1] = self;
                    for (int i = 2; i < values.Length; i++)
                        values[i] = Convert(args[i - 2], parameters[i].ParameterType);
                    return callback.DynamicInvoke(values);
                }
            }
            return Invoke(ClassName(self), name + "." + signature, self, args);
        }

        internal static object Invoke(string type, string encodedMember, IntPtr self, object[] args)
        {
            int dot = encodedMember.IndexOf('.');
            string name = encodedMember.Substring(0, dot), signature = encodedMember.Substring(dot + 1);
            calls.Enqueue(new JniCall(type, name, signature, self, args));
            if (javaMethods.TryGetValue(type + "." + encodedMember, out Func<IntPtr, object[], object> method))
                return method(self, args);
            return null;
        }

        internal static void Bind(IntPtr handle, IJavaPeerable peer)
        {
            if (handle != IntPtr.Zero)
                peers.TryAdd(handle, peer);
        }

        internal static T GetObject<T>(IntPtr handle) where T : class
        {
            if (handle == IntPtr.Zero)
                return null;
            if (peers.TryGetValue(handle, out IJavaPeerable peer) && peer is T found)
                return found;
            Type type = typeof(T);
            if (type.IsInterface)
                type = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>()?.Connector ?? "");
            else if (type.IsAbstract)
                type = type.Assembly.GetType(type.FullName + "Invoker");
            if (type == null)
                return null;
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        internal static object Value(IntPtr handle) => javaObjects.TryGetValue(handle, out JavaObject o) ? o.Value : null;

        internal static void SetValue(IntPtr handle, object value)
        {
            if (javaObjects.TryGetValue(handle, out JavaObject o))
                o.Value = value;
        }

        internal static IntPtr Class(string name) => classes.GetOrAdd(name, n => NewObject("java/lang/Class", n));

        internal static string ClassName(IntPtr handle)
        {
            if (peers.TryGetValue(handle, out IJavaPeerable peer))
                return JavaNames(peer.GetType()).FirstOrDefault() ?? peer.GetType().FullName.Replace('.', '/');
            return javaObjects.TryGetValue(handle, out JavaObject o) ? o.ClassName : null;
        }

        internal static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            string name = Value(klass) as string;
            if (peers.TryGetValue(handle, out IJavaPeerable peer))
                return JavaNames(peer.GetType()).Contains(name);
            return ClassName(handle) == name;
        }

        internal static IntPtr MethodId(string name, string signature)
        {
            IntPtr id = NewHandle();
            methodIds[id] = (name, signature);
            return id;
        }

        internal static (string name, string signature) Method(IntPtr id) => methodIds[id];

        internal static object GetField(IJavaPeerable self, string encodedMember) => fields.TryGetValue((self.PeerReference.Handle, encodedMember), out object value) ? value : null;

        internal static void SetField(IJavaPeerable self, string encodedMember, object value) => fields[(self.PeerReference.Handle, encodedMember)] = value;

        internal static IntPtr ToHandle(object value)
        {
            switch (value)
            {
                case IntPtr handle:
                    return handle;
                case IJavaObject peer:
                    return peer.Handle;
                default:
                    return IntPtr.Zero;
            }
        }

        /// <summary>
        /// The type letters of a JNI signature's parameters: "(ILa/B;[I)V" gives I, L, [.
        /// </summary>
        internal static List<char> ParameterTypes(string signature)
        {
            List<char> types = new List<char>();
            int i = signature.IndexOf('(') + 1;
            if (i == 0)
                return types;
            while (i < signature.Length && signature[i] != ')')
            {
                char type = signature[i];
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                types.Add(type);
                i++;
            }
            return types;
        }

        internal static object Read(char type, long j, double d)
        {
            switch (type)
            {
                case 'Z': return j != 0;
                case 'B': return (sbyte)j;
                case 'C': return (char)j;
                case 'S': return (short)j;
                case 'I': return (int)j;
                case 'J': return j;
                case 'F': return (float)d;
                case 'D': return d;
                default: return (IntPtr)j;
            }
        }

        static object Convert(object value, Type type)
        {
            if (type == typeof(IntPtr))
                return ToHandle(value);
            return System.Convert.ChangeType(value, type);
        }

        /// <summary>
        /// A class bound to a Java class (DoNotGenerateAcw): its methods run in Java, not in managed
        /// code.
        /// </summary>
        static bool IsJavaBound(Type type) => type.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true;

        /// <summary>
        /// The Java names a managed type answers to: its classes' and interfaces' Register names.
        /// </summary>
        static IEnumerable<string> JavaNames(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                RegisterAttribute register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null)
                    yield return register.Name;
            }
            foreach (Type t in type.GetInterfaces())
            {
                RegisterAttribute register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null)
                    yield return register.Name;
            }
        }

        static MethodInfo FindHandler(Type type, string name, string signature)
        {
            List<Type> types = new List<Type>();
            for (Type t = type; t != null; t = t.BaseType)
                types.Add(t);
            types.AddRange(type.GetInterfaces());
            foreach (Type t in types)
                foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    RegisterAttribute register = method.GetCustomAttribute<RegisterAttribute>(false);
                    if (register == null || register.Name != name || register.Signature != signature || string.IsNullOrEmpty(register.Connector))
                        continue;
                    string[] connector = register.Connector.Split(new[] { ':' }, 2);
                    Type declaring = connector.Length > 1 ? Type.GetType(connector[1], true) : t;
                    return declaring.GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                }
            return null;
        }
    }
}
