/*
 * Sensor health 0 to 4, with Unknown at 0 as the default and Empty last at 4.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum CaldeRexHostSensorState
    {
        Unknown = 0,
        Healthy = 1,
        Warning = 2,
        Error = 3,
        Empty = 4,
    }
}
