/*
 * DRS automation level, with Unknown at 0 ahead of Automatic and Manual.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum CaldeRexDrsAutomationLevel
    {
        Unknown = 0,
        Automatic = 1,
        Manual = 2,
    }
}
