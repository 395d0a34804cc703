/*
 * COM read-only views of a license service reply and its nested status and data.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Net.LicenseProvider
{
    [ComVisible(true)]
    [Guid("2819DFBA-AE23-475A-B5B5-7C4F904CABA7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILicenseProviderResponse
    {
        /// <summary>
        /// The status and data are nested under Result, apart from the id, body and raw response
        /// strings.
        /// </summary>
        ILicenseProviderResponseResult Result { get; }
        string id { get; }
        string body { get; }
        string response { get; }
    }

    [ComVisible(true)]
    [Guid("71404759-F07D-4DED-9911-173229C1A2FA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILicenseProviderResponseResult
    {
        string status { get; }
        string data { get; }
    }
}
