/*
 * Holds the package name, the service-name prefix that the contract attributes build on, and the
 * matching satellite type.
 */
using Cyleno.SPP.Communication;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.LogAnalyzer.Interface
{
    public static class LogAnalyzerPackage
    {
        public const string Name            = "LogAnalyzer";         
        public const string ServiceNameBase = "vcf://cyleno.com/OneAgent/" + Name + "/";
        
        public static readonly SatelliteType SatelliteType = SatelliteType.LogAnalyzer; 
    }
}
