/*
 * Gives callers a long-lived SOAP connection whose host, credentials, security policy and current
 * session are held together in one connection-state object. The constructor builds a connection
 * spec and creates a session from it. CurrentTime wraps its call in an operation object and runs
 * it through Execute, which hands the state and the operation to CServiceSession and filters
 * exceptions on the way out. Reconnect and close act on that same state, and close disposes it and
 * sets it to null.
 */
using System;
using Cyleno.Caching;
using MelneRio.NetSec;
using MelneRio.NetSec.Wcf;
using Cyleno.Visoap.ServiceOperations;
using EvteTo.Vim25Api;

namespace Cyleno.Visoap
{
    /// <summary>
    /// This is a wrapper class for VimService class to support connect/reconnect in-run.
    /// Use this class whenever possible in framework instead of calling VimService directly.
    /// 
    /// Don't forget to run dispose() to clean up!
    /// </summary>
    public class CSoapService : CachableObject, IDisposable
    {
        private CServiceConnState _connState;
        public string Host => this._connState.ConnSpec.Host;
        public int Port => this._connState.ConnSpec.Port;
        public string User => this._connState.ConnSpec.User;
        public string Password => this._connState.ConnSpec.Password;
        public CApiVersion ApiVersion => CApiVersion.CreateFromString(this._connState.ServiceSession.ServiceContent.about.apiVersion);
        public ServiceContent Content => this._connState.ServiceSession.ServiceContent;
        public CClientConfig ClientConfig => this._connState.ServiceSession.ClientConfig;
        public INetSecPolicy NetSecPolicy => this._connState.ConnSpec.NetSecPolicy;

        public TimeSpan Timeout
        {
            get { return this._connState.ServiceSession.Service.Timeout; }
            // Writes to the live service object only; the spec built in the constructor keeps the
            // timeout it was given.
            set { this._connState.ServiceSession.Service.Timeout = value; }
        }

        public CSoapService(string host, int port, string user, string password, TimeSpan timeout, INetSecPolicy netSecPolicy)
        {
            CServiceConnSpec spec = new CServiceConnSpec(host, port, user, password, timeout, netSecPolicy);
            CServiceSession session = CServiceSession.Create(spec);
            this._connState = new CServiceConnState(spec, session);
        }

        /// <summary>
        /// Restricted-version and permission-denied exceptions are rethrown untouched. Any other
        /// exception first goes to VISoapErrorHandling.ISSoapException and, if that call returns,
        /// is rethrown with its original stack trace.
        /// </summary>
        private void Execute(IServiceOperation op)
        {
            try
            {
                CServiceSession.Execute(this._connState, op);
            }
            catch (Exception ex)
            {
                if (ex is Cyleno.ErrorHandling.Exceptions.VIRestrictedVersionException) { throw; }
                if (ex is Cyleno.ErrorHandling.Exceptions.VIPermissionDeniedException) { throw; }

                VISoapErrorHandling.ISSoapException(ex);
                throw;
            }
        }

        public DateTime CurrentTime(ManagedObjectReference serviceInstance)
        {
            CCurrentTimeOperation op = new CCurrentTimeOperation(serviceInstance);
            this.Execute(op);
            return op.Datetime;
        } // CurrentTime

        /// <summary>
        /// Calls the session's service directly rather than through Execute, so its exceptions skip
        /// the filtering done there.
        /// </summary>
        public OptionValue[] QueryOption(ManagedObjectReference serviceInstance, string name)
        {
            return this._connState.ServiceSession.Service.QueryOptions(serviceInstance, name);
        } // QueryOption

        /// <summary>
        /// Repeated calls do nothing once the state is null; after that, every property above
        /// throws NullReferenceException, while Reconnect does nothing.
        /// </summary>
        public override void close()
        {
            if (this._connState != null)
            {
                this._connState.Dispose();
                this._connState = null;
            }
        } // close

        public void Reconnect()
        {
            Reconnect(0);
        } // Reconnect

        public void Reconnect(int timeoutMilliseconds)
        {
            this._connState?.Reconnect(timeoutMilliseconds);
        } // Reconnect

        // Aliases for using the class inside using statement
        public void Dispose() { this.close(); }
    }// class CSoapService
} // namespace Cyleno.Visoap
