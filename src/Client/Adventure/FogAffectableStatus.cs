/*
 * Two fog states for map entities; Hidden is the enum's default value.
 */
namespace SongsOfConquest.Client.Adventure
{
    public enum FogAffectableStatus
    {
        Hidden,
        Visible
    }
}
