/*
 * Declares a loader that fills PerfData from a PerfQuery and reads a single counter value by
 * category, counter and instance name.
 */
namespace MelneRio.DataLoader.Performance;

internal interface IPerfLoader
{
    void Load(PerfQuery i_Query, PerfData i_Performance);
    string GetCounter(PerfCategoryInfo.PerfCategory i_Category, string i_Counter, string i_InstanceName);
}

public enum ECollectionType
{
    AUTO,
    WMI,
    PDH,
    RPM,
    InternalWMI
}
