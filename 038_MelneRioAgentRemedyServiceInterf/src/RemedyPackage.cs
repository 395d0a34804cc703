/*
 * Holds the service name and the contract prefix that IRemedyService appends its own name to.
 */
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.RemedyService.Interface;

public static class RemedyPackage
{
    public static readonly SatelliteType SatelliteType = new(Name);
    public const string Name = "RemedyService";
    public const string ContractBase = "vcf://cyleno.com/OneAgent/RemedyPackage/";
}
