/*
 * Dataset caching options as plain values, not flags; None is 0.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.DataSetInfo
{
    public enum DataSetOptions
    {
        None = 0,
        CachingDataSet = 1,
        CachingServiceOnly = 2
    }
}
