using System;
using Evteto.Calderex.Vim;

namespace VISoap.DataProvider.Interfaces
{
    /// <summary>
    /// Provides SOAP service related helper functions.
    /// </summary>
    public interface ISoapService : IVim25ServiceClient, IDisposable
    {
        #region Properties
        /// <summary>
        /// Gets username.
        /// </summary>
        string Username { get; }

        /// <summary>
        /// Gets password.
        /// </summary>
        string Password { get; }

        /// <summary>
        /// Gets host.
        /// </summary>
        string Host { get; }

        /// <summary>
        /// Gets port.
        /// </summary>
        int Port { get; }

        /// <summary>
        /// Gets timeout.
        /// </summary>
        TimeSpan Timeout { get; }

        /// <summary>
        /// Gets API version.
        /// </summary>
        Cyleno.Visoap.CApiVersion ApiVersion { get; }

        /// <summary>
        /// Gets service content.
        /// </summary>
        ServiceContent Content { get; }

        /// <summary>
        /// Connection settings kept so that Reconnect can rebuild the same session.
        /// </summary>
        Cyleno.Visoap.CServiceConnSpec ConnSpec { get; }

        /// <summary>
        /// Client configuration kept alongside ConnSpec so a rebuilt connection matches the
        /// original one.
        /// </summary>
        Cyleno.Visoap.CClientConfig ClientConfig { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Reconnects to the service by disposing and initializing a new connection.
        /// </summary>
        void Reconnect(int timeout);

        /// <summary>
        /// Updates the timeout for the service connection.
        /// </summary>
        /// <param name="timeout">The new timeout value.</param>
        void UpdateTimeout(TimeSpan timeout);
        #endregion
    }
}
