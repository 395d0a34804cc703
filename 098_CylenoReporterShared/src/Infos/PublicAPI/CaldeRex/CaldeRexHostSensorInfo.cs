/*
 * One sensor on the host given by HostId, with an enum State and with Reading and Details kept as
 * plain strings.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex;

public class CaldeRexHostSensorInfo
{
    public long HostId { get; set; }

    public string Name { get; set; }

    public string Type { get; set; }

    public CaldeRexHostSensorState State { get; set; }

    public string Reading { get; set; }

    public string Details { get; set; }
}
