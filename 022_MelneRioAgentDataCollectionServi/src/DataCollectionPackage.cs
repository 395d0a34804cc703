/*
 * Static constants giving this package's name, its SatelliteType value and the ContractBase prefix
 * string.
 */
namespace MelneRio.Agent.DataCollectionService.Interface ;

using MelneRio.Agent.Interface.Models ;

public static class DataCollectionPackage
{
    public const string Name = "DataCollectionService" ;

    public static readonly SatelliteType SatelliteType = SatelliteType.DataCollection ;

    public const String ContractBase = "vcf://cyleno.com/OneAgent/DataCollectionPackage/" ;
}
