/*
 * Holds the name and version read from one BackupServer result unit, and formats them as a
 * multi-line text block for logging.
 */
namespace Collector.ExtPlatform.VbrInfo;

using System;
using System.Text;
using Collector.ExtPlatform.Extensions;

public class BackupServerInfo {
   public string Name { get; set; }

   public Version Version { get; set; }

   public BackupServerInfo(Cyleno.DM.Requester.Unit inst,
                           Serilog.ILogger log)
   {
      this.Name = inst.GetMObjectValue("Name");
      // Version.Parse needs two to four numeric parts such as "12.1" and throws on other text.
      this.Version = Version.Parse(inst.GetMObjectValue("Version"));
   }

   public override string ToString() {
      var sb = new StringBuilder();
      sb.AppendLine("BackupServerInfo:");
      sb.AppendLine($"\tName: '{Name}'");
      sb.AppendLine($"\tVersion: {Version}");
      return sb.ToString();
   }
}
