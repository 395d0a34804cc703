/*
 * Where a parameter's values come from; Undefined is 0, what an unset field holds.
 */
namespace Cyleno.Reporter.Shared.Enums
{
    public enum ParameterSourceType
    {
        Undefined = 0,
        VirtualInfrastructure = 1,
        BusinessView = 2,
        ReportSections = 3,
        ReportProperties = 4,
        ObjectTypes = 5,
        ReportDataSet = 6,
        StaticKeyValueData = 7,
        DefaultSource = 8
    }
}
