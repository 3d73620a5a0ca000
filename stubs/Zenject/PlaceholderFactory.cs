// Stand-in for the dependency-injection container (see DiContainer): a factory whose Create calls
// the method its binding was given.
using System;

namespace Zenject
{
    public class PlaceholderFactory<TParam1, TParam2, TParam3, TValue> : IFactory<TParam1, TParam2, TParam3, TValue>
    {
        internal Func<TParam1, TParam2, TParam3, TValue> Method { get; set; }

        public TValue Create(TParam1 param1, TParam2 param2, TParam3 param3)
        {
            return Method(param1, param2, param3);
        }
    }
}
