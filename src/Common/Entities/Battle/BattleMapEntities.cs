namespace SongsOfConquest.Common.Entities.Battle
{
    /// <summary>
    /// Blueprint ids of the battle manifest that the battle code names.
    /// </summary>
    public enum BattleMapEntities : ushort
    {
        AttackerTroopCluster = 1,
        DefenderTroopCluster = 2,
        MapCameraMarker = 3,
        SurrogateCastle = 4
    }
}
