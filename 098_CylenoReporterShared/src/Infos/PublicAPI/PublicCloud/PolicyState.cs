/*
 * Enabled is 0, so an unset PolicyState reads as Enabled; there is no Unknown member.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public enum PolicyState
    {
        Enabled = 0,
        Disabled = 1,
        Running = 2,
    }
}
