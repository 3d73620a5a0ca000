namespace SongsOfConquest.Common.Entities.Battle
{
    public class BattleClaimableComponentOverridableData
    {
        /// <summary>
        /// -1 while no team claims it.
        /// </summary>
        public int ClaimedTeamId { get; set; } = -1;
    }
}
