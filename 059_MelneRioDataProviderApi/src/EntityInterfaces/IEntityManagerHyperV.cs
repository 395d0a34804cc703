using System;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;

namespace MelneRio.DataProvider.Api.EntityInterfaces
{
    /// <summary>
    /// Unlike the EvteTo manager, it has no IVmManageable, so VM delete and rename are not
    /// available for Hyper-V.
    /// </summary>
    [ComVisible(true)]
    [Guid("CD9E6251-007E-4614-BBA5-E84CF514A71C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEntityManagerHyperV :
        IEntityManager,
        IPowerManageable,
        ISnapshotManageable
    {
        int PropUpdateInterval { set; }
        int CachedEntitiesLifetime { set; }
        int VhdMinUpdateInterval { set; }
        bool IsUpdateVhdPeriodically { set; }
        bool IsCheckShareHa { set; }
        bool IsUpdateUnreachableHosts { set; }
        bool IsRememberUnreachableHosts { set; }
        /// <summary>
        /// A raw native handle owned by the caller and used to stop collection.
        /// </summary>
        IntPtr StopCollectHandle { set; }
        bool HasRemoteConnection(string i_Moref);
        bool UseRawHostNamesFromCluster { set; }
        /// <summary>
        /// Sets the entities to leave out of collection.
        /// </summary>
        void SetExcludes(IMoRef[] i_Excludes);
    }
}
