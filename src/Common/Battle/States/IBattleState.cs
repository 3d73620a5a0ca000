using SongsOfConquest.Common.Entities;
using System.Collections.Generic;

namespace SongsOfConquest.Common.Battle.States
{
    /// <summary>
    /// Minimal battle state view: its id and its list of map entity states.
    /// </summary>
    public interface IBattleState
    {
        int Id { get; }
        List<IMapEntityState> MapEntityStates { get; }
    }
}
