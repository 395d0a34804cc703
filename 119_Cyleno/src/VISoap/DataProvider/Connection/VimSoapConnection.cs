/*
 * Keeps one logged-in SOAP session to the management service at the configured /sdk URL. The
 * constructor calls Reconnect at once. Reconnect builds a fresh WCF client, reads the service
 * content and logs in through the session manager, and only then stores the client, session and
 * content and sets the connected flag. Close logs out and clears that same set of fields;
 * Reconnect and Dispose clear them by hand when Close throws. UpdateTimeout changes the live
 * binding, but every client built by MakeSoapClient starts from the configured timeout.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Utilities;
using Evteto.Calderex.Vim;
using MelneRio.NetSec;
using MelneRio.NetSec.Wcf;
using MelneRio.NetSec.Wcf.Evteto;
using SelvoVio;
using Cyleno.Visoap;
using VISoap.DataProvider.Clients;
using VISoap.DataProvider.Interfaces;
using VISoap.DataProvider.Models;
using CookieManagerEndpointBehavior = MelneRio.NetSec.Wcf.Evteto.CookieManagerEndpointBehavior;

namespace VISoap.DataProvider.Connection;

public class VimSoapConnection : ISoapConnection<VimPortTypeClient>
{
    /// <summary>
    /// Root service reference, fetched once and reused to read the service content on every
    /// reconnect.
    /// </summary>
    private readonly ManagedObjectReference _serviceInstance;
    private readonly VimConfigurationInfo _configurationInfo;
    private readonly INetSecPolicy _netSecPolicy;

    /// <summary>
    /// These fields are set together at the end of a successful Reconnect and cleared together by
    /// Close, so between those calls they are either all filled or all null with _isConnected
    /// false.
    /// </summary>
    private UserSession? _userSession;
    private ServiceContentInfo? _serviceContent;
    private VimPortTypeClient? _clientInstance;
    private VimSoapLoginClient? _soapLoginClient;
    private bool _isConnected;

    public VimSoapConnection(VimConfigurationInfo configuration, INetSecPolicy netSecPolicy)
    {
        _serviceInstance = VITypeHelper.GetServiceInstanceMOR();
        _configurationInfo = configuration;
        _netSecPolicy = netSecPolicy;
        // Logs in during construction, so a failed login throws out of the constructor.
        Reconnect();
    }

    public Uri Url { get; }

    /// <summary>
    /// Set only by UpdateTimeout; the configured timeout applied in MakeSoapClient is not copied
    /// here.
    /// </summary>
    public TimeSpan Timeout { get; private set; }

    public ServiceContentInfo GetServiceContentInfo()
    {
        // Throws whenever no successful login has completed since the last Close.
        return _serviceContent ?? throw new InvalidOperationException("Connection state is not valid");
    }

    public VimPortTypeClient? GetClientInstance()
    {
        // Null while disconnected, so callers check before use.
        return _clientInstance;
    }

    public void UpdateTimeout(TimeSpan timeout)
    {
        Timeout = timeout;
        // The binding is rebuilt on every Reconnect, so the new value holds for the current client
        // only and a later reconnect goes back to the configured timeout.
        if (_clientInstance?.Endpoint.Binding != null)
        {
            _clientInstance.Endpoint.Binding.OpenTimeout = timeout;
            _clientInstance.Endpoint.Binding.SendTimeout = timeout;
            _clientInstance.Endpoint.Binding.ReceiveTimeout = timeout;
            _clientInstance.Endpoint.Binding.CloseTimeout = timeout;
        }
    }

    public bool IsConnected()
    {
        // Besides returning false, logs an error every time it is asked while disconnected.
        if (false == _isConnected)
        {
            BaseLog.WriteError("Vim25 service was not connected.");
        }

        return _isConnected;
    }

    public void Reconnect()
    {
        // An existing session is logged out first. If Close throws, the client is aborted instead
        // of closed and the state is reset by hand, so the new login starts from empty fields.
        if (_isConnected)
        {
            try
            {
                Close();
            }
            catch
            {
                _clientInstance?.Abort();
                _userSession = null;
                _serviceContent = null;
                _clientInstance = null;
                _soapLoginClient = null;
                _isConnected = false;
            }
        }

        // With LogSecureData off, placeholder words are logged in place of the real host, port and
        // user.
        var hostValue = BaseLog.LogSecureData ? _configurationInfo.Host : "Host";
        var portValue = BaseLog.LogSecureData ? _configurationInfo.Port.ToString() : "Port";
        var userValue = BaseLog.LogSecureData ? _configurationInfo.Username : "User";
        
        BaseLog.WriteLog($"[Soap] Logging on to \"{hostValue}\", port \"{portValue}\", " +
                         $"user \"{userValue}\", serviceType: \"public\"");


        // The new client stays local until login succeeds, so a failure leaves the fields cleared
        // rather than half filled.
        var (clientInstance, trustBehaviour) = MakeSoapClient();

        try
        {
            var soapServiceContentClient = new BaseSoapContentClient(_serviceInstance, clientInstance);
            _soapLoginClient = new VimSoapLoginClient(clientInstance, trustBehaviour);
            // Service content is read before Login because it supplies the session manager
            // reference that the login call needs.
            var serviceContent = soapServiceContentClient.RetrieveServiceContent();
            var userSession = _soapLoginClient.Login(
                serviceContent.sessionManager,
                _configurationInfo.Username,
                _configurationInfo.Password,
                null);

            // Server time is fetched only for the log line below.
            var timeUtc = soapServiceContentClient.CurrentTime();

            var aboutInfo = serviceContent.about;
            BaseLog.WriteLog($"[Soap] Host content info: host \"{hostValue}\", type \"{aboutInfo.productLineId}\", " +
                             $"version \"{aboutInfo.version}\", build \"{aboutInfo.build}\", " +
                             $"apiVersion \"{aboutInfo.apiVersion}\", hostTime \"{timeUtc}\"");

            _userSession = userSession;
            _serviceContent = new ServiceContentInfo(serviceContent);
            _clientInstance = clientInstance;
            _isConnected = true;
        }
        catch
        {
            // On failure, a client that reached Opened is closed before the exception is rethrown
            // unchanged.
            if (clientInstance.State == CommunicationState.Opened)
            {
                clientInstance.Close();
            }

            throw;
        }
    }

    public void Close()
    {
        if (_clientInstance != null)
        {
            // Logout is attempted only after a login. If logout or close throws, the fields stay
            // as they were for the caller's catch to clear.
            if (_userSession != null && _serviceContent.ServiceContent != null)
            {
                _clientInstance.Logout(_serviceContent.ServiceContent.sessionManager);
            }

            if (_clientInstance.State == CommunicationState.Opened)
            {
                _clientInstance.Close();
            }
        }

        _userSession = null;
        _serviceContent = null;
        _clientInstance = null;
        _soapLoginClient = null;
        _isConnected = false;
    }

    public void Dispose()
    {
        // The logged host comes from the full URL here, not from the host name used in Reconnect's
        // log lines.
        var hostValue = BaseLog.LogSecureData ? _configurationInfo.Url.ToString() : "Host";
        BaseLog.WriteLog("[Soap] Logout from \"" + hostValue + "\"");
        try
        {
            // Errors from logout or close are swallowed, so Dispose always ends disconnected with
            // the fields cleared.
            Close();
        }
        catch
        {
            _userSession = null;
            _serviceContent = null;
            _clientInstance = null;
            _soapLoginClient = null;
            _isConnected = false;
        }

        BaseLog.WriteLog("[Soap] Disposing connection for \"" + hostValue + "\"");
    }

    private (VimPortTypeClient ClientInstance, WsTrustBehavior TrustBehaviour) MakeSoapClient()
    {
        // The trust behaviour is returned with the client so that the login client gets the same
        // instance that is attached to the endpoint.
        var trustBehaviour = new WsTrustBehavior();
        var timeOutValue = _configurationInfo.Timeout;
        var customBinding = WcfUtilities.CreateWcfBinding(
            _configurationInfo.Url,
            keepAlive: true,
            _netSecPolicy.UseSystemWebProxy,
            (TransferMode)CommonSettings.WcfTransferMode);
        // All four binding timeouts take the configured value; for example, a five-minute
        // configuration gives five minutes each for open, send, receive and close.
        customBinding.OpenTimeout = timeOutValue;
        customBinding.SendTimeout = timeOutValue;
        customBinding.ReceiveTimeout = timeOutValue;
        customBinding.CloseTimeout = timeOutValue;

        var clientInstance = new VimPortTypeClient(
            customBinding,
            new EndpointAddress(_configurationInfo.Url));

        // Each client gets a new CookieJar, so cookie state is never shared between connections or
        // carried across a reconnect.
        clientInstance.Endpoint.EndpointBehaviors.Add(
            new CookieManagerEndpointBehavior(new CookieJar()));
        clientInstance.Endpoint.EndpointBehaviors.Add(trustBehaviour);
        _netSecPolicy.ConfigureWcf(clientInstance.Endpoint);

        return (clientInstance, trustBehaviour);
    }
}
