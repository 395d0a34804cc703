using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;

namespace Cyleno.Retriever.HyperV.SCVMM
{
    /// <summary>
    /// Base for PowerShell-backed helpers: holds the target server, port and credentials and
    /// creates one PSInvoker on first use.
    /// </summary>
    internal abstract class PSHelper : IDisposable
    {
        protected bool _isInitializedVersion = false;
        protected bool _is2008 = false;
        private PSInvoker m_Invoker;

        private string m_ServerName;

        private ConnectionTester.Credentials m_Creds;
        private int m_port;

        /// <summary>
        /// Nothing connects here; the version check and the runspace are both deferred until first
        /// needed.
        /// </summary>
        public PSHelper(string servername, int port, ConnectionTester.Credentials creds)
        {
            m_ServerName = servername;
            m_Creds = creds;
            m_port = port;
        }

        /// <summary>
        /// Reads the local console version once; the result picks how PSInvoker loads the VMM
        /// cmdlets.
        /// </summary>
        public bool Is2008
        {
            get
            {
                if (!_isInitializedVersion)
                {
                    initializeVersion();
                }
                return _is2008;
            }
        }

        /// <summary>
        /// Property to expose the hosts credentials to child classes
        /// </summary>
        internal ConnectionTester.Credentials Creds
        {
            get { return m_Creds; }
        }

        #region IDisposable Members
        /// <summary>
        /// Close all open resources
        /// </summary>
        public void Dispose()
        {
            if (m_Invoker != null)
            {
                m_Invoker.Dispose();
                m_Invoker = null;
                // Finalization is suppressed only when an invoker existed, so a helper that never
                // opened one still runs the finalizer, which then finds nothing to release.
                GC.SuppressFinalize(this);
            }
        }

        ~PSHelper()
        {
            Dispose();
        }
        #endregion IDisposable Members

        /// <summary>
        /// Method used to create a PSCredential (object) which can 
        /// be passed into a powershell prompt, in the form of a parameter
        /// </summary>
        /// <param name="ParamName"></param>
        /// <returns></returns>
        protected CommandParameter createCredParameter(string ParamName)
        {
            // Username and password are copied into a PSCredential because the VMM cmdlets take
            // credentials only in that form.
            SecureString _SecurePassword = new SecureString();
            // Throws when Password is null; callers add this parameter only when a username is
            // set.
            foreach (char _Char in this.Creds.Password.ToCharArray())
            {
                _SecurePassword.AppendChar(_Char);
            }

            PSCredential _Credential = new PSCredential(Creds.Username, _SecurePassword);
            return new CommandParameter(ParamName, _Credential);

        }
        
        /// <summary>
        /// Default treats the local console as not 2008, so the module path is used; PSVmmHelper
        /// reads the real version from the registry.
        /// </summary>
        protected virtual void initializeVersion()
        {
            this._is2008 = false;
            this._isInitializedVersion = true;
        }

        /// <summary>
        /// The invoker must not be created before Is2008 is known, since the choice of snap-in or
        /// module is fixed when it opens.
        /// </summary>
        protected PSInvoker Invoker
        {
            get
            {
                if (m_Invoker == null)
                {
                    m_Invoker = new PSInvoker(Is2008);
                }
                return m_Invoker;
            }
        }

        /// <summary>
        /// Property to expose the hostname to classes wishing to access it without elevating privileges
        /// </summary>
        public string ServerName
        {
            get
            {
                return m_ServerName;
            }
        }

        public int Port
        {
            get 
            {
                return m_port;
            }
        }

    }
}
