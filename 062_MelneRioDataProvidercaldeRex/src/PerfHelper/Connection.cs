/*
 * Opens a caldeRex SOAP session in the constructor and keeps the connection parameters so the
 * session can be rebuilt. connectImpl builds the /sdk URL, reads the service content, logs in by
 * password or SSPI, and records the session key, API type and version. The guarded properties then
 * hand the client and service content to callers such as AlarmManager. RestoreIfNecessary probes
 * the session and reconnects on any error. TryClientConnect opens a separate client for other
 * credentials, and the two Test methods check the SSO endpoints' certificates and token login.
 */
using System;
using System.Linq;
using System.Security.Authentication;
using System.Threading;
using System.Xml;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex.Soap;
using MelneRio.Net;
using MelneRio.NetSec;
using SelvoVio;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    /// <summary>
    /// Owns a caldeRex SOAP session. Members that need the session throw once it is disposed or a
    /// connect has failed.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Null means there is no live session; SoapService, IsVirtualCenter and ApiVersion all
        /// test this field.
        /// </summary>
        private Vim25Client m_SoapService;
        private Evteto.Calderex.Vim.ManagedObjectReference m_VimServiceInstance;
        private Evteto.Calderex.Vim.ServiceContent m_ServiceInstanceContent;
        private bool m_IsVirtualCenter;
        private string m_ApiVersion;

        /// <summary>
        /// Key of the current session, read after login; if the currentSession property does not
        /// come back, it keeps its previous value.
        /// </summary>
        public string VimSessionId { get; private set; }

        public INetSecPolicy NetSecPolicy { get; }

        /// <summary>
        /// Message of the last failure in TryClientConnect; a later success does not clear it.
        /// </summary>
        internal string LastConnectionError { get; private set; }

        /// <summary>
        /// Connection parameters kept for RestoreIfNecessary and TestSsoLogin; in TestSsoLogin an
        /// empty uid selects SSPI token issue.
        /// </summary>
        protected string m_OriginalHost;
        protected int m_OriginalPort;
        protected bool m_OriginalUseSsl;
        protected string m_OriginalUid;
        protected string m_OriginalPwd;
        protected bool m_OriginalKeepAlive;

        public Vim25Client SoapService
        {
            get
            {
                if (m_SoapService == null)
                {
                    throw new InvalidOperationException("The object is disconnected");
                }

                return m_SoapService;
            }
        }

        public Evteto.Calderex.Vim.ManagedObjectReference VimServiceInstance
        {
            get
            {
                if (m_VimServiceInstance == null)
                {
                    throw new InvalidOperationException("The object is disconnected");
                }

                return m_VimServiceInstance;
            }
        }

        public Evteto.Calderex.Vim.ServiceContent VimSic
        {
            get
            {
                if (m_ServiceInstanceContent == null)
                {
                    throw new InvalidOperationException("The object is disconnected");
                }

                return m_ServiceInstanceContent;
            }
        }

        public bool IsVirtualCenter
        {
            get
            {
                if (m_SoapService == null)
                {
                    throw new InvalidOperationException("The object is disconnected");
                }

                return m_IsVirtualCenter;
            }
        }

        public string ApiVersion
        {
            get
            {
                if (m_SoapService == null)
                {
                    throw new InvalidOperationException("The object is disconnected");
                }

                return m_ApiVersion;
            }
        }

        /// <summary>
        /// Passed to each Vim25Client created by connectImpl and TryClientConnect and to token
        /// issue in TryClientConnect; TestSsoLogin uses CancellationToken.None instead.
        /// </summary>
        readonly CancellationToken m_Cancel = CancellationToken.None;

        public Connection(string host, int port, bool useSsl, string uid, string pwd, bool keepAlive, CancellationToken cancel, INetSecPolicy i_NetSecPolicy)
        {
            m_Cancel = cancel;
            NetSecPolicy = i_NetSecPolicy;

            // Connecting comes first, so if it throws, the exception leaves the constructor and
            // the original parameters are never stored.
            connectImpl(host, port, useSsl, uid, pwd, keepAlive);

            m_OriginalHost = host;
            m_OriginalPort = port;
            m_OriginalUseSsl = useSsl;
            m_OriginalUid = uid;
            m_OriginalPwd = pwd;
            m_OriginalKeepAlive = keepAlive;
        }

        /// <summary>
        /// The finalizer logs out and disposes the client when neither Dispose nor Close was
        /// called.
        /// </summary>
        ~Connection()
        {
            disposeImpl();
        }

        /// <summary>
        /// Logout errors are swallowed so the client is still disposed, and clearing the field
        /// makes repeated calls do nothing.
        /// </summary>
        private void disposeImpl()
        {
            if (m_SoapService != null)
            {
                try
                {
                    m_SoapService.Logout(m_ServiceInstanceContent.sessionManager);
                }
                catch
                {
                }

                m_SoapService.Dispose();
                m_SoapService = null;
            }
        }

        public void Close()
        {
            disposeImpl();
        }

        public void Dispose()
        {
            disposeImpl();
            // After explicit disposal the finalizer would have nothing left to do, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        protected void connectImpl(string host, int port, bool useSsl, string username, string pwd, bool keepAlive)
        {
            m_VimServiceInstance = new Evteto.Calderex.Vim.ManagedObjectReference
            {
                type = "ServiceInstance",
                Value = "ServiceInstance"
            };
            // Port 0 means 443 whether or not SSL is on; for example, useSsl false with port 0
            // gives an http URL on port 443 with path /sdk.
            if (port == 0)
                port = 443;
            string baseUrl = "http";
            if (useSsl)
                baseUrl += "s";
            baseUrl += "://" + Util.FormatIpEndpoint(host, port) + "/sdk";
            var vimSoapTimeout = MonitorServiceSettings.CollectorCalderexSoapTimeoutMsec;
            try
            {
                m_SoapService = new Vim25Client(new Uri(baseUrl), keepAlive, (TimeSpan)vimSoapTimeout, NetSecPolicy, m_Cancel);
                m_ServiceInstanceContent = m_SoapService.RetrieveServiceContent(m_VimServiceInstance);
                // An empty password selects SSPI login with the current identity, and the username
                // is ignored.
                if (string.IsNullOrEmpty(pwd))
                    m_SoapService.LoginBySspi(m_ServiceInstanceContent.sessionManager, (string)null);
                else
                    m_SoapService.Login(m_ServiceInstanceContent.sessionManager, username, pwd, null);

                // Reads SessionManager.currentSession to obtain the key stored in VimSessionId.
                var sessionReq = new Evteto.Calderex.Vim.PropertyFilterSpec()
                {
                    objectSet = new[] { new Evteto.Calderex.Vim.ObjectSpec()
                        { obj = m_ServiceInstanceContent.sessionManager } },

                    propSet = new[] {
                                        new Evteto.Calderex.Vim.PropertySpec()
                                        {
                                            all=false,
                                            type = "SessionManager",
                                            pathSet = new[] {"currentSession"}
                                        }
                                    }
                };

                var sessionProp = m_SoapService.RetrieveProperties(m_ServiceInstanceContent.propertyCollector, new[] { sessionReq });
                if (sessionProp?.FirstOrDefault() != null)
                {
                    if (sessionProp[0].propSet?.Length > 0)
                    {
                        if (sessionProp[0].propSet[0].val is Evteto.Calderex.Vim.UserSession sess)
                        {
                            VimSessionId = sess.key;
                        }
                    }
                }

                // Only the exact apiType "VirtualCenter" sets IsVirtualCenter; any other value
                // gives false.
                m_IsVirtualCenter = m_ServiceInstanceContent.about.apiType == "VirtualCenter";
                m_ApiVersion = m_ServiceInstanceContent.about.apiVersion;
            }
            catch
            {
                //need to set to null before disposing
                m_ServiceInstanceContent = null;
                // Clearing both fields makes the guarded properties throw after a failed connect,
                // and the exception is then passed on.
                if (m_SoapService != null)
                {
                    m_SoapService.Dispose();
                    m_SoapService = null;
                }
                throw;
            }
        }

        /// <summary>
        /// Probes the session with CurrentTime and returns false if it answers. Any error,
        /// including a null client after Close, triggers a full connectImpl with the stored
        /// parameters and returns true. If that reconnect fails, its exception reaches the caller.
        /// </summary>
        public bool RestoreIfNecessary()
        {
            try
            {
                var currTime = m_SoapService.CurrentTime(m_VimServiceInstance);
                return false;
            }
            catch
            {
                connectImpl(m_OriginalHost, m_OriginalPort, m_OriginalUseSsl, m_OriginalUid, m_OriginalPwd, m_OriginalKeepAlive);
                return true;
            }
        }

        /// <summary>
        /// Opens a second client on the same URL for the given credentials and returns it logged
        /// in, or returns null on failure; the caller owns the returned client.
        /// </summary>
        internal Vim25Client TryClientConnect(string username, string password)
        {
            Vim25Client soapClient = null;

            try
            {
                var soapKeepAlive = MonitorServiceSettings.CollectorCalderexSoapKeepAlive;
                soapClient = new Vim25Client(m_SoapService.Url, soapKeepAlive, (TimeSpan)MonitorServiceSettings.CollectorCalderexSoapTimeoutMsec, NetSecPolicy, m_Cancel);

                // Token login through the SSO service is tried first; any exception in that block
                // falls back to plain username and password login.
                try
                {
                    var ssoUrl = m_SoapService.GetSsoUrl();
                    var tokenLifetime = MonitorServiceSettings.CollectorCalderexSsoTokenLifeTime;
                    var ssoSoapTimeout = MonitorServiceSettings.CollectorCalderexSsoSoapTimeoutMsec;
                    using (var ssoSoapClient = new SsoClient(ssoUrl, soapKeepAlive, (TimeSpan)ssoSoapTimeout, NetSecPolicy))
                    {
                        var securityToken = ssoSoapClient.IssueAsync(username, password, (TimeSpan)tokenLifetime, m_Cancel).GetAwaiter().GetResult();
                        soapClient.LoginByToken(m_ServiceInstanceContent.sessionManager, securityToken, null);
                    }
                }
                catch
                {
                    soapClient.Login(m_ServiceInstanceContent.sessionManager, username, password, null);
                }
            }
            catch(Exception ex)
            {
                LastConnectionError = ex.Message;
                soapClient?.Dispose();
                soapClient = null;
            }

            return soapClient;
        }

        public void TestSecondarySslCerts()
        {
            Exception rethrown = null;
            var httpHelper = new HttpHelper();
            var ssoProps = new string[] { "config.vpxd.sso.sts.uri", "config.vpxd.sso.admin.uri" };

            foreach (var uriProp in ssoProps)
            {
                try
                {
                    var uriString = SoapService.QueryOptions(VimSic.setting, uriProp)[0].value as string;
                    if (uriString != null)
                    {
                        var ssoUri = new Uri(uriString);
                        var ssoCheckUri = new UriBuilder("https", ssoUri.Host, ssoUri.Port).Uri.ToString();
                        httpHelper.LoadText(ssoCheckUri, NetSecPolicy);
                    }
                }
                catch(Exception ex)
                {
                    if (ex is AuthenticationException)
                    {
                        rethrown = ex;
                    }
                }
            }

            if (rethrown != null)
            {
                throw rethrown;
            }
        }

        /// <summary>
        /// Issues an SSO token with the stored credentials, by SSPI when the uid is empty, and logs
        /// a fresh client in with it. Any failure propagates, and the client is disposed right
        /// after a successful login.
        /// </summary>
        public void TestSsoLogin()
        {
            var ssoUrl = SoapService.GetSsoUrl();

            var soapKeepAlive = MonitorServiceSettings.CollectorCalderexSoapKeepAlive;
            var tokenLifetime = MonitorServiceSettings.CollectorCalderexSsoTokenLifeTime;
            using (var ssoSoapClient = new SsoClient(ssoUrl,
                                                     soapKeepAlive,
                                                     (TimeSpan)MonitorServiceSettings.CollectorCalderexSsoSoapTimeoutMsec,
                                                     NetSecPolicy))
            {
                XmlElement securityToken;

                if (string.IsNullOrEmpty(m_OriginalUid))
                {
                    securityToken = ssoSoapClient.IssueBySspiAsync((TimeSpan)tokenLifetime, CancellationToken.None).GetAwaiter().GetResult();
                }
                else
                {
                    securityToken = ssoSoapClient.IssueAsync(m_OriginalUid, m_OriginalPwd, (TimeSpan)tokenLifetime, CancellationToken.None).GetAwaiter().GetResult();
                }

                using (var soapClient = new Vim25Client(SoapService.Url,
                                                        soapKeepAlive,
                                                        (TimeSpan)MonitorServiceSettings.CollectorCalderexSoapTimeoutMsec,
                                                        NetSecPolicy,
                                                        CancellationToken.None))
                {
                    soapClient.LoginByToken(m_ServiceInstanceContent.sessionManager, securityToken, null);
                }
            }
        }
    }
}
