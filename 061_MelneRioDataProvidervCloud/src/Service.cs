/*
 * COM-visible vCloud Director implementation of the service interface. Login opens a Connection,
 * checks the server version, and builds the about info, task cache, entity manager and event
 * manager that depend on it. Logout disposes the connection and clears it, which allows Login
 * again. Several interface members are not implemented here and either throw NotSupportedException
 * or return fixed values such as null or 0.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.Enums;
using MelneRio.Net;
using MelneRio.NetSec;
using MelneRio.EvteTo.vCloud.Api;

namespace MelneRio.DataProvider.vCloud
{
    [ComVisible(true)]
    [Guid("D8572949-BD24-4467-8DDF-B71AFB8DD51A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Service : IVcdService
    {
        public int AllowedTimeDiffInSec { get; set; }

        public bool UseIntVcApi { get; set; }

        public ScalabilityMode ScalabilityMode { get; set; }

        int IService.ScalabilityMode
        {
            get => (Int32)ScalabilityMode;
            set => ScalabilityMode = (ScalabilityMode)value;
        }

        public INetSecPolicy NetSecPolicy { get; set; } = new NetSecPolicy();

        /// <summary>
        /// These defaults are handed to EntityManager during Login, so changing them after Login
        /// does not reach the existing manager.
        /// </summary>
        public Service()
        {
            AllowedTimeDiffInSec = 600;
            UseIntVcApi = true;
        }

        public void Login(string i_Host, string i_UserName, string i_Password)
        {
            // A second Login while connected is refused instead of replacing the connection.
            if (Connection != null)
                throw new HResultException("Already connected", ErrorCode.HResultAttached);

            try
            {
                Connection = new Connection();
                Connection.Login(i_Host, i_UserName, i_Password, true, NetSecPolicy);
                Version version = Connection.EnsureSupportedVersion();
                About = new VcdAboutInfo(i_Host, version?.ToString() ?? string.Empty);
                // TaskCache is set before EntityManager is built; the entity classes read
                // Service.TaskCache whenever they refresh their task status.
                TaskCache = new TaskCache(this);
                m_EntityManager = new EntityManager(this, AllowedTimeDiffInSec, UseIntVcApi, i_UserName, i_Password);
                m_EventManager = new EventManager(Connection, m_EntityManager);
            }
            catch (Exception e)
            {
                Log.Instance.Error(e);
                // The half-built connection is disposed and cleared so a later Login can try
                // again.
                Connection?.Dispose();
                Connection = null;

                // Walks to the innermost exception so the checks below see the root socket, web or
                // API error.
                while (e.InnerException != null)
                    e = e.InnerException;

                // Refused connections, failed name lookups and failed connects become
                // ServerNotConnected, and a 401 becomes ConnectionFailed; anything else rethrows
                // the innermost exception itself.
                if (e is SocketException socketException && (socketException.SocketErrorCode == SocketError.ConnectionRefused))
                    throw new HResultException("Specified server is not available. Please verify server name and try again", ErrorCode.ServerNotConnected);

                if (e is WebException exception && (exception.Status == WebExceptionStatus.NameResolutionFailure || exception.Status == WebExceptionStatus.ConnectFailure))
                    throw new HResultException("Specified server is not available. Please verify server name and try again", ErrorCode.ServerNotConnected);

                if (e is ApiException apiException && apiException.StatusCode == HttpStatusCode.Unauthorized)
                    throw new HResultException("Access denied. Please verify credentials and try again", ErrorCode.ConnectionFailed);

                throw e;
            }
        }

        public void Logout()
        {
            if (Connection == null)
                return;

            try
            {
                // The finally clears Connection even if Dispose throws, so Login can be called
                // again afterwards.
                Connection.Dispose();
            }
            finally
            {
                Connection = null;
            }
        }

        /// <summary>
        /// Every call reports that nothing was restored and that no data is unavailable.
        /// </summary>
        public bool RestoreConnectionIfNecessary(out UnavailableData o_UnavailableData)
        {
            o_UnavailableData = 0;
            return false;
        }

        public IAboutInfo About { get; private set; }

        public HostTypes HostType { set => throw new NotSupportedException(); }

        private EntityManager m_EntityManager;

        public IEntityManager EntityManager => m_EntityManager;

        public IPerfManager PerfManager => null;

        public TaskCache TaskCache { get; private set; }

        private EventManager m_EventManager;

        public IEventManager EventManager => m_EventManager;

        public ITaskLauncher TaskLauncher => throw new NotSupportedException();

        public string LoadCloneTicket()
        {
            throw new NotSupportedException();
        }

        public void SetCredentials(string i_Server, string i_User, string i_Pass)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fixed at 0; no clock offset to the server is measured here.
        /// </summary>
        public double TimeDifferenceInSec => 0;

        internal Connection Connection { get; private set; }

        /// <summary>
        /// Built at Login from the host name passed in and the server version string, which is
        /// empty when no version was returned.
        /// </summary>
        private class VcdAboutInfo : IVcdAboutInfo
        {
            public HostTypes HostType => HostTypes.vCloudDirector;

            public string FullName { get; }

            public string Version { get; }

            public VcdAboutInfo(string i_FullName, string i_Version)
            {
                FullName = i_FullName;
                Version = i_Version;
            }
        }
    }
}
