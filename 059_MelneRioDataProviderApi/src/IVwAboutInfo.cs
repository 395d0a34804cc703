/*
 * Read-only version data: Version is a string, while ApiVersionMajor, ApiVersionMinor and Build
 * are separate ints, so numeric comparisons need not parse the string.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
    /// <summary>
    /// Adds EvteTo product and API version details to IAboutInfo.
    /// </summary>
    [ComVisible(true)]
    [Guid("FAB04740-98D6-4AE5-9604-564B1271311D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVwAboutInfo :
        IAboutInfo
    {
        string ProductLineId { get; }
        string Version { get; }
        int ApiVersionMajor { get; }
        int ApiVersionMinor { get; }
        int Build { get; }
        /// <summary>
        /// InstanceId also appears as a string on IVcloudVcInfo.
        /// </summary>
        string InstanceId { get; }
        string OsType { get; }
        string SsoDomainName { get; }
    }
}
