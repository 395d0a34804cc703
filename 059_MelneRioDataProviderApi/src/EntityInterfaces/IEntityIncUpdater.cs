/*
 * Incremental updater obtained from IEntityManager.CreateIncremetalUpdater; its update calls
 * return IUpdatedEntity items that pair an entity with its UpdateType.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces
{
    [ComVisible(true)]
    [Guid("779A8AC4-0EC4-44ca-B9F5-2449CE0E157B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEntityIncUpdater
    {
        IMoRef[] InitialUpdate();
        IUpdatedEntity[] GetUpdates();
        IUpdatedEntity[] WaitForUpdates(IntPtr i_CancelWait);
    }
}
