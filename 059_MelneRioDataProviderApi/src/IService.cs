/*
 * Base connection service: Login and Logout bracket its use, and the entity, perf, event and task
 * managers plus About are reached as properties. ISetCredentials sets a user name and password for
 * a given entity reference.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api.EntityInterfaces;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("1227E887-27FB-4FE5-B501-F8B5AE16BEE9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISetCredentials
    {
        void Set(IMoRef moRef, string username, string password);
    }

    [ComVisible(true)]
    [Guid("CB95B33B-7E7C-4a39-99C5-38E397F8EFEE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IService
    {
        /// <summary>
        /// Write-only; IVwConnector.ConnectEvteto also takes this value as a parameter.
        /// </summary>
        int AllowedTimeDiffInSec { set; }
        int ScalabilityMode { get; set; }

        void Login(string i_Host, string i_UserName, string i_Password);
        void Logout();
        /// <summary>
        /// Returns a bool and fills an UnavailableData value: None, Performance or Events.
        /// </summary>
        bool RestoreConnectionIfNecessary(out UnavailableData o_UnavailableData);
        IAboutInfo About { get; }
        HostTypes HostType { set; }
        IEntityManager EntityManager { get; }
        IPerfManager PerfManager { get; }
        IEventManager EventManager { get; }
        ITaskLauncher TaskLauncher { get; }
        string LoadCloneTicket();
        void SetCredentials(string i_Server, string i_User, string i_Pass);
        double TimeDifferenceInSec { get; }
    }
}
