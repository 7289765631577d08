// Replacement for the StrangeIoC injector (no registry serves StrangeIoC): property injection by type and name,
// [PostConstruct], bindings To/ToSingleton/ToValue/ToInject/ToName/CrossContext, GetInstance and Unbind.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using strange.extensions.injector.api;

/// <summary>Marks a property or field that the injector fills, by its type and the optional name.</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class Inject : Attribute
{
    public Inject()
    {
    }

    public Inject(object name)
    {
        this.name = name;
    }

    public object name { get; private set; }
}

/// <summary>Marks a method the injector calls once all of an instance's injections are done.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class PostConstruct : Attribute
{
}

namespace strange.framework.api
{
    public interface IInstanceProvider
    {
        T GetInstance<T>();

        object GetInstance(Type key);
    }
}

namespace strange.extensions.injector.api
{
    public interface IInjector
    {
        object Inject(object target);
    }

    public interface IInjectionBinding
    {
        IInjectionBinding To<T>();
        IInjectionBinding To(Type type);
        IInjectionBinding ToSingleton();
        IInjectionBinding ToValue(object value);
        IInjectionBinding ToInject(bool value);
        IInjectionBinding ToName(object name);
        IInjectionBinding CrossContext();
    }

    public interface IInjectionBinder : strange.framework.api.IInstanceProvider
    {
        IInjector injector { get; }
        IInjectionBinding Bind<T>();
        IInjectionBinding Bind(Type key);
        IInjectionBinding GetBinding<T>();
        IInjectionBinding GetBinding(Type key, object name = null);
        T GetInstance<T>(object name);
        object GetInstance(Type key, object name);
        void Unbind<T>();
        void Unbind(Type key, object name = null);
    }

    public class InjectionException : Exception
    {
        /// <summary>
        /// Carries only a message. StrangeIoC's InjectionException also carries an
        /// InjectionExceptionType naming the kind of failure.
        /// </summary>
        public InjectionException(string message) : base(message)
        {
        }
    }
}

namespace strange.extensions.injector.impl
{
    public class InjectionBinding : IInjectionBinding
    {
        internal InjectionBinder binder;
        internal readonly Type key;
        internal object name;
        internal Type concrete;
        internal InjectionBindingType type = InjectionBindingType.DEFAULT;
        internal object value;
        internal bool toInject = true, injected;

        internal InjectionBinding(InjectionBinder binder, Type key)
        {
            this.binder = binder;
            this.key = key;
        }

        public IInjectionBinding To<T>()
        {
            return To(typeof(T));
        }

        public IInjectionBinding To(Type type)
        {
            concrete = type;
            return this;
        }

        public IInjectionBinding ToSingleton()
        {
            type = InjectionBindingType.SINGLETON;
            return this;
        }

        public IInjectionBinding ToValue(object value)
        {
            type = InjectionBindingType.VALUE;
            this.value = value;
            return this;
        }

        public IInjectionBinding ToInject(bool value)
        {
            toInject = value;
            return this;
        }

        public IInjectionBinding ToName(object name)
        {
            binder.Move(this, binder, name);
            return this;
        }

        /// <summary>Moves the binding to the binder that every context shares.</summary>
        public IInjectionBinding CrossContext()
        {
            if (binder.CrossContextBinder is InjectionBinder shared) binder.Move(this, shared, name);
            return this;
        }
    }

    public class InjectionBinder : ICrossContextInjectionBinder, IInjector
    {
        private readonly Dictionary<(Type, object), InjectionBinding> bindings = new Dictionary<(Type, object), InjectionBinding>();

        public IInjectionBinder CrossContextBinder { get; set; }

        public IInjector injector
        {
            get { return this; }
        }

        public IInjectionBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        public IInjectionBinding Bind(Type key)
        {
            var binding = new InjectionBinding(this, key);
            bindings[(key, null)] = binding;
            return binding;
        }

        internal void Move(InjectionBinding binding, InjectionBinder to, object name)
        {
            if (bindings.TryGetValue((binding.key, binding.name), out var current) && current == binding)
            {
                bindings.Remove((binding.key, binding.name));
            }
            binding.binder = to;
            binding.name = name;
            to.bindings[(binding.key, name)] = binding;
        }

        public IInjectionBinding GetBinding<T>()
        {
            return GetBinding(typeof(T));
        }

        /// <summary>This binder's own binding, else the shared cross-context one, else null.</summary>
        public IInjectionBinding GetBinding(Type key, object name = null)
        {
            if (bindings.TryGetValue((key, name), out var binding)) return binding;
            return CrossContextBinder != null && CrossContextBinder != this ? CrossContextBinder.GetBinding(key, name) : null;
        }

        public T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T), null);
        }

        public T GetInstance<T>(object name)
        {
            return (T)GetInstance(typeof(T), name);
        }

        public object GetInstance(Type key)
        {
            return GetInstance(key, null);
        }

        public object GetInstance(Type key, object name)
        {
            var binding = GetBinding(key, name) as InjectionBinding;
            if (binding == null)
            {
                throw new InjectionException("No binding for " + key + (name == null ? "" : " named " + name));
            }
            switch (binding.type)
            {
                case InjectionBindingType.VALUE:
                    if (binding.toInject && !binding.injected)
                    {
                        binding.injected = true;
                        Inject(binding.value);
                    }
                    return binding.value;
                case InjectionBindingType.SINGLETON:
                    if (binding.value == null)
                    {
                        // Kept before injection, so that two singletons may inject each other.
                        binding.value = Create(binding.concrete ?? key);
                        if (binding.toInject) Inject(binding.value);
                    }
                    return binding.value;
                default:
                    var instance = Create(binding.concrete ?? key);
                    return binding.toInject ? Inject(instance) : instance;
            }
        }

        /// <summary>
        /// Builds the instance only through a parameterless constructor, public or not. A type
        /// without one makes Activator throw MissingMethodException. StrangeIoC can instead fill
        /// constructor parameters from its bindings by constructor injection.
        /// </summary>
        private static object Create(Type type)
        {
            if (type.IsAbstract || type.IsInterface)
            {
                throw new InjectionException("Can't create an instance of " + type + ": bind it To a concrete type");
            }
            return Activator.CreateInstance(type, true);
        }

        /// <summary>Fills the [Inject] properties and fields of target, then calls its [PostConstruct] methods.</summary>
        public object Inject(object target)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var member in t.GetMembers(flags | BindingFlags.DeclaredOnly))
                {
                    var attribute = member.GetCustomAttribute<Inject>();
                    if (attribute == null) continue;
                    if (member is PropertyInfo property)
                    {
                        property.SetValue(target, GetInstance(property.PropertyType, attribute.name));
                    }
                    else if (member is FieldInfo field)
                    {
                        field.SetValue(target, GetInstance(field.FieldType, attribute.name));
                    }
                }
            }
            foreach (var method in target.GetType().GetMethods(flags).Where(m => m.GetCustomAttribute<PostConstruct>() != null))
            {
                method.Invoke(target, null);
            }
            return target;
        }

        public void Unbind<T>()
        {
            Unbind(typeof(T));
        }

        public void Unbind(Type key, object name = null)
        {
            bindings.Remove((key, name));
        }
    }
}

namespace strange.extensions.pool.impl
{
    /// <summary>Named by the project's IPooledCommandBinder; commands are not pooled here.</summary>
    public class Pool<T>
    {
    }
}
