/*
 * Extends IEntityManager with two server calls keyed by name; EnableWithUsn also passes a long usn
 * value.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces
{
    [ComVisible(true)]
    [Guid("AAAB7807-9C4B-4CBA-A950-CCC0E8FAAD85")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEntityManagerBackup :
        IEntityManager
    {
        void DisableServer(string name);
        void EnableWithUsn(string name, long usn);
    }
}
