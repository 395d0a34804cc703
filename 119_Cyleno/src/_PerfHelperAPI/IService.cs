/*
 * Session entry point with Login and Logout, accessors for host info and for the entity,
 * performance and event managers, and a write-only allowed time difference in seconds.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("CB95B33B-7E7C-4a39-99C5-38E397F8EFEE")]
    public interface IService
    {
        void Login(
            string i_Host,
            string i_UserName,
            string i_Password);
        int AllowedTimeDiffInSec { set; }
        void Logout();
        bool RestoreConnectionIfNecessary();
        IAboutInfo About { get; }
        IEntityManager EntityManager { get; }
        IPerfManager PerfManager { get; }
        IEventManager EventManager { get; }
    }
}
