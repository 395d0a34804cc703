/*
 * Immutable holder for inventory service info, a cookie container and two service GUID strings.
 * The container is held by reference, so cookies added to it elsewhere show up here.
 */
using System.Net;
using VISoap.TagsRetriever;

namespace VISoap.DataProvider.Models;

public class InvServiceStateInfo(
    CInventoryServiceInfo serviceInfo,
    CookieContainer cookieContainer,
    string vimServiceGuid,
    string invServiceGuid)
{
    public CInventoryServiceInfo ServiceInfo { get; } = serviceInfo;
    public CookieContainer CookieContainer { get; } = cookieContainer;
    public string VimServiceGuid { get; } = vimServiceGuid;
    public string InvServiceGuid { get; } = invServiceGuid;
}
