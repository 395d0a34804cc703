/*
 * Opens a connection to a virtualization server for COM clients. ConnectEvteto first reads the
 * server's API version over HTTPS, rejects servers older than MinSupportedVersion, then builds a
 * PerfHelper.Service, hands it the cancel handle, logs in and returns it.
 */
using System;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex.PerfHelper;
using MelneRio.Enums;
using MelneRio.Net;
using MelneRio.NetSec;
using SelvoVio;

namespace MelneRio.DataProvider.caldeRex;

/// <summary>
/// Exposed to COM under a fixed class id; ClassInterfaceType.None means clients reach it only
/// through IVwConnector.
/// </summary>
[Guid("AC23A499-B8C6-43AE-BB47-03031BAF0041")]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
public class VwConnector : IVwConnector
{
    /// <summary>
    /// 7.0 normally, 6.0 when the setting that disables the version check is on; read once when the
    /// class is first used.
    /// </summary>
    private static readonly Version MinSupportedVersion = new Version(MonitorServiceSettings.DisableCalderexVersionCheck ? 6 : 7, 0);

    public IService ConnectEvteto(string server, string username, string password, int allowedTimeDiffInSec, bool keepAlive, IntPtr cancelHandle, bool separateConnections, INetSecPolicy netSecPolicy)
    {
        // Blocks the calling thread until the version request finishes.
        Version version = GetApiVersionAsync(server, netSecPolicy).GetAwaiter().GetResult();
        // Example: 7.0.3 passes, since 7.0 has no build part, while 6.7 fails on the major number.
        if (version < MinSupportedVersion)
        {
            throw new HResultException("Cannot add specified ESXi or vCenter Server version." + $" This product only supports ESXi {MinSupportedVersion} or later, and vCenter Server {MinSupportedVersion} or later.", ErrorCode.COMADD_E_VERSION);
        }
        PerfHelper.Service obj = new PerfHelper.Service(allowedTimeDiffInSec, version, keepAlive, separateConnections, netSecPolicy);
        obj.SetCancelWaithandle(cancelHandle);
        obj.Login(server, username, password);
        return obj;
    }

    private static async Task<Version> GetApiVersionAsync(string server, INetSecPolicy netSecPolicy)
    {
        using HttpClientHandler httpClientHandler = new HttpClientHandler();
        netSecPolicy.Configure(httpClientHandler, false);
        using HttpClient client = new HttpClient(httpClientHandler);
        client.BaseAddress = new Uri("https://" + server);
        string xml;
        try
        {
            xml = await client.GetStringAsync("sdk/vimServiceVersions.xml");
        }
        catch (Exception ex)
        {
            // A wrapped failure is replaced by its innermost inner exception, so callers see the
            // root cause; one with no inner exception is rethrown unchanged.
            if (ex.InnerException == null)
            {
                throw;
            }
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            throw ex;
        }
        try
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            // Takes the version element beside the name whose text is urn:vim25; a missing node or
            // unparsable text throws and is wrapped below with the product-version error code.
            return Version.Parse(xmlDocument.SelectSingleNode("/namespaces/namespace/name[text()='urn:vim25']/../version").InnerText);
        }
        catch (Exception innerException)
        {
            throw new HResultException("Failed to determine version of the specified vCenter Server or standalone ESXi host", ErrorCode.COMADD_E_PRODUCTVERSION, innerException);
        }
    }
}
