// Replacement for StrangeIoC signals (no registry serves StrangeIoC): Signal and Signal<T…> with AddListener, AddOnce,
// RemoveListener and Dispatch. A listener is added once however often it is added. The command binder listens through
// the untyped IBaseSignal side, which receives the arguments as object[].
using System;
using System.Collections.Generic;
using strange.extensions.signal.api;

namespace strange.extensions.signal.api
{
    public interface IBaseSignal
    {
        void Dispatch(object[] args);
        void AddListener(Action<IBaseSignal, object[]> callback);
        void RemoveListener(Action<IBaseSignal, object[]> callback);
        List<Type> GetTypes();
    }

    public enum SignalExceptionType
    {
        COMMAND_VALUE_NOT_FOUND,
        COMMAND_VALUE_CONFLICT,
        COMMAND_NULL_INJECTION
    }

    public class SignalException : Exception
    {
        public SignalException(string message, SignalExceptionType exceptionType) : base(message)
        {
            type = exceptionType;
        }

        public SignalExceptionType type { get; private set; }
    }
}

namespace strange.extensions.signal.impl
{
    public abstract class BaseSignal : IBaseSignal
    {
        private readonly List<Action<IBaseSignal, object[]>> baseListeners = new List<Action<IBaseSignal, object[]>>();

        public void AddListener(Action<IBaseSignal, object[]> callback)
        {
            if (!baseListeners.Contains(callback)) baseListeners.Add(callback);
        }

        public void RemoveListener(Action<IBaseSignal, object[]> callback)
        {
            baseListeners.Remove(callback);
        }

        public virtual List<Type> GetTypes()
        {
            return new List<Type>(GetType().BaseType.GetGenericArguments());
        }

        public void Dispatch(object[] args)
        {
            foreach (var listener in baseListeners.ToArray())
            {
                listener(this, args);
            }
        }

        /// <summary>Calls the typed listeners, then the once-listeners (dropping them), then the untyped ones.</summary>
        protected void Invoke<TDelegate>(List<TDelegate> listeners, List<TDelegate> once, Action<TDelegate> call, object[] args)
        {
            foreach (var listener in listeners.ToArray())
            {
                call(listener);
            }
            var onceNow = once.ToArray();
            once.Clear();
            foreach (var listener in onceNow)
            {
                call(listener);
            }
            Dispatch(args);
        }

        protected static void AddUnique<TDelegate>(List<TDelegate> list, TDelegate callback)
        {
            if (!list.Contains(callback)) list.Add(callback);
        }
    }

    public class Signal : BaseSignal
    {
        private readonly List<Action> listeners = new List<Action>(), once = new List<Action>();

        public void AddListener(Action callback) { AddUnique(listeners, callback); }
        public void AddOnce(Action callback) { AddUnique(once, callback); }
        public void RemoveListener(Action callback) { listeners.Remove(callback); once.Remove(callback); }
        public override List<Type> GetTypes() { return new List<Type>(); }
        public void Dispatch() { Invoke(listeners, once, l => l(), null); }
    }

    public class Signal<T> : BaseSignal
    {
        private readonly List<Action<T>> listeners = new List<Action<T>>(), once = new List<Action<T>>();

        public void AddListener(Action<T> callback) { AddUnique(listeners, callback); }
        public void AddOnce(Action<T> callback) { AddUnique(once, callback); }
        public void RemoveListener(Action<T> callback) { listeners.Remove(callback); once.Remove(callback); }
        public override List<Type> GetTypes() { return new List<Type> { typeof(T) }; }
        public void Dispatch(T a) { Invoke(listeners, once, l => l(a), new object[] { a }); }
    }

    public class Signal<T, U> : BaseSignal
    {
        private readonly List<Action<T, U>> listeners = new List<Action<T, U>>(), once = new List<Action<T, U>>();

        public void AddListener(Action<T, U> callback) { AddUnique(listeners, callback); }
        public void AddOnce(Action<T, U> callback) { AddUnique(once, callback); }
        public void RemoveListener(Action<T, U> callback) { listeners.Remove(callback); once.Remove(callback); }
        public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U) }; }
        public void Dispatch(T a, U b) { Invoke(listeners, once, l => l(a, b), new object[] { a, b }); }
    }

    public class Signal<T, U, V> : BaseSignal
    {
        private readonly List<Action<T, U, V>> listeners = new List<Action<T, U, V>>(), once = new List<Action<T, U, V>>();

        public void AddListener(Action<T, U, V> callback) { AddUnique(listeners, callback); }
        public void AddOnce(Action<T, U, V> callback) { AddUnique(once, callback); }
        public void RemoveListener(Action<T, U, V> callback) { listeners.Remove(callback); once.Remove(callback); }
        public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U), typeof(V) }; }
        public void Dispatch(T a, U b, V c) { Invoke(listeners, once, l => l(a, b, c), new object[] { a, b, c }); }
    }

    public class Signal<T, U, V, W> : BaseSignal
    {
        private readonly List<Action<T, U, V, W>> listeners = new List<Action<T, U, V, W>>(), once = new List<Action<T, U, V, W>>();

        public void AddListener(Action<T, U, V, W> callback) { AddUnique(listeners, callback); }
        public void AddOnce(Action<T, U, V, W> callback) { AddUnique(once, callback); }
        public void RemoveListener(Action<T, U, V, W> callback) { listeners.Remove(callback); once.Remove(callback); }
        public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U), typeof(V), typeof(W) }; }
        public void Dispatch(T a, U b, V c, W d) { Invoke(listeners, once, l => l(a, b, c, d), new object[] { a, b, c, d }); }
    }
}
