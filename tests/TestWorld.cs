/*
 * Sets up Zenject test containers: a root container filled by StartInstaller, a battle manifest
 * with one blueprint per BattleMapEntities value, and server bindings installed into a
 * caller-supplied container.
 */
using SongsOfConquest.Common.Ai.Battle;
using SongsOfConquest.Common.Entities;
using SongsOfConquest.Common.Entities.Battle;
using SongsOfConquest.Server;
using Zenject;

namespace SongsOfConquest.Tests
{
    /// <summary>
    /// Builds containers and manifests as the host does.
    /// </summary>
    public static class TestWorld
    {
        public static DiContainer CreateRootContainer()
        {
            var container = new DiContainer();
            StartInstaller.Install(container);
            return container;
        }

        public static MapEntityManifest CreateBattleManifest()
        {
            var manifest = new MapEntityManifest();
            foreach (BattleMapEntities id in System.Enum.GetValues(typeof(BattleMapEntities)))
            {
                // Each blueprint's Id is the enum value cast to ushort, and its NameKey is the
                // enum member's name.
                manifest.Blueprints.Add(new MapEntityBlueprint { Id = (ushort)id, NameKey = id.ToString() });
            }
            // Only the SurrogateCastle blueprint gets a BattleClaimableComponent.
            manifest.Blueprints.Find(x => x.Id == (ushort)BattleMapEntities.SurrogateCastle).Components.Add(new BattleClaimableComponent());
            return manifest;
        }

        public static void InstallServer(DiContainer container, MapEntityManifest battleManifest = null)
        {
            // A null battleManifest falls back to a fresh CreateBattleManifest result, while the
            // first manifest argument is always empty.
            new ServerInstaller(new MapEntityManifest(), battleManifest ?? CreateBattleManifest(), new AiBattleActionsProvider.Settings(),
                new AiLongTermBattleOptionProvider.Settings(), new BattleAiDefines()).Install(container, false);
            // ResolveRoots builds the container's non-lazy bindings, so construction errors
            // surface here rather than later.
            container.ResolveRoots();
        }
    }
}
