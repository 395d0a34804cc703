/*
 * Attaches a cookie-forwarding inspector to WCF client endpoints. The constructor builds one
 * inspector around the given jar, and ApplyClientBehavior adds that same instance to each client
 * runtime, so every client using this behavior shares the jar. The binding, dispatch and
 * validation hooks do nothing.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace MelneRio.NetSec.Wcf.Evteto
{
    public class CookieManagerEndpointBehavior : IEndpointBehavior
    {
        private readonly CookieManagerMessageInspector _cookieInspector;

        public CookieManagerEndpointBehavior(CookieJar cookieJar)
        {
            this._cookieInspector = new CookieManagerMessageInspector(cookieJar);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint,
            System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(this._cookieInspector);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        { }

        public void Validate(ServiceEndpoint endpoint)
        { }
    }
}
