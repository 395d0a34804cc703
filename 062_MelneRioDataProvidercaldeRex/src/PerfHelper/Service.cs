/*
 * Wraps one ServiceImpl session behind the IEvtetoService interface and guards its lifetime. Login
 * creates the session, and Logout or the finalizer disposes it; a second Login without a Logout in
 * between throws. Nearly every other member calls ensureServiceCreated first, which throws "Not
 * connected" before login, and then forwards to the session or one of its managers. The
 * constructor settings and the cancel handle from SetCancelWaithandle are fixed into the session
 * at Login, so SetCancelWaithandle must come first.
 */
using System;
using CylenoNet.EndpointInterceptor;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.NetSec;
using MelneRio.DataProvider.caldeRex.VimSoap;
using MelneRio.Net;
using MelneRio.Enums;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class Service : IEvtetoService
    {
        /// <summary>
        /// Volatile so reads on any thread see the latest session reference, including the null
        /// written by logout.
        /// </summary>
        private volatile ServiceImpl m_Service;
        private readonly Version m_ApiVersion;
        private readonly bool m_KeepAlive;
        private NativeCancellationTokenAdapter m_NativeCancel;
        private readonly bool m_SeparateConnections;
        private readonly INetSecPolicy m_NetSecPolicy;

        /// <summary>
        /// 600 is only the initial value; the constructor always overwrites it with its argument.
        /// </summary>
        public int AllowedTimeDiffInSec { get; set; } = 600;
        public ScalabilityMode ScalabilityMode { get; set; }

        /// <summary>
        /// The explicit interface form passes the enum as its underlying integer; e.g. setting 2
        /// stores (ScalabilityMode)2, with no check that the value is a defined member.
        /// </summary>
        int IService.ScalabilityMode
        {
            get => (int)ScalabilityMode;
            set => ScalabilityMode = (ScalabilityMode)value;
        }

        public HostTypes HostType
        {
            // Write-only and unsupported: any assignment throws NotSupportedException.
            set { throw new NotSupportedException(); }
        }

        public Service(int i_AllowedTimeDiffInSec, Version i_ApiVersion, bool i_KeepAlive, bool i_SeparateConnections, INetSecPolicy i_NetSecPolicy)
        {
            // Initialises the WCF async and unhandled exception handlers before any field is set.
            WcfAsyncExceptionHandler.Init();
            UnhandledExHandler.Init(Log.Instance);

            this.AllowedTimeDiffInSec = i_AllowedTimeDiffInSec;
            m_ApiVersion = i_ApiVersion;
            m_KeepAlive = i_KeepAlive;
            m_SeparateConnections = i_SeparateConnections;
            m_NetSecPolicy = i_NetSecPolicy;
        }

        public void Login(string i_Host, string i_UserName, string i_Password)
        {
            if (m_Service != null)
            {
                throw new InvalidOperationException("Service already logged in");
            }

            // Reads m_NativeCancel.Token, so SetCancelWaithandle must already have been called;
            // AllowedTimeDiffInSec is taken at its current value, and the remaining arguments come
            // from the constructor.
            m_Service = new ServiceImpl(i_Host, i_UserName, i_Password,
                AllowedTimeDiffInSec, m_ApiVersion, m_KeepAlive,
                m_NativeCancel.Token, m_SeparateConnections, m_NetSecPolicy);
        }

        private void logoutImpl()
        {
            if (m_Service == null)
            {
                return;
            }
            // Disposes and then clears the field, so a later call from Logout or the finalizer
            // returns early instead of disposing twice.
            m_Service.Dispose();
            m_Service = null;
        }

        public void Logout()
        {
            logoutImpl();
        }

        /// <summary>
        /// Finalizer path: an instance that was never logged out still disposes its session when
        /// collected.
        /// </summary>
        ~Service()
        {
            logoutImpl();
        }

        private void ensureServiceCreated()
        {
            if (m_Service == null)
            {
                throw new InvalidOperationException("Not connected");
            }
        }

        public IAboutInfo About
        {
            get
            {
                ensureServiceCreated();
                return m_Service.About;
            }
        }

        public string LoadCloneTicket()
        {
            ensureServiceCreated();
            return m_Service.LoadCloneTicket();
        }

        public IEntityManager EntityManager
        {
            get
            {
                ensureServiceCreated();
                return m_Service.EntityManager;
            }
        }

        public IPerfManager PerfManager
        {
            get
            {
                ensureServiceCreated();
                return m_Service.PerfMonitor;
            }
        }

        public bool RestoreConnectionIfNecessary(out UnavailableData o_UnavailData)
        {
            // The out value is always None; only the flag returned by RestoreIfNecessary carries
            // information.
            o_UnavailData = UnavailableData.None;
            ensureServiceCreated();
            return m_Service.GetGeneralConnection().RestoreIfNecessary();
        }

        public void EnsureConnected()
        {
            ensureServiceCreated();

            Connection connection = m_Service.GetGeneralConnection();
            // A CurrentTime round trip serves as a liveness probe; the returned time is discarded,
            // and any failure surfaces as the call's exception.
            connection.SoapService.CurrentTime(connection.VimServiceInstance);
        }

        public void CheckAndRestorePerfConnection()
        {
            ensureServiceCreated();
            m_Service.CheckAndRestorePerfConnection();
        }

        public void CheckAndRestoreEventConnection()
        {
            ensureServiceCreated();
            m_Service.CheckAndRestoreEventConnection();
        }

        public void ResetEventConnection()
        {
            ensureServiceCreated();
            m_Service.ResetEventConnection();
        }

        /// <summary>
        /// Credentials for the WMI connections to the named server (the guests whose disks are read over WMI).
        /// </summary>
        public void SetCredentials(string i_Server, string i_User, string i_Pass)
        {
            ensureServiceCreated();
            m_Service.WmiConnections.SetCredentials(i_Server, new System.Net.NetworkCredential(i_User, i_Pass));
        }

        public void SetCancelWaithandle(IntPtr i_Handle)
        {
            // Only allowed before Login, because the token has already been passed to ServiceImpl
            // after that.
            if (m_Service != null)
            {
                throw new Exception("Cannot be changed after Login");
            }
            m_NativeCancel = new NativeCancellationTokenAdapter(i_Handle);
        }

        public void TestSecondarySslCerts()
        {
            ensureServiceCreated();

            m_Service.TestSecondarySslCerts();
        }

        public void TestSsoLogin()
        {
            ensureServiceCreated();

            m_Service.TestSsoLogin();
        }

        public IEventManager EventManager
        {
            get 
            {
                ensureServiceCreated();
                return m_Service.EventWithTaskManager;
            }
        }

        public IAlarmManager AlarmManager
        {
            get
            {
                ensureServiceCreated();
                return m_Service.AlarmManager;
            }
        }

        public ITaskLauncher TaskLauncher
        {
            get
            {
                ensureServiceCreated();
                return m_Service.TaskLauncher;
            }
        }

        public double TimeDifferenceInSec
        {
            get
            {
                ensureServiceCreated();
                return m_Service.TimeDifferenceInSec;
            }
        }
    }
}
