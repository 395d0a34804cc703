/*
 * Fetches Hyper-V share, host, physical-disk, CSV and VM properties for a server or share path
 * through the base class's GetProps. Each call passes that entity type's RetrieveProps delegate
 * with a context, and any exception becomes a null result.
 */
using MelneRio.DataLoader;
using MelneRio.DataLoader.WMI;
using MelneRio.DataProvider.HyperV.Entities;
using SelvoVio;
using MelneRio.SL;
using static MelneRio.DataLoader.PropertyRetrieverBase;

namespace MelneRio.DataProvider.HyperV.Inventory;

internal class PropertyRetriever : PropertyRetrieverBase
{
    private const bool NoWait = true;

    public PropertyRetriever(DataLoader.DataLoader dataLoader, ConnectionHolder connections)
        : base(dataLoader, connections)
    {
    }

    public HvShare.ShareProp GetShareProperties(HvShare share, WmiCache wmiCache, string sharePath, bool checkHa)
    {
        try
        {
            return GetProps(sharePath, HvShare.RetrieveProps, new HvShare.RetrievePropsCtx(share, wmiCache, checkHa), true);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// A null noWait means true, which is also what shares, VMs and CSV disks use by default; only
    /// physical disks pass false.
    /// </summary>
    public HvHost.HostProp GetHostProperties(string server, WmiCache wmiCache, bool? noWait = null)
    {
        try
        {
            return GetProps(server, HvHost.RetrieveProps, new HvHost.RetrievePropsCtx(wmiCache), noWait ?? true);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// The share and host calls wrap their inputs in a RetrievePropsCtx, while the disk, CSV and VM
    /// calls pass the WMI cache itself as the context.
    /// </summary>
    public List<HvPhysicalDisk.PhysicalDiskProp> GetPhysicalDiskProperties(string server, WmiCache i_WmiCache)
    {
        try
        {
            return GetProps(server, HvPhysicalDisk.RetrieveProps, i_WmiCache, false);
        }
        catch
        {
            return null;
        }
    }

    public List<HvCsvDisk.CsvProp> GetCsvProperties(string server, WmiCache wmiCache, bool? noWait = null)
    {
        try
        {
            return GetProps(server, HvCsvDisk.RetrieveProps, wmiCache, noWait ?? true);
        }
        catch
        {
            return null;
        }
    }

    public List<HvVirtualMachine.VmProp> GetVmProperties(string server, WmiCache i_WmiCache)
    {
        try
        {
            return GetProps(server, HvVirtualMachine.RetrieveProps, i_WmiCache, true);
        }
        catch
        {
            return null;
        }
    }
}
