/*
 * Alarm source kinds keyed by scattered numbers from 14 to 35; Unknown is -1, so an unset field
 * holds an unnamed 0.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Alarms
{
    public enum AlarmHistoryAlarmType
    {
        Unknown = -1,
        BpServer = 14,
        BpRepository = 16,
        BpProxy = 17,
        BpEnterpriseManager = 18,
        BpWanAccelerator = 20,
        BpTapeProxy = 25,
        BpTenantRepository = 27,
        BpCloudGateway = 28,
        BpAgent = 31,
        BpEpPlugin = 35
    }
}
