/*
 * Sends a login request through a SOAP client supplied at construction and returns the resulting
 * UserSession. The request runs inside the inherited ExecuteWithRetry, labelled with the method
 * name, which is the same pattern BaseSoapContentClient uses for its calls.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using MelneRio.NetSec.Wcf.Evteto;
using Evteto.Calderex.Vim;

namespace VISoap.DataProvider.Clients
{
    /// <inheritdoc />
    public class VimSoapLoginClient : BaseSoapClient<VimPortTypeClient>
    {
        private readonly VimPortTypeClient _soapClient;
        private readonly WsTrustBehavior _wsTrustBehavior;

        /// <inheritdoc />
        public VimSoapLoginClient(VimPortTypeClient soapClient, WsTrustBehavior wsTrustBehavior)
        {
            _soapClient = soapClient;
            _wsTrustBehavior = wsTrustBehavior;
        }

        /// <summary>
        /// sessionManager names the remote object that performs the login. userName, password and
        /// locale are forwarded exactly as given, and the returned UserSession comes straight from
        /// the client call.
        /// </summary>
        public UserSession Login(ManagedObjectReference sessionManager, string userName, string password, string locale)
        {
            return ExecuteWithRetry(() => _soapClient.Login(sessionManager, userName, password, locale), nameof(Login));
        }

        private NSspi.Credentials.Credential GetSspiCredential(NetworkCredential credential = null)
        {
            return (credential == null || string.IsNullOrEmpty(credential.UserName) || string.IsNullOrEmpty(credential.Password))
                ? new NSspi.Credentials.ClientCurrentCredential(NSspi.Contexts.PackageNames.Negotiate)
                : (NSspi.Credentials.Credential)new NSspi.Credentials.PasswordCredential(
                    credential.Domain,
                    credential.UserName,
                    credential.Password,
                    NSspi.Contexts.PackageNames.Negotiate,
                    NSspi.Credentials.CredentialUse.Outbound);
        }
    }
}
