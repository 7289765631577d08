// Stand-in for Unity's Java bridge (AndroidJavaClass, AndroidJavaObject) and the Java side's UnitySendMessage. There is
// no device and no Java VM: a Java class name maps to a C# class in stubs/ that stands in for that Java class's side
// (marked [JavaClass("the.java.ClassName")]). CallStatic calls its public static method of that name, Call its public
// instance method; a returned object that is no string or number comes back wrapped in an AndroidJavaObject.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Marks a stand-in class as the Java class of the given name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public readonly string Name;

        public JavaClassAttribute(string name)
        {
            Name = name;
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        protected readonly Type javaType;
        protected readonly object instance;

        internal AndroidJavaObject(Type javaType, object instance)
        {
            this.javaType = javaType;
            this.instance = instance;
        }

        /// <summary>A new object of the Java class, made with the constructor that takes the arguments.</summary>
        public AndroidJavaObject(string className, params object[] args) : this(AndroidJava.Find(className), null)
        {
            instance = Activator.CreateInstance(javaType, args);
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, instance, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Invoke(methodName, instance, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(methodName, null, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Invoke(methodName, null, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            var field = javaType.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
            var value = field != null ? field.GetValue(null) : javaType.GetProperty(fieldName).GetValue(null);
            return Wrap<T>(value);
        }

        private object Invoke(string methodName, object target, object[] args)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var method = javaType.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null) throw new MissingMethodException(javaType.Name, methodName);
            return method.Invoke(target, args);
        }

        private static T Wrap<T>(object value)
        {
            if (value != null && typeof(T) == typeof(AndroidJavaObject) && !(value is AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(value.GetType(), value);
            return (T)value;
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return "AndroidJavaObject(" + javaType.Name + ")";
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(AndroidJava.Find(className), null)
        {
        }
    }

    /// <summary>What the Java side reaches of Unity: the stand-ins' classes by their Java names, and UnitySendMessage.</summary>
    public static class AndroidJava
    {
        public static Type Find(string className)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.GetCustomAttribute<JavaClassAttribute>()?.Name == className);
            if (type == null) throw new TypeLoadException("No Java class " + className);
            return type;
        }

        /// <summary>
        /// As the Java side's UnityPlayer.UnitySendMessage: calls the method of that name, which takes one string, on
        /// the components of the active object of that name, at the next frame's start as Unity does.
        /// </summary>
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            PlayerLoop.Post(() => GameObject.Find(objectName)?.SendMessage(methodName, message));
        }
    }
}
