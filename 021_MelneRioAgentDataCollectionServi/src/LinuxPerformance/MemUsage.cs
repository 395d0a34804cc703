/*
 * Reads /proc/meminfo to report total memory, plus available and used memory in bytes. Available
 * and used are each returned as a PerfInstanceProperty with a single entry under the empty-string
 * key.
 */
using System.IO;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.DataCollectionService.LinuxPerformance;

internal class MemUsage
{
   public (PerfInstanceProperty Usable, PerfInstanceProperty Used)
      GetInfo()
   {
      var memInfo = GetMemInfo();
      var usable = new PerfInstanceProperty()
      {
         Date = DateTimeOffset.Now,
         Data =
         {
            [string.Empty] = (long)memInfo.MemAvailableBytes
         }
      };

      // Used is total minus available. When the MemAvailable line is absent, available stays 0 and
      // used equals the whole total.
      var used = new PerfInstanceProperty()
         {
            Date = DateTimeOffset.Now,
            Data =
            {
               [string.Empty] = (long)(memInfo.MemTotalBytes - memInfo.MemAvailableBytes)
            }
         };

      return (usable, used);
   }

   public long GetTotalBytes()
   {
      return (long)GetMemInfo().MemTotalBytes;
   }

   private static MemInfo GetMemInfo()
   {
      // A line such as "MemTotal:  16318828 kB" splits into the label, the number and the unit.
      // Only kB is accepted, and 16318828 becomes 16710479872 bytes.
      ulong ParseLine(string line)
      {
         var parsedLine = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
         if (parsedLine[2] != "kB")
         {
            throw new InvalidOperationException($"Unsupported memory unit: '{parsedLine[2]}'");
         }
         return ulong.Parse(parsedLine[1]) * 1024;
      }

      var lines = File.ReadAllLines("/proc/meminfo");

      var memTotalBytes = 0UL;
      var memAvailableBytes = 0UL;

      foreach (var line in lines)
      {
         if (line.StartsWith("MemTotal:", StringComparison.Ordinal))
         {
            memTotalBytes = ParseLine(line);
         }
         else if (line.StartsWith("MemAvailable:", StringComparison.Ordinal))
         {
            memAvailableBytes = ParseLine(line);
         }
      }

      return new MemInfo(memTotalBytes, memAvailableBytes);
   }

   private record MemInfo(
      ulong MemTotalBytes,
      ulong MemAvailableBytes);
}
