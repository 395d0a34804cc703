/*
 * Computes per-interface transmit rates from /proc/net/dev by comparing each sample with the
 * previous one, which is kept in instance fields. The first call only stores a baseline and
 * returns null. Later calls divide the growth in transmitted bytes by the seconds elapsed between
 * the two readings.
 */
using System.IO;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.DataCollectionService.LinuxPerformance;

internal class NetworkUsage
{
   private DateTimeOffset? _prevDate;

   private Dictionary<string, InterfaceStats>? _prevStats;

   public PerfInstanceProperty? GetBytesSentPerSec()
   {
      var (date, stats) = GetInterfaceStats();

      if (_prevStats == null)
      {
         _prevDate = date;
         _prevStats = stats;
         return null;
      }

      var result = new PerfInstanceProperty()
      {
         Date = date,
      };

      var elapsedSec = (date - _prevDate!.Value).TotalSeconds;
      foreach (var interfaceStats in stats)
      {
         // An interface that appears only in the current sample has no baseline and is left out.
         // For example, 10,000 bytes sent before and 40,000 now, 2 seconds apart, give 15,000
         // bytes per second.
         if (_prevStats.TryGetValue(interfaceStats.Key, out var prev))
         {
            result.Data[interfaceStats.Key] =
               (int)((interfaceStats.Value.TxBytes - prev.TxBytes) / elapsedSec);
         }
      }

      _prevDate = date;
      _prevStats = stats;

      return result;
   }

   private static (DateTimeOffset Date, Dictionary<string, InterfaceStats> Stats) GetInterfaceStats()
   {
      var stats = new Dictionary<string, InterfaceStats>();

      // The first two lines are headers. On each data line the name is followed by eight receive
      // counters, so field 1 is received bytes and field 9 is transmitted bytes.
      var lines = File.ReadAllLines("/proc/net/dev")
         .Skip(2)
         .Select(x => x.TrimStart());

      var date = DateTimeOffset.Now;
      foreach (var line in lines)
      {
         if (line.StartsWith("lo:", StringComparison.Ordinal))
         {
            // Just skip localhost interface
            continue;
         }

         var parsedLine = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
         var iName = parsedLine[0].TrimEnd(':');
         var iRxBytes = ulong.Parse(parsedLine[1]);
         var iTxBytes = ulong.Parse(parsedLine[9]);

         stats[iName] = new InterfaceStats(iRxBytes, iTxBytes);
      }

      return (date, stats);
   }

   private record InterfaceStats(ulong RxBytes, ulong TxBytes);
}
