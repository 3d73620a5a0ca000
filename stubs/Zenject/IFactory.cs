// Stand-in for the dependency-injection container (see DiContainer): a factory of three parameters.
namespace Zenject
{
    public interface IFactory<TParam1, TParam2, TParam3, TValue>
    {
        TValue Create(TParam1 param1, TParam2 param2, TParam3 param3);
    }
}
