/*
 * Talks to the lookup service over SOAP through a WCF client. Create builds the client. The first
 * Find call lazily fetches the service content from the fixed ServiceInstance reference and wraps
 * its serviceRegistration reference in a CLookupServiceRegistration. Both Find methods use that
 * object to run List with a filter, then filter the results further on the client side.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ManagedObjectReference = evteto.lookupservice.ManagedObjectReference;
using LookupServiceRegistrationInfo = evteto.lookupservice.LookupServiceRegistrationInfo;
using LookupServiceContent = evteto.lookupservice.LookupServiceContent;
using LookupServiceRegistrationFilter = evteto.lookupservice.LookupServiceRegistrationFilter;
using LookupServiceRegistrationServiceType = evteto.lookupservice.LookupServiceRegistrationServiceType;
using LookupServiceRegistrationEndpointType = evteto.lookupservice.LookupServiceRegistrationEndpointType;
using LsPortType = evteto.lookupservice.LsPortType;
using LsPortTypeClient = evteto.lookupservice.LsPortTypeClient;

namespace Cyleno.Visoap
{
   internal class CLookupServiceClient
   {
      internal LsPortType ServicePort { get; private set; }

      private static readonly ManagedObjectReference RootMoRef = new ManagedObjectReference() { type = "LookupServiceInstance", Value = "ServiceInstance" };

      private readonly Lazy<LookupServiceContent> _serviceContent;
      private readonly Lazy<CLookupServiceRegistration> _serviceRegistration;

      private CLookupServiceClient(LsPortType servicePort)
      {
         ServicePort = servicePort;
         // PublicationOnly lets concurrent first callers each run Connect and keeps the first
         // result to finish. An exception is not cached, so a failed connection is tried again on
         // the next access.
         _serviceContent = new Lazy<LookupServiceContent>(Connect, LazyThreadSafetyMode.PublicationOnly);
         // Reads _serviceContent, so the first registration access also triggers Connect. A null
         // serviceRegistration makes the CLookupServiceRegistration constructor throw.
         _serviceRegistration = new Lazy<CLookupServiceRegistration>(() => { return new CLookupServiceRegistration(_serviceContent.Value.serviceRegistration, this); }, LazyThreadSafetyMode.PublicationOnly);
      }

      private LookupServiceContent Connect()
      {
         return ServicePort.RetrieveServiceContent(RootMoRef);
      }

      public static CLookupServiceClient Create(Uri lookupServiceUri)
      {
         var endpoint = new EndpointAddress(lookupServiceUri);
         return new CLookupServiceClient(new LsPortTypeClient(GetWcfBinding(), endpoint));
      }

      /// <summary>
      /// SOAP 1.1 text over HTTPS with UTF-8 and no client certificate. WCF rejects responses
      /// larger than maxReceivedMessageSize, which is 10 MB by default.
      /// </summary>
      private static CustomBinding GetWcfBinding(int maxReceivedMessageSize = 10 * 1024 * 1024) // 10 Mb
      {
         return new CustomBinding(new BindingElement[]
         {
            new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8),
            new HttpsTransportBindingElement() {RequireClientCertificate = false, MaxReceivedMessageSize = maxReceivedMessageSize},
         });
      }

      /// <summary>
      /// The service filters by product, service type and endpoint protocol and type. The host
      /// match against hostName then ignores case and compares only the URL host, not port or path.
      /// </summary>
      public LookupServiceRegistrationInfo FindVcServiceByHostName(string hostName)
      {
         var filter = new LookupServiceRegistrationFilter()
         {
            serviceType = new LookupServiceRegistrationServiceType() { product = "com.evteto.cis", type = "vcenterserver" },
            endpointType = new LookupServiceRegistrationEndpointType() { protocol = "vmomi", type = "com.evteto.vim" }
         };

         var requestResult = _serviceRegistration.Value.List(filter);

         LookupServiceRegistrationInfo result = null;

         if (requestResult != null)
         {
            foreach (var info in requestResult.Where(info => info.serviceEndpoints != null))
            {
               foreach (var endpoint in info.serviceEndpoints)
               {
                  if (endpoint.url != null
                     && Uri.TryCreate(endpoint.url, UriKind.Absolute, out Uri url)
                     && hostName.Equals(url.Host, StringComparison.InvariantCultureIgnoreCase))
                  {
                     result = info;
                     // This break leaves only the endpoint loop, so later registrations are still
                     // scanned and the last matching one is returned. Null means none matched.
                     break;
                  }
               }
            }
         }
         return result;
      }

      public LookupServiceRegistrationInfo FindInventoryServiceByNodeId(string nodeId)
      {
         var filter = new LookupServiceRegistrationFilter()
         {
            serviceType = new LookupServiceRegistrationServiceType() { product = "com.evteto.cis", type = "cs.inventory" },
            nodeId = nodeId,
            endpointType = new LookupServiceRegistrationEndpointType() { type = "com.evteto.cis.inventory" }
         };

         var requestResult = _serviceRegistration.Value.List(filter);

         // Null when the service returns nothing; when several registrations match the node, only
         // the first is returned.
         return requestResult?.FirstOrDefault();
      }
   }
}
