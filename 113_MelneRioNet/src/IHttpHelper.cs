/*
 * COM contract that loads text from a URL, applying the given network security policy.
 */
using System;
using System.Net.Http;
using System.Runtime.InteropServices;
using MelneRio.NetSec;

namespace MelneRio.Net
{
    [ComVisible(true)]
    [Guid("4BC357FF-26B3-402e-BFE0-252DDA535DD3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHttpHelper
    {
        /// <summary>
        /// The policy travels with each call, so a different one can be passed per request.
        /// </summary>
        string LoadText(string url, INetSecPolicy netSecPolicy);
    }
}
