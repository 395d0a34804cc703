/*
 * Keeps one current connection session per task, created on first demand and shared by the
 * collections that use this manager. GetOrCreateSession uses double-checked locking on a volatile
 * field so concurrent callers get the same Session, and LogoutNoThrow atomically detaches it
 * before logging out, so the next request builds a fresh one. A Session holds the connected
 * service and a per-collection map of last run times. Because that map lives in the Session, a
 * logout also forgets every last run, and each collection's next cycle counts as initial.
 */
using System.Collections.Concurrent;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex;
using MelneRio.NetSec;
using SelvoVio;

namespace Collector.EvteTo.Impl
{
    public class ConnectionManager
    {
        private volatile Session? m_Session = null;
        
        public ITaskImpl Task { get; private set; }
        public Session? CurrentSession { get => m_Session; }
        private object m_ConnectLock = new object();

        public ConnectionManager(ITaskImpl i_Task)
        {
            this.Task = i_Task;
        }

        public void LogoutNoThrow()
        {
            try
            {
                // The atomic exchange lets only one caller log out a given session; errors are
                // logged and not rethrown.
                var session = Interlocked.Exchange(ref m_Session, null);
                if (session != null) session.Exec(x => x.Logout());
            }
            catch (Exception e)
            {
                Log.Instance.Error(e);
            }
        }

        public Session GetOrCreateSession()
        {
            var session = m_Session;
            if (session is null)
            {
                // The second read under the lock keeps two threads that both saw null from
                // creating two sessions.
                lock (m_ConnectLock)
                {
                    session = m_Session;
                    if (session is null)
                    {
                        session = new Session(Task.HostImpl, Task.UserImpl, Task.NetSecPolicy);
                        m_Session = session;
                    }
                }
            }
            return session;
        }

        public class Session
        {
            public Session(Host i_Host, User i_User, MelneRio.NetSec.INetSecPolicy i_NetSecPolicy)
            {
                m_Host = i_Host;
                // Connecting happens in the constructor, so a failed connect throws out of
                // GetOrCreateSession and no session is stored.
                m_ApiService = new VwConnector().ConnectEvteto(i_Host.Name, i_User.Name, i_User.Password, MonitorServiceSettings.MaxTimeDiff.Count, MonitorServiceSettings.CollectorCalderexSoapKeepAlive, IntPtr.Zero, true, i_NetSecPolicy);
            }

            private readonly Host m_Host;
            private readonly IService m_ApiService;

            private readonly ConcurrentDictionary<Guid, DateTime> m_CollectionsLastRun = new();

            public HostTypes GetServerType() => m_ApiService.About.HostType;
            public IAboutInfo GetAbout() => m_ApiService.About;
            public void SetLastRunToNow(Guid i_Id) => SetLastRun(i_Id, DateTime.UtcNow);

            public DateTime GetLastRun(Guid i_id)
            {
                if (m_CollectionsLastRun.TryGetValue(i_id, out var time)) return time;
                return DateTime.MinValue;
            }

            public void SetLastRun(Guid i_Id, DateTime i_Value)
            {
                // Overwrites any previous value for the Id with the new time.
                m_CollectionsLastRun.AddOrUpdate(i_Id, i_Value, (xId, xCurrentVal) => i_Value);
            }

            public void Exec(Action<IService> i_Func)
            {
                ensureApiServiceLoggedIn();
                i_Func(m_ApiService);
            }

            public TResult Exec<TResult>(Func<IService, TResult> i_Func)
            {
                ensureApiServiceLoggedIn();
                return i_Func(m_ApiService);
            }

            /// <summary>
            /// Reads TimeDifferenceInSec as a liveness probe; an InvalidOperationException is
            /// rethrown as "Session was closed", and other exceptions pass through unchanged.
            /// </summary>
            private void ensureApiServiceLoggedIn()
            {
                try { _ = this.m_ApiService.TimeDifferenceInSec; }
                catch (InvalidOperationException) { throw new InvalidOperationException("Session was closed"); }
            }
        }
    }
}
