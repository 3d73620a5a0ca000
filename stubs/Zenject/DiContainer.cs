// Stand-in for the dependency-injection container the installers call (the real one can't be had
// here): a small working container written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Zenject
{
    public class DiContainer
    {
        private readonly DiContainer _parent;
        private readonly List<ScopeConcreteIdArgConditionCopyNonLazyBinder> _bindings = new List<ScopeConcreteIdArgConditionCopyNonLazyBinder>();

        public DiContainer() : this(null)
        {
        }

        private DiContainer(DiContainer parent)
        {
            _parent = parent;
            Bind<DiContainer>().FromInstance(this);
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder Bind<TContract>()
        {
            return Bind(typeof(TContract));
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder Bind<TContract1, TContract2>()
        {
            return Bind(typeof(TContract1), typeof(TContract2));
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder Bind<TContract1, TContract2, TContract3>()
        {
            return Bind(typeof(TContract1), typeof(TContract2), typeof(TContract3));
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder Bind(params Type[] contractTypes)
        {
            var binder = new ScopeConcreteIdArgConditionCopyNonLazyBinder(this, contractTypes);
            _bindings.Add(binder);
            return binder;
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder BindInterfacesTo<TConcrete>()
        {
            return Bind(typeof(TConcrete).GetInterfaces()).To<TConcrete>();
        }

        public ScopeConcreteIdArgConditionCopyNonLazyBinder BindInterfacesAndSelfTo<TConcrete>()
        {
            return Bind(typeof(TConcrete).GetInterfaces().Append(typeof(TConcrete)).ToArray()).To<TConcrete>();
        }

        public FactoryFromBinder<TParam1, TParam2, TParam3, TContract> BindFactoryCustomInterface<TParam1, TParam2, TParam3, TContract, TFactory, TFactoryContract>()
            where TFactory : PlaceholderFactory<TParam1, TParam2, TParam3, TContract>, TFactoryContract
        {
            return new FactoryFromBinder<TParam1, TParam2, TParam3, TContract>(Bind<TFactoryContract>(), typeof(TFactory));
        }

        public TContract Resolve<TContract>()
        {
            return (TContract)Resolve(typeof(TContract), null, null, false);
        }

        public TContract ResolveId<TContract>(object id)
        {
            return (TContract)Resolve(typeof(TContract), id, null, false);
        }

        public TContract TryResolve<TContract>() where TContract : class
        {
            return (TContract)Resolve(typeof(TContract), null, null, true);
        }

        public void Install<TInstaller>() where TInstaller : InstallerBase
        {
            ((TInstaller)Instantiate(typeof(TInstaller))).InstallBindings();
        }

        public DiContainer CreateSubContainer()
        {
            return new DiContainer(this);
        }

        public GameObject CreateEmptyGameObject(string name)
        {
            return new GameObject(name);
        }

        /// <summary>
        /// Creates the instances of every NonLazy binding of this container.
        /// </summary>
        public void ResolveRoots()
        {
            foreach (var binder in _bindings.Where(x => x.IsNonLazy).ToList())
            {
                binder.GetInstance();
            }
        }

        public void InjectGameObject(GameObject gameObject)
        {
            foreach (var behaviour in gameObject.GetComponentsInChildren<MonoBehaviour>())
            {
                Inject(behaviour);
            }
        }

        /// <summary>
        /// Fills the fields and properties marked [Inject], in the object's own type and its bases.
        /// </summary>
        public void Inject(object injectable)
        {
            // Real Zenject also calls methods marked [Inject] after filling fields and properties;
            // this stub fills only fields and properties, so an [Inject] method is never run here.
            var target = injectable.GetType();
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var type = target; type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(Flags).Where(x => x.IsDefined(typeof(InjectAttribute))))
                {
                    field.SetValue(injectable, Resolve(field.FieldType, null, target, false));
                }
                foreach (var property in type.GetProperties(Flags).Where(x => x.IsDefined(typeof(InjectAttribute))))
                {
                    property.SetValue(injectable, Resolve(property.PropertyType, null, target, false));
                }
            }
        }

        /// <summary>
        /// Constructor injection: the longest public constructor; a WithArguments value fills a
        /// parameter of its type, every other parameter is resolved for the concrete type.
        /// </summary>
        internal object Instantiate(Type concrete, params object[] arguments)
        {
            var unused = arguments.ToList();
            // Real Zenject uses a constructor marked [Inject] when one exists; this stub ignores
            // that mark and always takes the public constructor with the most parameters.
            var constructor = concrete.GetConstructors().OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
            var values = constructor == null ? null : constructor.GetParameters().Select(parameter =>
            {
                var argument = unused.FirstOrDefault(parameter.ParameterType.IsInstanceOfType);
                if (argument == null)
                {
                    return Resolve(parameter.ParameterType, null, concrete, false);
                }
                unused.Remove(argument);
                return argument;
            }).ToArray();
            var instance = constructor == null ? Activator.CreateInstance(concrete) : constructor.Invoke(values);
            Inject(instance);
            return instance;
        }

        internal bool HasBinding(Type contractType, object id, ScopeConcreteIdArgConditionCopyNonLazyBinder except)
        {
            return _bindings.Any(x => x != except && x.Matches(contractType, id));
        }

        internal void Unbind(ScopeConcreteIdArgConditionCopyNonLazyBinder binder)
        {
            _bindings.Remove(binder);
        }

        /// <summary>
        /// This container's own bindings win over the parent's. Among them, one whose WhenInjectedInto
        /// condition matches the injected type wins over those without a condition.
        /// </summary>
        private object Resolve(Type contractType, object id, Type injectedInto, bool optional)
        {
            var matches = _bindings.Where(x => x.Matches(contractType, id) && x.Allows(injectedInto)).ToList();
            if (matches.Any(x => x.Condition != null))
            {
                matches = matches.Where(x => x.Condition != null).ToList();
            }
            if (matches.Count > 1)
            {
                throw new InvalidOperationException($"Found multiple matches when resolving {contractType}{Describe(id, injectedInto)}");
            }
            if (matches.Count == 1)
            {
                return matches[0].GetInstance();
            }
            if (_parent != null)
            {
                return _parent.Resolve(contractType, id, injectedInto, optional);
            }
            if (optional)
            {
                return null;
            }
            // Real Zenject throws ZenjectException both here and for multiple matches; this stub
            // throws InvalidOperationException instead, so a catch written for one will not see
            // the other.
            throw new InvalidOperationException($"Unable to resolve {contractType}{Describe(id, injectedInto)}");
        }

        private static string Describe(object id, Type injectedInto)
        {
            return (id == null ? "" : $" with id '{id}'") + (injectedInto == null ? "" : $" while building {injectedInto}");
        }
    }
}
