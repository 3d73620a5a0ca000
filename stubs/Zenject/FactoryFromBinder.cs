// Stand-in for the dependency-injection container (see DiContainer): the binder of a factory.
using System;

namespace Zenject
{
    public class FactoryFromBinder<TParam1, TParam2, TParam3, TContract>
    {
        private readonly ScopeConcreteIdArgConditionCopyNonLazyBinder _binder;
        private readonly Type _factoryType;

        public FactoryFromBinder(ScopeConcreteIdArgConditionCopyNonLazyBinder binder, Type factoryType)
        {
            _binder = binder;
            _factoryType = factoryType;
        }

        /// <summary>
        /// The factory's Create calls the method with the container that holds the binding.
        /// </summary>
        public ScopeConcreteIdArgConditionCopyNonLazyBinder FromMethod(Func<DiContainer, TParam1, TParam2, TParam3, TContract> method)
        {
            _binder.Creator = container =>
            {
                var factory = (PlaceholderFactory<TParam1, TParam2, TParam3, TContract>)container.Instantiate(_factoryType);
                factory.Method = (param1, param2, param3) => method(container, param1, param2, param3);
                return factory;
            };
            return _binder.AsCached();
        }
    }
}
