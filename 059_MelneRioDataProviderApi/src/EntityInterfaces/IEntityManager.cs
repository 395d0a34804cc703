/*
 * Entity loading contract: LoadEntities returns entity references and takes a native cancel event
 * handle, and CreateIncremetalUpdater yields an updater whose results use the UpdateType and
 * IUpdatedEntity types defined here.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;

namespace MelneRio.DataProvider.Api.EntityInterfaces
{
    [ComVisible(true)]
    [Guid("7CB2FB44-E05D-4EAC-B203-A9938CB16656")]
    public enum UpdateType
    {
        /// <summary>
        /// Remove is pinned to 0, and Create, Modify and Unchanged follow as 1, 2 and 3.
        /// </summary>
        Remove = 0,
        Create,
        Modify,
        Unchanged,
    }

    [ComVisible(true)]
    [Guid("287E91BC-D703-4364-B7A6-6E6FA2B67EA2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUpdatedEntity
    {
        UpdateType UpdateType { get; set; }
        IMoRef Entity { get; }
    }

    [ComVisible(true)]
    [Guid("114D60A2-294B-4255-9B69-CA3A687CB12C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEntityManager
    {
        IMoRef[] LoadEntities(IntPtr i_CancelEventHandle);
        IVmMksTicket LoadVmMksTicket(IMoRef i_Moref);
        IEntityIncUpdater CreateIncremetalUpdater();
        int LoadTimeoutSec { set; }
    }
}
