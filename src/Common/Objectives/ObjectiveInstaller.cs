using Fennelia.Networking.Containment;
using Zenject;

namespace SongsOfConquest.Common.Objectives
{
    /// <summary>
    /// Binds the objectives of a context, and exposes them to the container outside it.
    /// </summary>
    public static class ObjectiveInstaller
    {
        public static void InstallBindings(DiContainer container)
        {
            container.Bind<ObjectiveSystem>().AsSingle();
        }

        public static void RebindFromContext(IContext context, DiContainer container)
        {
            container.Bind<ObjectiveSystem>().FromInstance(context.GetInstance<ObjectiveSystem>()).AsSingle();
        }
    }
}
