// Stand-in for the studio's own framework (which can't be had here): only the members the project calls.
using Fennelia.Networking.Containment;
using Zenject;

namespace Fennelia.Cartography
{
    public static class CartographyContextInstaller
    {
        /// <summary>
        /// Binds the context's own converter, without an id.
        /// </summary>
        public static void Install(DiContainer container, BindingLocation location, ContextIdentifier contextIdentifier, int chunkSize)
        {
            container.Bind<ICartographyConverter>().To<CartographyConverter>().AsSingle();
        }

        /// <summary>
        /// Exposes the context's converter to the parent under the context id.
        /// </summary>
        public static void RebindFromContext(DiContainer container, IContext context, BindingLocation location, ContextIdentifier contextIdentifier)
        {
            container.Bind<ICartographyConverter>().WithId(contextIdentifier).FromInstance(context.GetInstance<ICartographyConverter>()).AsCached();
        }
    }
}
