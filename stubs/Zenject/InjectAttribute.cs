// Stand-in for the dependency-injection container (see DiContainer): marks a field or property
// that Inject fills.
using System;

namespace Zenject
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class InjectAttribute : Attribute
    {
    }
}
