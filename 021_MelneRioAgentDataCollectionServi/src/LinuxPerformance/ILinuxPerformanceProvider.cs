/*
 * Declares synchronous retrieval of current and static Linux performance data.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.DataCollectionService.LinuxPerformance;

public interface ILinuxPerformanceProvider
{
    PerformanceData GetPerformanceData();
    StaticPerformanceData GetStaticPerformanceData();
}
