namespace MelneRio.NetSec.Wcf.Evteto
{
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// The endpoint behaviour that carries WS-Trust (SSO token) requests. It acts only while a
    /// token mode is set on it; the vim25 login of this part sets none, so its calls go out as
    /// they are (user name and password in the Login call, the session in the cookie).
    /// </summary>
    public class WsTrustBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
