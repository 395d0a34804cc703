/*
 * Reports combined disk read and write throughput in bytes per second for each whole disk and as a
 * total. Each call asks lsblk for the devices of type disk, reads their sector counters from
 * /proc/diskstats, and turns the change since the previous call into rates using the wall-clock
 * time between samples. The previous counters and timestamp are kept in fields, so the first call
 * only stores them and returns null.
 */
using System.Diagnostics;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.DataCollectionService.LinuxPerformance;

internal class DiskUsage
{
    private DateTimeOffset? _prevDate;
    private Dictionary<string, DiskStats>? _prevStats;
    
    public PerfInstanceProperty? GetDiskBytesPerSec(ILogger logger)
    {
        var (date, newStats) = GetDiskStats(GetDiskNames(logger));

        if (_prevStats == null)
        {
            // First reading. Cannot calculate Disk usage properly.
            _prevDate = date;
            _prevStats = newStats;

            return null;
        }

        var result = new PerfInstanceProperty
        {
            Date = date
        };

        // Elapsed seconds between the two samples, kept fractional.
        var diff = (date - _prevDate!.Value).TotalSeconds;

        long total = 0;
        
        foreach (var (interfaceName, stats) in newStats)
        {
            // A disk present only in the newer sample gets no rate this time and is reported from
            // the next call on.
            if (_prevStats.TryGetValue(interfaceName, out var prevStats))
            {
                // Example: 1,048,576 more bytes read over 2.0 seconds gives 524,288 bytes per
                // second; the cast to long drops any fraction.
                var readBytesPerSecond = (long)((stats.ReadBytes - prevStats.ReadBytes) / (double)diff);
                var writeBytesPerSecond = (long)((stats.WriteBytes - prevStats.WriteBytes) / (double)diff);
                
                result.Data[interfaceName] = readBytesPerSecond + writeBytesPerSecond;

                total += readBytesPerSecond + writeBytesPerSecond;
            }
        }

        _prevDate = date;
        _prevStats = newStats;
        
        // The total sums the per-disk values after their truncation.
        result.Data["_Total"] = total;

        return result;
    }

    private static (DateTimeOffset, Dictionary<string, DiskStats>) GetDiskStats(HashSet<string> diskNames)
    {
        Dictionary<string, DiskStats> result = new(StringComparer.Ordinal);
        
        var lines = File.ReadAllLines("/proc/diskstats");
        
        // The timestamp is taken after the file is read, so it sits close to when the counters
        // were sampled.
        var date = DateTimeOffset.Now;

        foreach (var line in lines)
        {
            var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // After splitting on runs of spaces, index 2 is the device name, 5 the sectors read
            // and 9 the sectors written.
            var device = parts[2];
            
            if (!diskNames.Contains(device)) continue;
            
            var readSectors = ulong.Parse(parts[5]);
            var writeSectors = ulong.Parse(parts[9]);
            // Counters are in 512-byte sectors, so 2000 sectors become 1,024,000 bytes.
            var readBytes = readSectors * 512;
            var writeBytes = writeSectors * 512;

            result[device] = new DiskStats(readBytes, writeBytes);
        }
        
        return (date, result);
    }

    private static HashSet<string> GetDiskNames(ILogger logger)
    {
        // The -d flag lists only top-level devices, not partitions, and the JSON output is
        // filtered below to entries whose type is disk.
        var process = new ProcessStartInfo("lsblk", "-d -o NAME,TYPE --json")
        {
            UseShellExecute = false,
            RedirectStandardError = true,
            RedirectStandardOutput = true,
        };

        using var proc = Process.Start(process);

        if (proc == null) throw new InvalidOperationException("Failed to start lsblk");
        
        // Both pipes are read while waiting, so lsblk cannot fill one and block.
        var stderrTask = proc.StandardError.ReadToEndAsync();
        var stdout = proc.StandardOutput.ReadToEnd();
        proc.WaitForExit();
         
        // Exit code 1 logs stderr and throws, failing the disk reading for this tick; any other
        // code goes on to parse the captured output.
        if (proc.ExitCode == 1)
        {
            var stderr = stderrTask.Result;
            logger.LogError("lsblk stderr: {stderr}", stderr);
            
            throw new InvalidOperationException($"lsblk exited with code {proc.ExitCode}");
        }
        
        JsonDocument jsonDoc;

        try
        {
            jsonDoc = JsonDocument.Parse(stdout);
        }
        catch (Exception)
        {
            // The raw output is logged before rethrowing so a parse failure can be diagnosed.
            logger.LogError("Failed to parse lsblk output: {stdout}", stdout);
            throw;
        }

        return jsonDoc.RootElement
            .GetProperty("blockdevices")
            .EnumerateArray()
            .Where(x => x.GetProperty("type").ToString() == "disk")
            .Select(x => x.GetProperty("name").ToString())
            .ToHashSet(StringComparer.Ordinal);
    }
    
    private record DiskStats(ulong ReadBytes, ulong WriteBytes);
}
