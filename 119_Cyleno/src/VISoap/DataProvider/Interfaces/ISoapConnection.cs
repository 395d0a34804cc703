using System;

namespace VISoap.DataProvider.Interfaces
{
    /// <summary>
    /// Owns one SOAP channel; disposing it also releases the client returned by GetClientInstance.
    /// </summary>
    public interface ISoapConnection<out TClient> : IDisposable
    {
        #region Properties
        Uri Url { get; }

        /// <summary>
        /// Gets timeout for the connection.
        /// </summary>
        TimeSpan Timeout { get; }
        #endregion

        #region Methods
        Models.ServiceContentInfo GetServiceContentInfo();

        TClient GetClientInstance();

        /// <summary>
        /// Updates the timeout for the connection.
        /// </summary>
        /// <param name="timeout">The new timeout value.</param>
        void UpdateTimeout(TimeSpan timeout);
        /// <summary>
        /// Reports current channel state only; call Reconnect when it returns false.
        /// </summary>
        bool IsConnected();

        void Reconnect();

        void Close();
        #endregion
    }
}
