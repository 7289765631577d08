// Replacement for StrangeIoC contexts and mediation (no registry serves StrangeIoC). A context maps its bindings and
// launches on Start; the first context made owns the cross-context binder that later (child) contexts share. A View
// registers with the context of the nearest ContextView above it (else the first context) when it starts: the view
// is injected, and each Mediator bound to it is added beside it, injected (the view injectable by its type and
// abstraction), and OnRegister-ed. When the view is destroyed its mediators are OnRemove-d.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.dispatcher.eventdispatcher.api
{
    /// <summary>Named by the project's IEvent; this game dispatches through signals.</summary>
    public interface IEventDispatcher
    {
    }
}

namespace strange.extensions.mediation.api
{
    public interface IView
    {
    }

    public interface IMediationBinding
    {
        IMediationBinding To<T>();
        IMediationBinding ToAbstraction<T>();
    }

    public interface IMediationBinder
    {
        IMediationBinding Bind<T>();
        void Register(IView view);
        void Remove(IView view);
    }
}

namespace strange.extensions.mediation.impl
{
    public class View : MonoBehaviour, IView
    {
        private IContext _context;

        /// <summary>
        /// Empty in this stub, so a view registers with its context only from Start. StrangeIoC's
        /// View already registers itself in Awake when it is set to register automatically.
        /// </summary>
        protected virtual void Awake()
        {
        }

        protected virtual void Start()
        {
            if (_context != null) return;
            _context = ContextOf(transform);
            _context?.AddView(this);
        }

        protected virtual void OnDestroy()
        {
            _context?.RemoveView(this);
        }

        private static IContext ContextOf(Transform t)
        {
            for (; t != null; t = t.parent)
            {
                var contextView = t.GetComponent<IContextView>();
                if (contextView?.context != null) return contextView.context;
            }
            return strange.extensions.context.impl.Context.firstContext;
        }
    }

    public class Mediator : MonoBehaviour
    {
        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }

    public class MediationBinding : IMediationBinding
    {
        internal readonly List<Type> mediators = new List<Type>();
        internal Type abstraction;

        public IMediationBinding To<T>()
        {
            mediators.Add(typeof(T));
            return this;
        }

        public IMediationBinding ToAbstraction<T>()
        {
            abstraction = typeof(T);
            return this;
        }
    }

    public class MediationBinder : IMediationBinder
    {
        private readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();

        [Inject]
        public IInjectionBinder injectionBinder { get; set; }

        public IMediationBinding Bind<T>()
        {
            if (!bindings.TryGetValue(typeof(T), out var binding)) bindings[typeof(T)] = binding = new MediationBinding();
            return binding;
        }

        public void Register(IView view)
        {
            injectionBinder.injector.Inject(view);
            var viewType = view.GetType();
            if (!bindings.TryGetValue(viewType, out var binding)) return;
            var asView = (MonoBehaviour)view;
            foreach (var mediatorType in binding.mediators)
            {
                var mediator = (Mediator)asView.gameObject.AddComponent(mediatorType);
                injectionBinder.Bind(viewType).ToValue(view).ToInject(false);
                if (binding.abstraction != null) injectionBinder.Bind(binding.abstraction).ToValue(view).ToInject(false);
                try
                {
                    injectionBinder.injector.Inject(mediator);
                }
                finally
                {
                    injectionBinder.Unbind(viewType);
                    if (binding.abstraction != null) injectionBinder.Unbind(binding.abstraction);
                }
                mediator.OnRegister();
            }
        }

        public void Remove(IView view)
        {
            if (!bindings.TryGetValue(view.GetType(), out var binding)) return;
            foreach (var mediatorType in binding.mediators)
            {
                if (((MonoBehaviour)view).GetComponent(mediatorType) is Mediator mediator)
                {
                    mediator.OnRemove();
                    UnityEngine.Object.Destroy(mediator);
                }
            }
        }
    }
}

namespace strange.extensions.context.api
{
    public interface IContext
    {
        IContext Start();
        void Launch();
        void AddView(object view);
        void RemoveView(object view);
    }
}

namespace strange.extensions.context.impl
{
    public class ContextView : View, IContextView
    {
        public IContext context { get; set; }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (Context.firstContext == context) Context.firstContext = null;
        }
    }

    public class Context : IContext
    {
        /// <summary>The first context made: it owns the bindings shared across contexts.</summary>
        public static IContext firstContext;

        public object contextView { get; set; }

        public Context(object view, ContextStartupFlags flags)
        {
            if (firstContext == null) firstContext = this;
            contextView = view;
            if ((flags & ContextStartupFlags.MANUAL_MAPPING) == 0) Start();
            if ((flags & ContextStartupFlags.MANUAL_LAUNCH) == 0) Launch();
        }

        public virtual IContext Start()
        {
            instantiateCoreComponents();
            addCoreComponents();
            mapBindings();
            postBindings();
            return this;
        }

        /// <summary>
        /// Empty here, and MVCSContext does not override it, so launching dispatches nothing.
        /// StrangeIoC's MVCSContext dispatches the context's START event from Launch.
        /// </summary>
        public virtual void Launch()
        {
        }

        protected virtual void instantiateCoreComponents()
        {
        }

        protected virtual void addCoreComponents()
        {
        }

        protected virtual void mapBindings()
        {
        }

        protected virtual void postBindings()
        {
        }

        public virtual void AddView(object view)
        {
        }

        public virtual void RemoveView(object view)
        {
        }
    }

    public class MVCSContext : Context
    {
        public ICrossContextInjectionBinder injectionBinder { get; private set; }
        public ICommandBinder commandBinder { get; private set; }
        public IMediationBinder mediationBinder { get; private set; }

        public MVCSContext(MonoBehaviour view) : this(view, ContextStartupFlags.AUTOMATIC)
        {
        }

        public MVCSContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void instantiateCoreComponents()
        {
            injectionBinder = new InjectionBinder();
            injectionBinder.CrossContextBinder = firstContext == this
                ? new InjectionBinder()
                : ((MVCSContext)firstContext).injectionBinder.CrossContextBinder;
        }

        protected override void addCoreComponents()
        {
            injectionBinder.Bind<IInjectionBinder>().ToValue(injectionBinder);
            injectionBinder.Bind<IContext>().ToValue(this).ToInject(false);
            injectionBinder.Bind<GameObject>().ToValue(((MonoBehaviour)contextView).gameObject).ToName(ContextKeys.CONTEXT_VIEW);
            // Binds the SignalCommandBinder and binds no event dispatcher. StrangeIoC's
            // MVCSContext binds an EventCommandBinder and a context dispatcher here; a
            // signal-based context there has to replace the command binder itself.
            injectionBinder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            injectionBinder.Bind<IMediationBinder>().To<MediationBinder>().ToSingleton();
            commandBinder = injectionBinder.GetInstance<ICommandBinder>();
            mediationBinder = injectionBinder.GetInstance<IMediationBinder>();
        }

        public override void AddView(object view)
        {
            mediationBinder.Register((IView)view);
        }

        public override void RemoveView(object view)
        {
            mediationBinder.Remove((IView)view);
        }
    }
}
