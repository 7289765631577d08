// Replacement for StrangeIoC commands (no registry serves StrangeIoC): Command with Retain/Release/Fail, and the
// command binder that runs the commands bound to a signal when it is dispatched. Each run creates the command, binds
// the signal's arguments by their declared types for that one injection, injects it, sets data to the arguments and
// SignalType to the signal's type, and executes it. Commands bound InSequence run one after another: a retained
// command holds the next one until Release; Fail stops the sequence. A binding made Once is dropped after its first run.
// A signal is bound by its type (the injector's instance of it) or, as in StrangeIoC, by the signal instance itself.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.signal.api;

namespace strange.extensions.command.api
{
    public interface ICommand
    {
        void Execute();
        void Retain();
        void Release();
        void Fail();
        bool retain { get; }
        bool failed { get; }
        object data { get; set; }
    }

    public interface ICommandBinding
    {
        ICommandBinding To<T>();
        ICommandBinding To(Type commandType);
        ICommandBinding Once();
        ICommandBinding InSequence();
    }

    public interface ICommandBinder
    {
        ICommandBinding Bind<T>();
        ICommandBinding Bind(Type signalType);
        ICommandBinding Bind(IBaseSignal signal);
        ICommandBinding GetBinding<T>();
        void Unbind<T>();
        void Unbind(Type signalType);
    }
}

namespace strange.extensions.command.impl
{
    public class Command : ICommand
    {
        [Inject]
        public IInjectionBinder injectionBinder { get; set; }

        [Inject]
        public ICommandBinder commandBinder { get; set; }

        /// <summary>The arguments of the signal that ran this command, as object[].</summary>
        public object data { get; set; }

        /// <summary>The type of the signal that ran this command.</summary>
        public Type SignalType { get; set; }

        public bool retain { get; private set; }

        public bool failed { get; private set; }

        internal Action<Command> onDone;

        public virtual void Execute()
        {
        }

        public void Retain()
        {
            retain = true;
        }

        public void Release()
        {
            retain = false;
            onDone?.Invoke(this);
        }

        public virtual void Fail()
        {
            failed = true;
        }
    }

    public class CommandBinding : ICommandBinding
    {
        internal readonly List<Type> commands = new List<Type>();
        internal bool once, sequence;

        public ICommandBinding To<T>()
        {
            return To(typeof(T));
        }

        public ICommandBinding To(Type commandType)
        {
            commands.Add(commandType);
            return this;
        }

        public ICommandBinding Once()
        {
            once = true;
            return this;
        }

        public ICommandBinding InSequence()
        {
            sequence = true;
            return this;
        }
    }

    public class SignalCommandBinder : ICommandBinder
    {
        private readonly Dictionary<IBaseSignal, CommandBinding> bindings = new Dictionary<IBaseSignal, CommandBinding>();

        [Inject]
        public IInjectionBinder injectionBinder { get; set; }

        public ICommandBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        /// <summary>Binds the signal as a singleton first where nothing binds it yet, and binds that instance.</summary>
        public ICommandBinding Bind(Type signalType)
        {
            if (injectionBinder.GetBinding(signalType) == null) injectionBinder.Bind(signalType).ToSingleton();
            return Bind((IBaseSignal)injectionBinder.GetInstance(signalType));
        }

        public ICommandBinding Bind(IBaseSignal signal)
        {
            if (bindings.TryGetValue(signal, out var binding)) return binding;
            signal.AddListener(ReactTo);
            return bindings[signal] = new CommandBinding();
        }

        public ICommandBinding GetBinding<T>()
        {
            var signal = Bound(typeof(T));
            return signal != null ? bindings[signal] : null;
        }

        public void Unbind<T>()
        {
            Unbind(typeof(T));
        }

        public void Unbind(Type signalType)
        {
            var signal = Bound(signalType);
            if (signal != null) Unbind(signal);
        }

        private void Unbind(IBaseSignal signal)
        {
            bindings.Remove(signal);
            signal.RemoveListener(ReactTo);
        }

        /// <summary>The injector's instance of the signal type, where that instance is bound to commands.</summary>
        private IBaseSignal Bound(Type signalType)
        {
            if (injectionBinder.GetBinding(signalType) == null) return null;
            var signal = (IBaseSignal)injectionBinder.GetInstance(signalType);
            return bindings.ContainsKey(signal) ? signal : null;
        }

        private void ReactTo(IBaseSignal signal, object[] args)
        {
            if (!bindings.TryGetValue(signal, out var binding)) return;
            if (binding.once) Unbind(signal);
            if (binding.sequence)
            {
                RunSequence(binding.commands.ToArray(), 0, signal, args);
                return;
            }
            foreach (var commandType in binding.commands.ToArray())
            {
                Run(commandType, signal, args);
            }
        }

        private void RunSequence(Type[] commands, int index, IBaseSignal signal, object[] args)
        {
            if (index >= commands.Length) return;
            var command = Run(commands[index], signal, args);
            Action<Command> next = done =>
            {
                if (!done.failed) RunSequence(commands, index + 1, signal, args);
            };
            if (command.retain) command.onDone = next;
            else next(command);
        }

        private Command Run(Type commandType, IBaseSignal signal, object[] args)
        {
            var command = Create(commandType, signal, args);
            command.Execute();
            return command;
        }

        private Command Create(Type commandType, IBaseSignal signal, object[] args)
        {
            var bound = new List<Type>();
            var values = new List<object>(args ?? new object[0]);
            try
            {
                foreach (var type in signal.GetTypes())
                {
                    if (bound.Contains(type))
                    {
                        throw new SignalException("Signal " + signal.GetType() + " carries more than one value of type " + type + " for " + commandType, SignalExceptionType.COMMAND_VALUE_CONFLICT);
                    }
                    var value = values.Find(v => v != null && type.IsInstanceOfType(v));
                    if (value == null)
                    {
                        throw new SignalException("No value of type " + type + " from " + signal.GetType() + " to inject into " + commandType,
                            values.Contains(null) ? SignalExceptionType.COMMAND_NULL_INJECTION : SignalExceptionType.COMMAND_VALUE_NOT_FOUND);
                    }
                    values.Remove(value);
                    injectionBinder.Bind(type).ToValue(value).ToInject(false);
                    bound.Add(type);
                }
                injectionBinder.Bind<ICommand>().To(commandType);
                var command = (Command)injectionBinder.GetInstance<ICommand>();
                command.data = args;
                command.SignalType = signal.GetType();
                return command;
            }
            finally
            {
                injectionBinder.Unbind<ICommand>();
                foreach (var type in bound)
                {
                    injectionBinder.Unbind(type);
                }
            }
        }
    }
}
