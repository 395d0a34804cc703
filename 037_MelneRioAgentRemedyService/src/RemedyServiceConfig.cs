/*
 * Holds the remedy satellite's settings: a sub-section with a PowerShell module path chosen per
 * operating system, an optional log text limit and an optional command timeout.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Core;

namespace MelneRio.Agent.RemedyService;

public class RemedyServiceConfig : SatelliteConfig
{
    public RemedyServiceSubConfig RemedyService { get; set; } = new();

    public RemedyServiceConfig()
    {
        // Tags each new config with the remedy package's satellite type.
        SatelliteType = Interface.RemedyPackage.SatelliteType;
    }

    public class PerPlatformString
    {
        public override string ToString()
        {
            return OsType.Value == OSPlatform.Windows ? Windows : Linux;
        }

        public string Windows { get; set; }
        public string Linux { get; set; }
        
        /// <summary>
        /// Detected once on first use; any platform that is not Linux counts as Windows, so
        /// ToString returns the Windows value there.
        /// </summary>
        private static readonly Lazy<OSPlatform> OsType = new(() => 
            RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? OSPlatform.Linux : OSPlatform.Windows,
            LazyThreadSafetyMode.None);
    }

    public class RemedyServiceSubConfig
    {
        [YamlCustom(SingleLine = true)]
        public PerPlatformString VbrPowershellModule { get; set; }
        
        public int? PowershellLogTextLimit { get; set; }
        
        public TimeSpan? PowershellCommandTimeout { get; set; }
    }
}
