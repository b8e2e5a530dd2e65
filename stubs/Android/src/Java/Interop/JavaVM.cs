// Stands in for the Java VM behind JNI: Java-side objects in a table by handle, classes by their JNI name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
    public static unsafe class JavaVM
    {
        sealed class Entry
        {
            public object Value;
            public int Refs;
        }

        static readonly object _lock = new object();
        static readonly Dictionary<IntPtr, Entry> _objects = new Dictionary<IntPtr, Entry>();
        static readonly Dictionary<object, IntPtr> _handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, IntPtr> _classes = new Dictionary<string, IntPtr>();
        static long _next;

        // A new reference to a Java-side object; one object keeps one handle while it has references.
        public static IntPtr NewLocalRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (_lock)
            {
                // In JNI, two references to one object may have different values, which is why
                // IsSameObject exists. Here every reference to an object shares one handle and is
                // counted in Refs. Nothing is released when a call returns, so each local
                // reference needs its own DeleteRef.
                if (!_handles.TryGetValue(value, out var handle))
                {
                    handle = (IntPtr)(++_next);
                    _handles[value] = handle;
                    _objects[handle] = new Entry { Value = value };
                }
                _objects[handle].Refs++;
                return handle;
            }
        }

        internal static void NewRef(IntPtr handle)
        {
            lock (_lock)
                Get(handle).Refs++;
        }

        // Drops one reference; the object leaves the table with its last one.
        public static void DeleteRef(IntPtr handle)
        {
            lock (_lock)
            {
                var entry = Get(handle);
                if (--entry.Refs > 0)
                    return;
                _objects.Remove(handle);
                _handles.Remove(entry.Value);
            }
        }

        // The Java-side object behind a handle.
        public static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (_lock)
                return Get(handle).Value;
        }

        static Entry Get(IntPtr handle)
        {
            return _objects.TryGetValue(handle, out var entry) ? entry : throw new ArgumentException("No Java object has the handle " + handle + ".");
        }

        // The handle of a Java class; classes are never released.
        public static IntPtr FindClass(string jniName)
        {
            lock (_lock)
            {
                if (!_classes.TryGetValue(jniName, out var handle))
                    _classes[jniName] = handle = NewLocalRef(LoadClass(jniName));
                return handle;
            }
        }

        // The Java-side class of com/x/Y is the type named com.x.Y in a loaded assembly or, as a class
        // on the app's classpath, in an assembly of the app's folder.
        static Type LoadClass(string jniName)
        {
            var name = jniName.Replace('/', '.');
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                if (assembly.GetType(name) is Type loaded)
                    return loaded;
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try
                {
                    if (Assembly.Load(AssemblyName.GetAssemblyName(file)).GetType(name) is Type found)
                        return found;
                }
                catch (Exception e) when (e is BadImageFormatException || e is FileNotFoundException || e is FileLoadException)
                {
                    // A native library, or one the app does not load.
                }
            }
            // JNI's FindClass would return null and leave NoClassDefFoundError pending; here a
            // TypeLoadException is thrown instead.
            throw new TypeLoadException("java.lang.NoClassDefFoundError: " + jniName);
        }

        // Allocation without construction: FinishCreateInstance runs the constructor once the peer holds the handle.
        internal static IntPtr AllocObject(string jniName)
        {
            return NewLocalRef(RuntimeHelpers.GetUninitializedObject((Type)Deref(FindClass(jniName))));
        }

        internal static void CallConstructor(IntPtr self, string signature, JniArgumentValue* parameters)
        {
            var target = Deref(self);
            var (codes, _) = ParseSignature(signature);
            var constructor = Find(target.GetType().GetConstructors(), ".ctor", codes) ?? throw new MissingMethodException(target.GetType().FullName, "<init>" + signature);
            Call(constructor, target, FromJni(codes, parameters));
        }

        // encodedMember is "name.(signature)", as the bindings give it.
        internal static object CallMethod(IntPtr self, string encodedMember, JniArgumentValue* parameters)
        {
            var (name, signature) = Split(encodedMember);
            var (codes, ret) = ParseSignature(signature);
            return ToJni(Invoke(Deref(self), name, signature, FromJni(codes, parameters)), ret);
        }

        internal static object CallStaticMethod(string jniClass, string encodedMember, JniArgumentValue* parameters)
        {
            var type = (Type)Deref(FindClass(jniClass));
            var (name, signature) = Split(encodedMember);
            var (codes, ret) = ParseSignature(signature);
            var method = Find(type.GetMethods(BindingFlags.Public | BindingFlags.Static), name, codes) ?? throw new MissingMethodException(jniClass, encodedMember);
            return ToJni(Call(method, null, FromJni(codes, parameters)), ret);
        }

        // A Java call with Java-side values: a Java-side object runs its method of that name and
        // signature; a managed object (a callable wrapper) is reached through its Register connector.
        public static object Invoke(object target, string name, string signature, params object[] args)
        {
            if (target is CallableWrapper wrapper)
                return CallManaged(wrapper.Peer, name, signature, args);
            var (codes, _) = ParseSignature(signature);
            var method = Find(target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance), name, codes) ?? throw new MissingMethodException(target.GetType().FullName, name + signature);
            return Call(method, target, args);
        }

        // The connector "GetXHandler[:Type, Assembly]" names the static method that returns the n_* delegate,
        // which takes (JNIEnv*, this, arguments) with objects as handles.
        static object CallManaged(Java.Lang.Object peer, string name, string signature, object[] args)
        {
            var (codes, ret) = ParseSignature(signature);
            var handler = FindHandler(peer.GetType(), name, signature);
            var jniArgs = new object[args.Length + 2];
            // The JNIEnv pointer is zero here, not a real environment.
            jniArgs[0] = IntPtr.Zero;
            jniArgs[1] = peer.Handle;
            for (int i = 0; i < args.Length; i++)
                jniArgs[i + 2] = codes[i] == 'L' ? NewLocalRef(args[i]) : args[i];
            try
            {
                var result = Call(handler.Method, handler.Target, jniArgs);
                if (ret != 'L')
                    return result;
                var handle = (IntPtr)result;
                var value = Deref(handle);
                if (handle != IntPtr.Zero)
                    DeleteRef(handle);
                return value;
            }
            finally
            {
                for (int i = 0; i < args.Length; i++)
                    if (codes[i] == 'L' && (IntPtr)jniArgs[i + 2] != IntPtr.Zero)
                        DeleteRef((IntPtr)jniArgs[i + 2]);
            }
        }

        static Delegate FindHandler(Type type, string name, string signature)
        {
            var types = new List<Type>();
            for (var t = type; t != null; t = t.BaseType)
                types.Add(t);
            types.AddRange(type.GetInterfaces());
            foreach (var t in types)
            {
                foreach (var method in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    var register = method.GetCustomAttribute<RegisterAttribute>();
                    if (register == null || register.Name != name || register.Signature != signature)
                        continue;
                    var connector = register.Connector.Split(':', 2);
                    var declaring = connector.Length > 1 ? Type.GetType(connector[1], true) : t;
                    var getHandler = declaring.GetMethod(connector[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                    return (Delegate)Call(getHandler, null, null);
                }
            }
            throw new MissingMethodException(type.FullName, name + signature);
        }

        static object Call(MethodBase method, object target, object[] args)
        {
            // Exceptions reach the caller unwrapped, instead of being left pending as they would
            // be after a JNI call.
            return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static T Find<T>(IEnumerable<T> methods, string name, char[] codes) where T : MethodBase
        {
            // An object parameter matches any reference type, so among overloads that differ only
            // in object types the first one found wins, whereas a JVM resolves by the exact
            // signature.
            return methods.FirstOrDefault(m => m.Name == name && Matches(m.GetParameters(), codes));
        }

        static bool Matches(ParameterInfo[] parameters, char[] codes)
        {
            if (parameters.Length != codes.Length)
                return false;
            for (int i = 0; i < codes.Length; i++)
                if (codes[i] == 'L' ? parameters[i].ParameterType.IsValueType : parameters[i].ParameterType != Primitive(codes[i]))
                    return false;
            return true;
        }

        static Type Primitive(char code)
        {
            // Only boolean and int map to types here; any other primitive code throws, though JNI
            // also has B, C, S, J, F and D.
            switch (code)
            {
                case 'Z': return typeof(bool);
                case 'I': return typeof(int);
                default: throw new NotSupportedException("JNI type " + code);
            }
        }

        static (string Name, string Signature) Split(string encodedMember)
        {
            int dot = encodedMember.IndexOf(".(", StringComparison.Ordinal);
            return (encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1));
        }

        // "(ZLjava/lang/String;)V" -> parameter codes "ZL" and return code 'V'; objects and arrays are 'L'.
        static (char[] Codes, char Return) ParseSignature(string signature)
        {
            var codes = new List<char>();
            int i = 1;
            for (; signature[i] != ')'; i++)
                codes.Add(Code(signature, ref i));
            i++;
            return (codes.ToArray(), Code(signature, ref i));
        }

        static char Code(string signature, ref int i)
        {
            char code = signature[i];
            if (code == '[')
            {
                i++;
                Code(signature, ref i);
                return 'L';
            }
            if (code == 'L')
                i = signature.IndexOf(';', i);
            return code;
        }

        static object[] FromJni(char[] codes, JniArgumentValue* parameters)
        {
            var args = new object[codes.Length];
            for (int i = 0; i < codes.Length; i++)
                args[i] = codes[i] == 'Z' ? parameters[i].Value != 0 : codes[i] == 'I' ? (int)parameters[i].Value : Deref((IntPtr)parameters[i].Value);
            return args;
        }

        // Objects go back as new local references, which the caller owns.
        static object ToJni(object value, char code)
        {
            return code == 'L' ? NewLocalRef(value) : value;
        }
    }
}
