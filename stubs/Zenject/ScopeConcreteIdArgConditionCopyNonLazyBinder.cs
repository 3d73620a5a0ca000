// Stand-in for the dependency-injection container (see DiContainer): one binding and the binder
// that sets it up.
using System;
using System.Linq;

namespace Zenject
{
    public class ScopeConcreteIdArgConditionCopyNonLazyBinder
    {
        private readonly DiContainer _container;
        private Type[] _contractTypes;
        private Type _concreteType;
        private object _id;
        private object[] _arguments = new object[0];
        private bool _isCached;
        private bool _hasInstance;
        private object _instance;

        public ScopeConcreteIdArgConditionCopyNonLazyBinder(DiContainer container, Type[] contractTypes)
        {
            _container = container;
            _contractTypes = contractTypes;
        }

        internal Type Condition { get; private set; }
        internal bool IsNonLazy { get; private set; }
        internal Func<DiContainer, object> Creator { get; set; }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder To<TConcrete>()
        {
            _concreteType = typeof(TConcrete);
            return this;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder FromInstance(object instance)
        {
            var wrongType = _contractTypes.FirstOrDefault(x => !x.IsInstanceOfType(instance));
            if (wrongType != null)
            {
                throw new InvalidOperationException($"Instance of {instance?.GetType()} does not match contract {wrongType}");
            }
            _instance = instance;
            _hasInstance = true;
            return this;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder WithId(object id)
        {
            _id = id;
            return this;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder AsSingle()
        {
            // AsSingle caches only within this one binding in this stub, exactly like AsCached;
            // Zenject's AsSingle instead keeps a single instance of the result type across all
            // bindings of the container.
            _isCached = true;
            return this;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder AsCached()
        {
            _isCached = true;
            return this;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder NonLazy()
        {
            IsNonLazy = true;
            return this;
        }

        /// <summary>
        /// Drops each contract that this container already binds; a binding left with none is removed.
        /// </summary>
        public ScopeConcreteIdArgConditionCopyNonLazyBinder IfNotBound()
        {
            _contractTypes = _contractTypes.Where(x => !_container.HasBinding(x, _id, this)).ToArray();
            if (_contractTypes.Length == 0)
            {
                _container.Unbind(this);
            }
            return this;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder WithArguments(params object[] arguments)
        {
            _arguments = arguments;
            return this;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder WhenInjectedInto<T>()
        {
            Condition = typeof(T);
            return this;
        }

        internal bool Matches(Type contractType, object id)
        {
            return _contractTypes.Contains(contractType) && Equals(_id, id);
        }

        internal bool Allows(Type injectedInto)
        {
            return Condition == null || (injectedInto != null && Condition.IsAssignableFrom(injectedInto));
        }

        internal object GetInstance()
        {
            if (_hasInstance)
            {
                return _instance;
            }
            var instance = Creator != null ? Creator(_container) : _container.Instantiate(_concreteType ?? _contractTypes[0], _arguments);
            _hasInstance = _isCached;
            _instance = _isCached ? instance : null;
            return instance;
        }
    }
}
