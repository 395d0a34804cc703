/*
 * Computes whole-machine CPU utilization as a percentage from the aggregate cpu line of
 * /proc/stat. Each call reads the counters, compares them with the reading kept from the previous
 * call, then replaces that reading, so the first call only primes the state and returns null.
 */
using System.IO;
using System.Linq;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.DataCollectionService.LinuxPerformance;

internal class CpuUsage
{
    private CpuStats? _prevStats;

    public PerfInstanceProperty? GetCpuUtilization()
    {
        var newStats = GetCpuStats();
        
        if (_prevStats == null)
        {
            // First reading. Cannot calculate CPU usage properly.
            _prevStats = newStats;
                
            return null;
        }

        // Differences are clamped at zero, so counters that went backwards give zero instead of
        // wrapping around as unsigned values.
        var idleDiff = newStats.IdleTime > _prevStats.IdleTime ? newStats.IdleTime - _prevStats.IdleTime : 0;
        var totalDiff = newStats.TotalTime > _prevStats.TotalTime ? newStats.TotalTime - _prevStats.TotalTime : 0;
            
        // Share of non-idle ticks in the interval: 300 idle ticks out of 1000 total gives 1 - 0.3
        // = 0.7, stored as 70 after the truncating cast below.
        var cpuUsage = 1.0 - (double)idleDiff / totalDiff;

        // Multiply by 100 and pass as percents (0-100).
        var result = new PerfInstanceProperty
        {
            Date = DateTimeOffset.Now
        };

        var key = string.Empty;

        result.Data[key] = (long)(cpuUsage * 100); 
            
        _prevStats = newStats;

        return result;
    }
        
    private static CpuStats GetCpuStats()
    {
        // Matching "cpu " with its trailing space selects the aggregate line rather than per-core
        // lines such as cpu0; First throws if no such line exists.
        var cpuInfoString = File.ReadLines("/proc/stat")
            .First(line => line.StartsWith("cpu ", StringComparison.Ordinal));

        // See: https://man7.org/linux/man-pages/man5/proc_stat.5.html
        // cpu, user, nice, system, idle, iowait, irq, softirq, steal, guest, guest_nice
        var parts = cpuInfoString.Split(' ', StringSplitOptions.RemoveEmptyEntries);

        var user1 = ulong.Parse(parts[1]);
        var nice = ulong.Parse(parts[2]);
        var system = ulong.Parse(parts[3]);
        var idle = ulong.Parse(parts[4]);
        var iowait = ulong.Parse(parts[5]);
        var irq = ulong.Parse(parts[6]);
        var softirq = ulong.Parse(parts[7]);
        var steal_time = ulong.Parse(parts[8]);
        var guest = ulong.Parse(parts[9]);
        var guest_nice = ulong.Parse(parts[10]);

        // Guest time is removed from user and nice here but added back in the sum below, so the
        // total equals user, nice, system, idle, iowait, irq, softirq and steal as read.
        user1 -= guest;
        nice -= guest_nice;

        var total = user1 + nice + system + idle + iowait + irq + softirq + steal_time + guest + guest_nice;

        return new CpuStats(idle, total);
    }
    
    private record CpuStats(ulong IdleTime, ulong TotalTime);
}
