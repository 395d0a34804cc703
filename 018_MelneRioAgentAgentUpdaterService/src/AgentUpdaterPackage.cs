/*
 * Constants identifying this package's contracts and satellite type.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.AgentUpdaterService.Interface
{
    public static class AgentUpdaterPackage
    {
        /// <summary>
        /// Contract names are formed by appending an interface name to this prefix.
        /// </summary>
        public const string ContractBase = "vcf://cyleno.com/OneAgent/AgentUpdaterPackage/";
        public static readonly SatelliteType SatelliteType = SatelliteType.AgentUpdater;
    }
}
