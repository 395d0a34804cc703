/*
 * Obtains a SAML 2.0 assertion from a WS-Trust security token service over WCF, either with a
 * username and password or through an SSPI Negotiate exchange of binary tokens. The constructor
 * builds the binding and endpoint once. Every request then goes through ExecAsync, which logs,
 * times and maps service faults, and from there into the base class's cancellation wrapper. One
 * WsTrustBehavior on the endpoint is put into credential or SSPI mode for the length of each
 * request by a using block. After Dispose, the issue methods throw ObjectDisposedException.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using NSspi.Contexts;
using NSspi.Credentials;
using MelneRio.Enums;
using MelneRio.Net;
using MelneRio.NetSec;
using SelvoVio;
using MelneRio.NetSec.Wcf;
using MelneRio.NetSec.Wcf.Evteto;
using Evteto.Calderex.Sso;

namespace MelneRio.DataProvider.caldeRex.Soap
{
    public class SsoClient : SoapClientBase<STSService_PortTypeClient>, IDisposable
    {
        private bool _disposed;

        private readonly STSService_PortTypeClient _client;
        /// <summary>
        /// Attached to the endpoint once in the constructor. Each issue method then sets its mode
        /// through the disposable returned by SetCredentialMode or SetSspiMode.
        /// </summary>
        private readonly WsTrustBehavior _wsTrustBehavior = new WsTrustBehavior();

        public SsoClient(Uri url, bool keepAlive, TimeSpan invokeTimeout, INetSecPolicy netSecPolicy)
            : base(url, invokeTimeout)
        {
            CustomBinding customBinding = WcfUtilities.CreateWcfBinding(url, keepAlive, netSecPolicy.UseSystemWebProxy,
                (TransferMode) CommonSettings.WcfTransferMode);
            // The binding's SendTimeout uses the same invokeTimeout, and ExecAsync passes no
            // timeout of its own, so this setting is what limits each send.
            customBinding.SendTimeout = invokeTimeout;

            EndpointAddress address = new EndpointAddress(url);
            _client = new STSService_PortTypeClient(customBinding, address);
            _client.Endpoint.EndpointBehaviors.Add(_wsTrustBehavior);
            // The policy is applied after the WS-Trust behavior is added, so it works on the fully
            // assembled endpoint.
            netSecPolicy.ConfigureWcf(_client.Endpoint);
        }

        public void Dispose()
        {
            // Repeat calls return here, so disposing twice does nothing more.
            if (_disposed)
            {
                return;
            }

            _client?.Dispose();
            _disposed = true;
        }

        public async Task<XmlElement> IssueAsync(string username, string password, TimeSpan lifetime, CancellationToken cancel)
        {
            ThrowIfDisposed();

            using (_wsTrustBehavior.SetCredentialMode(username, password))
            {
                // The requested lifetime starts at the current UTC time. For example, a lifetime
                // of 8 hours requested at 09:00 UTC asks for expiry at 17:00 UTC.
                DateTime created = DateTime.UtcNow;
                DateTime expires = created.Add(lifetime);

                var request = new RequestSecurityTokenType
                {
                    TokenType = "urn:oasis:names:tc:SAML:2.0:assertion",
                    RequestType = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/Issue",
                    KeyType = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/Bearer",
                    SignatureAlgorithm = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256",
                    Lifetime = new LifetimeType
                    {
                        Created = new AttributedDateTime {Value = WsXmlHelper.ToXmlDateTime(created)},
                        Expires = new AttributedDateTime {Value = WsXmlHelper.ToXmlDateTime(expires)}
                    },
                    Renewing = new RenewingType {Allow = false, OK = true}
                };

                IssueResponse result = await ExecAsync(client => client.IssueAsync(request), cancel).ConfigureAwait(false);

                // The element is matched by its qualified name, so an assertion under another
                // prefix is not found. First throws InvalidOperationException when no item
                // matches.
                object samlElement = result.RequestSecurityTokenResponseCollection.RequestSecurityTokenResponse.Items
                    .First(x => (x as XmlElement)?.Name == "saml2:Assertion");
                return (XmlElement) samlElement;
            }
        }

        public async Task<XmlElement> IssueBySspiAsync(TimeSpan lifetime, CancellationToken cancel)
        {
            ThrowIfDisposed();

            // Uses the logged-on user's own credentials, which are disposed once the whole
            // exchange has finished.
            using (var credential = new ClientCurrentCredential("Negotiate"))
            {
                return await IssueBySspiAsyncImpl(credential, lifetime, cancel).ConfigureAwait(false);
            }
        }

        public async Task<XmlElement> IssueBySspiAsync(NetworkCredential credential, TimeSpan lifetime, CancellationToken cancel)
        {
            ThrowIfDisposed();

            // Builds an outbound Negotiate credential from the given domain, user name and
            // password instead of using the current user.
            using (var passwordCredential = new PasswordCredential(credential.Domain, credential.UserName, credential.Password,
                "Negotiate", CredentialUse.Outbound))
            {
                return await IssueBySspiAsyncImpl(passwordCredential, lifetime, cancel).ConfigureAwait(false);
            }
        }

        private async Task<XmlElement> IssueBySspiAsyncImpl(Credential credential, TimeSpan lifetime, CancellationToken cancel)
        {
            RequestSecurityTokenType firstRequest;
            RequestSecurityTokenResponseType challengeRequest;

            using (_wsTrustBehavior.SetSspiMode())
            using (var sspiContext = new ClientContext(credential, "HOST/" + Url.Host,
                ContextAttrib.MutualAuth | ContextAttrib.ReplayDetect | ContextAttrib.SequenceDetect |
                ContextAttrib.Confidentiality | ContextAttrib.Integrity))
            {
                // A null input token starts the handshake and yields the first client token to
                // send.
                sspiContext.Init(null, out byte[] blob);

                // The same Context value goes on the first request and on every challenge, which
                // ties all round trips to one exchange.
                var requestId = "uuid-" + Guid.NewGuid().ToString("D");

                DateTime created = DateTime.UtcNow;
                DateTime expires = created.Add(lifetime);

                firstRequest = new RequestSecurityTokenType
                {
                    Context = requestId,
                    TokenType = "urn:oasis:names:tc:SAML:2.0:assertion",
                    RequestType = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/Issue",
                    KeyType = "http://docs.oasis-open.org/ws-sx/ws-trust/200512/Bearer",
                    SignatureAlgorithm = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256",
                    Lifetime = new LifetimeType
                    {
                        Created = new AttributedDateTime {Value = WsXmlHelper.ToXmlDateTime(created)},
                        Expires = new AttributedDateTime {Value = WsXmlHelper.ToXmlDateTime(expires)}
                    },
                    Renewing = new RenewingType {Allow = false, OK = true},
                    BinaryExchange = new BinaryExchangeType
                    {
                        Value = Convert.ToBase64String(blob)
                    }
                };

                // This first reply may already hold the assertion, or it may carry a server token
                // that needs another round.
                RequestSecurityTokenResponseType issueResult = (await ExecAsync(client => client.IssueAsync(firstRequest), cancel).ConfigureAwait(false))
                    .RequestSecurityTokenResponseCollection.RequestSecurityTokenResponse;

                challengeRequest = new RequestSecurityTokenResponseType
                {
                    Context = requestId,
                    BinaryExchange = new BinaryExchangeType()
                };

                // Each round either returns the assertion, or feeds the server's token into the
                // SSPI context and sends the next client token through ChallengeAsync. The loop
                // ends only by returning or by an exception.
                while (true)
                {
                    XmlElement assertionElement = issueResult.Items
                        .FirstOrDefault(x => (x as XmlElement)?.Name == "saml2:Assertion") as XmlElement;
                    if (assertionElement != null)
                    {
                        return assertionElement;
                    }

                    byte[] resultBlob = Convert.FromBase64String(issueResult.BinaryExchange.Value);
                    sspiContext.Init(resultBlob, out blob);
                    // challengeRequest is reused across rounds, and only its token value changes
                    // between them.
                    challengeRequest.BinaryExchange.Value = Convert.ToBase64String(blob);

                    issueResult = (await ExecAsync(client => client.ChallengeAsync(challengeRequest), cancel)
                        .ConfigureAwait(false)).RequestSecurityTokenResponseCollection.RequestSecurityTokenResponse;
                }
            }
        }

        private async Task<TResult> ExecAsync<TResult>(Func<STSService_PortTypeClient, Task<TResult>> func, CancellationToken cancel)
        {
            string methodName = $"{Url}:{func.Method.Name}";
            Log.Instance.Info("[SOAP:" + methodName + "] start");
            var timer = new System.Diagnostics.Stopwatch();
            timer.Start();

            try
            {
                // A null timeout means the call is bounded only by the caller's token and the
                // binding's SendTimeout.
                return await ExecAsyncImpl(_client, func, null, cancel).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                try
                {
                    // Exceptions that are not faults reach the inner catch unchanged and are
                    // logged there.
                    if (!(e is FaultException extendedFaultException))
                    {
                        throw;
                    }

                    // Two fault codes become an HResultException that carries an error code and
                    // keeps the original fault as the inner exception. Any other code is rethrown
                    // as is.
                    switch (extendedFaultException.Code.Name)
                    {
                        case "RequestFailed":
                            throw new HResultException(extendedFaultException.Message, ErrorCode.ERROR_INVALID_OPERATION, extendedFaultException);
                        case "FailedAuthentication":
                            throw new HResultException("Access denied. Please verify credentials and try again", ErrorCode.E_ACCESSDENIED, extendedFaultException);
                        default:
                            throw;
                    }
                }
                catch (Exception ex)
                {
                    // Logs whichever exception leaves the mapping, whether mapped or original,
                    // before passing it on.
                    Log.Instance.Error(ex, "[SOAP:" + methodName + "] error");
                    throw;
                }
            }
            finally
            {
                // Runs on success and on failure, so every call logs its elapsed time.
                Log.Instance.Info($"[SOAP:{methodName}] finished in {timer.Elapsed}");
            }
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(nameof(SsoClient));
            }
        }
    }
}
