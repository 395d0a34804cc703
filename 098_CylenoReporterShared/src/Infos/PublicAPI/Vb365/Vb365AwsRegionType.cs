/*
 * AWS region kinds, where Unknown is -1 and known regions start at 1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365AwsRegionType
    {
        Unknown = -1,
        Global = 1,
        UsGovernment = 2,
        China = 3,
    }
}
