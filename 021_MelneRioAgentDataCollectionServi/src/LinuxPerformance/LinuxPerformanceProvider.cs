/*
 * Samples memory, CPU, network and disk statistics on a repeating timer that starts at
 * construction, and keeps the latest snapshot for callers. Each tick builds a new PerformanceData
 * under a lock, filling each part in its own try block so one failing collector is logged and
 * leaves only its part unset, then swaps the snapshot in. CPU and disk rates come from consecutive
 * ticks, so they are empty until the second tick.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using MelneRio.MsLoggerExtensions;

namespace MelneRio.Agent.DataCollectionService.LinuxPerformance;

public class LinuxPerformanceProvider : ILinuxPerformanceProvider
{
    public static readonly TimeSpan DefaultInterval = TimeSpan.FromSeconds(60);
    
    private readonly ILogger _logger;
    /// <summary>
    /// Elapsed fires on thread-pool threads, so OnTimer, GetPerformanceData and Dispose share
    /// _lock.
    /// </summary>
    private readonly System.Timers.Timer _timer = new();
    private bool _disposed;
    private readonly object _lock = new();
    
    private readonly MemUsage _memoryProvider = new();
    private readonly CpuUsage _cpuProvider = new();
    private readonly DiskUsage _diskProvider = new();
    private readonly NetworkUsage _networkProvider = new();
    private PerformanceData _performanceData = new();
    private TimeSpan _interval = DefaultInterval;

    public LinuxPerformanceProvider(ILogger<LinuxPerformanceProvider> logger)
    {
        _logger = logger;
        _timer.AutoReset = true;
        _timer.Interval = _interval.TotalMilliseconds;
        _timer.Elapsed += OnTimer;
        _timer.Start();
    }

    public void SetInterval(TimeSpan interval)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        _interval = interval;
        // Setting Interval on a running timer restarts its countdown; the new value also goes into
        // the next snapshot.
        _timer.Interval = interval.TotalMilliseconds;
    }
    
    public PerformanceData GetPerformanceData()
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        lock (_lock)
        {
            // Returns the stored instance; ticks replace the reference with a new object rather
            // than filling in the old one.
            return _performanceData;
        }
    }

    public StaticPerformanceData GetStaticPerformanceData()
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        var result = new StaticPerformanceData
        {
            MemoryTotalBytes = _memoryProvider.GetTotalBytes()
        };
        
        return result;
    }

    private void OnTimer(object? sender, System.Timers.ElapsedEventArgs e)
    {
        lock (_lock)
        {
            // Checked inside the lock so a tick already queued when Dispose ran does nothing.
            if (_disposed) return;

            var performanceData = new PerformanceData
            {
                Interval = _interval
            };
            
            try
            {
                (performanceData.MemoryAvailableBytes, performanceData.MemoryUsedBytes) = _memoryProvider.GetInfo();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to calculate memory statistics");
            }
            
            try
            {
                performanceData.PercentProcessorTime = _cpuProvider.GetCpuUtilization();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to calculate CPU statistics");
            }

            try
            {
                performanceData.NetworkBytesSentPerSec = _networkProvider.GetBytesSentPerSec();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to calculate network statistics");
            }

            try
            {
                performanceData.DiskBytesPerSec = _diskProvider.GetDiskBytesPerSec(_logger);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to calculate disk statistics");
            }
            
            _performanceData = performanceData;
        }
    }
    
    public void Dispose()
    {
        if (_disposed) return;

        lock (_lock)
        {
            // Taking the lock here waits for a running tick to finish before the timer is stopped
            // and later disposed.
            _disposed = true;
            _timer.Stop();
        }

        _timer.Dispose();
    }
}
