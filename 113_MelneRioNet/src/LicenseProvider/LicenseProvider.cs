/*
 * COM contracts for license checks and usage statistics, plus the shape of one usage report item.
 * Most calls that reach the network take an INetSecPolicy. GenerateStatistic takes no policy,
 * while SendStatistic takes the same inputs plus a policy and returns a parsed response.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Runtime.InteropServices;
using MelneRio.NetSec;

namespace MelneRio.Net.LicenseProvider
{
    [ComVisible(true)]
    [Guid("95DA79D0-19FC-4FC3-9136-87B45F8FFADB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILicenseProvider
    {
        /// <summary>
        /// Sets the request URL on the implementing object; CheckLicense and SendStatistic take no
        /// url argument of their own.
        /// </summary>
        void SetRequestURL(string i_Url);

        ILicenseProviderResponse SendStatistic(
            string supportId,
            string edition,
            string installationId,
            object[] counters,
            string id,
            INetSecPolicy netSecPolicy,
            string productVersion,
            string licenseType);

        /// <summary>
        /// Has the same inputs as SendStatistic minus the policy and returns a string rather than a
        /// response object.
        /// </summary>
        string GenerateStatistic(
            string supportId,
            string edition,
            string installationId,
            object[] counters,
            string id,
            string productVersion,
            string licenseType);

        ILicenseProviderResponse CheckLicense(
            INetSecPolicy netSecPolicy,
            string currentLicense,
            string installationId,
            string productVersion);

        /// <summary>
        /// Besides the response, the call hands back a signature through the out parameter.
        /// </summary>
        ILicenseProviderResponse GetLicenseInstanceWeight(
            string url,
            out string signature,
            INetSecPolicy netSecPolicy);

        ILicenseProviderResponse Get(
            string url,
            INetSecPolicy netSecPolicy);
    }

    /// <summary>
    /// One row of a usage report; every field is a string, numeric counts included.
    /// </summary>
    [ComVisible(true)]
    [Guid("0156BC2C-C4FF-4BC6-A916-FFBDE2FC8CFC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRequestParamReportDataItem
    {
        string counterType { get; set; }
        string multiplier { get; set; }
        string numberOfObjects { get; set; }
        string numberOfNewObjects { get; set; }
        string numberOfRentalObjects { get; set; }
        string numberOfRemovedObjects { get; set; }
        string consumedInstances { get; set; }
        string newInstances { get; set; }
        string rentalInstances { get; set; }
        string removedInstances { get; set; }
        string reasonForRemoval { get; set; }
    }
}
