/*
 * COM contracts for token-based reporting calls and their results, each call taking its own
 * security policy.
 */
using System.Runtime.InteropServices;
using MelneRio.NetSec;

namespace MelneRio.Net.Reporter
{
    [ComVisible(true)]
    [Guid("0387F997-F7A0-4142-AA5A-2F93BC359656")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReporterApi
    {
        /// <summary>
        /// Takes a refresh token and returns a result; Post and Get instead take an access token.
        /// </summary>
        IReporterResponseResult GetAccessToken(string i_RefreshToken, string i_Url, INetSecPolicy netSecPolicy);
        IReporterResponseResult Post(string i_AccessToken, string i_Url, INetSecPolicy netSecPolicy);
        IReporterResponseResult Get(string i_AccessToken, string i_Url, INetSecPolicy netSecPolicy);
    }

    [ComVisible(true)]
    [Guid("A20FB41E-0193-4293-92D8-107081F975B7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReporterResponseResult
    {
        /// <summary>
        /// The status is an int here, unlike the string status in the license reply types, and all
        /// three members are settable.
        /// </summary>
        int status { get; set; }
        string message { get; set; }
        string data { get; set; }
    }
}
