/*
 * Base class for PowerShell-backed helpers: it holds the server name, port and credentials, builds
 * a PSInvoker on the first read of Invoker, which also opens the runspace and imports the module,
 * and exposes a lazily computed version flag. Subclasses can override initializeVersion to detect
 * the version; the base marks it as not 2008.
 */
using System;
using System.Management.Automation.Runspaces;
using System.Management.Automation;
using Utilities;
using System.Security;

namespace Cyleno.Retriever.HyperV.SCVMM
{
    internal abstract class PSHelper : IDisposable
    {
        protected bool _isInitializedVersion;
        protected bool _is2008;

        private PSInvoker m_Invoker;

        private string m_ServerName;
        private Credentials m_Creds;
        private int m_port;

        public PSHelper( string servername, int port, Credentials creds )
        {
            m_ServerName = servername;
            m_Creds = creds;
            m_port = port;
        }
			
        /// <summary>
        /// The first read calls initializeVersion; Invoker also reads this and passes the flag to
        /// the PSInvoker it builds.
        /// </summary>
        public bool Is2008
        {
            get
            {
                if ( !_isInitializedVersion )
                    initializeVersion();

                return _is2008;
            }
        }

        internal Credentials Creds
        {
            get { return m_Creds; }
        }
		
        public void Dispose()
        {
            if ( m_Invoker != null )
                m_Invoker.Dispose();

            m_Invoker = null;

        }

        /// <summary>
        /// Copies the stored password character by character into a SecureString and pairs it with
        /// the user name as a PSCredential under the given parameter name.
        /// </summary>
        protected CommandParameter createCredParameter(string ParamName)
        {
            SecureString ss = new SecureString();

            foreach (char ch in Creds.Password.ToCharArray())
            {
                ss.AppendChar(ch);
            }

            PSCredential psCreds = new PSCredential(Creds.User, ss);

            return new CommandParameter( 
                ParamName,
                psCreds );
        }

        protected virtual void initializeVersion()
        {
            _is2008 = false;
            _isInitializedVersion = true;
        }

        /// <summary>
        /// Builds the invoker and calls InitializeConnection on first access; later reads reuse it
        /// until Dispose sets it back to null.
        /// </summary>
        protected PSInvoker Invoker
        {
            get
            {
                if ( m_Invoker == null ) {
                    m_Invoker = new PSInvoker( this.Is2008 );

                    m_Invoker.InitializeConnection();
                }

                return m_Invoker;
            }
        }

        public string ServerName
        {
            get { return m_ServerName; }
        }

        public int Port
        {
            get
            {
                return m_port;
            }
        }

        /// <summary>
        /// Scans all properties for the name, ignoring case; null input, an empty name, no match or
        /// any exception gives null.
        /// </summary>
        public static object TryGetValue(PSObject pso, string propertyName)
        {
            try
            {
                if ((pso == null) || (pso.Properties == null) || String.IsNullOrEmpty(propertyName))
                    return null;

                foreach (PSPropertyInfo prop in pso.Properties)
                {
                    if (String.Compare(prop.Name, propertyName, true) == 0)
                        return prop.Value;
                }
            }
            catch { }
            return null;
        }

    }
}
