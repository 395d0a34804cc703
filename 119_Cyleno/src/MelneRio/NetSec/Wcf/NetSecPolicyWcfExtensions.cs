/*
 * Routes a WCF endpoint's HTTP traffic through a handler configured by the policy. ConfigureWcf
 * adds an endpoint behavior that contributes a Func<HttpClientHandler, HttpMessageHandler> binding
 * parameter. The WCF HTTP transport calls it with the handler it creates, the policy configures
 * that handler, and the same handler is returned without wrapping. The client, dispatch and
 * validation hooks do nothing.
 */
using System;
using System.Net.Http;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace MelneRio.NetSec.Wcf
{
    public static class NetSecPolicyWcfExtensions
    {
        public static void ConfigureWcf(this INetSecPolicy policy, ServiceEndpoint wcfServiceEndpoint)
        {
            // Each call adds another behavior. The policy is held by reference, so property
            // changes made later still apply to handlers created afterwards.
            wcfServiceEndpoint.EndpointBehaviors.Add(new HttpMessageHandlerBehavior(policy));
        }

        internal class HttpMessageHandlerBehavior : IEndpointBehavior
        {
            private readonly INetSecPolicy _policy;

            public HttpMessageHandlerBehavior(INetSecPolicy policy)
            {
                this._policy = policy;
            }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
            {
                bindingParameters.Add(new Func<HttpClientHandler, HttpMessageHandler>(GetHttpMessageHandler));
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            { }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            { }

            public void Validate(ServiceEndpoint endpoint)
            { }

            private HttpMessageHandler GetHttpMessageHandler(HttpClientHandler httpClientHandler)
            {
                // Always the non-Cyleno path, so SOAP servers use trusted thumbprints and
                // SslRevocationMode.
                this._policy.Configure(httpClientHandler, forCyleno: false);
                return httpClientHandler;
            }
        }
    }
}
