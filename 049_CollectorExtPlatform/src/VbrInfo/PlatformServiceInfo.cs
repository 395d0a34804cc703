/*
 * Reads the settings of one external platform instance from a result unit into read-only
 * properties. The caller sets the VBR version and host name afterwards, because the unit does not
 * carry them. ToString renders all of them for logging.
 */
namespace Collector.ExtPlatform.VbrInfo;

using System;
using System.Text;
using Collector.ExtPlatform.Extensions;

public class PlatformServiceInfo {
   public string PlatformId { get; }

   public string InstanceUid { get; }

   public Uri Url { get; }

   public string CompatibleApiRelativeUrl { get; }

   public string ServerThumbprint { get; }
   
   public string Name { get; }

   public TimeSpan TokenLifetime { get; }

   public string ApiVersion { get; }

   public Version VbrVersion { get; set; }

   public string VbrHostname { get; set; }

   public PlatformServiceInfo(Cyleno.DM.Requester.Unit inst,
                              Serilog.ILogger log)
   {
      this.PlatformId = inst.GetMObjectValue("PlatformId");
      this.InstanceUid = inst.GetMObjectValue("InstanceUid");
      this.Name = inst.GetMObjectValue("PlatformServiceDisplayName");
      this.ApiVersion = inst.GetMObjectValueSafe("CompatibleApiVersion", log);
      this.Url = new Uri(inst.GetMObjectValue("PlatformServiceUrl").TrimEnd('/') + "/");
      // When the relative API URL comes back null, the default "/api/v2" is used.
      var rUrl = inst.GetMObjectValueSafe("CompatibleApiRelativeUrl", log) ?? "/api/v2";
      this.CompatibleApiRelativeUrl = rUrl;
      this.ServerThumbprint = inst.GetMObjectValue("PlatformServiceCertificateThumbprint");
      // DefaultTokenLifetime must be TimeSpan text, e.g. "00:30:00" gives 30 minutes; any other
      // text makes TimeSpan.Parse throw.
      this.TokenLifetime = TimeSpan.Parse(inst.GetMObjectValue("DefaultTokenLifetime"));
   }

   public override string ToString() {
      var sb = new StringBuilder();
      sb.AppendLine("PlatformServiceInfo:");
      sb.AppendLine($"\tId: [{PlatformId}]");
      sb.AppendLine($"\tName: \"{Name}\"");
      sb.AppendLine($"\tApi Version: {ApiVersion}");
      sb.AppendLine($"\tUrl: \"{Url}\"");
      sb.AppendLine($"\tCompatibleApiRelativeUrl: \"{CompatibleApiRelativeUrl}\"");
      sb.AppendLine($"\tInstanceUid: {InstanceUid}");
      sb.AppendLine($"\tTokenLifetime: {TokenLifetime}");
      sb.Append($"\tVbr: \"{VbrHostname}\" [{VbrVersion}]");
      return sb.ToString();
   }
}
