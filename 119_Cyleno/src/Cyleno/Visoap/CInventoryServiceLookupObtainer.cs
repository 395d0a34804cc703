/*
 * Finds the inventory service endpoint by way of the lookup service. GetServiceInfo reads the
 * "config.vpxd.sso.sts.uri" option and keeps only its host to build the lookup service address. It
 * then finds the server registration whose endpoint host equals the "VirtualCenter.FQDN" option,
 * asks for the inventory service registered on that registration's node, and takes its first
 * endpoint URL. Both options come through the injected delegate, which is called with the setting
 * reference from the supplied service content. A missing option, registration or endpoint throws a
 * plain Exception.
 */
using System;
using System.Linq;
using ManagedObjectReference = evteto.lookupservice.ManagedObjectReference;

namespace Cyleno.Visoap
{
   internal class CInventoryServiceLookupObtainer
   {
      private readonly Func<Evteto.Calderex.Vim.ManagedObjectReference, string, Evteto.Calderex.Vim.OptionValue[]> GetOptionValueFunc;
      private readonly Evteto.Calderex.Vim.ServiceContent _serviceContent;

      public CInventoryServiceLookupObtainer(Func<Evteto.Calderex.Vim.ManagedObjectReference, string, Evteto.Calderex.Vim.OptionValue[]> getOptionValueFunc, Evteto.Calderex.Vim.ServiceContent serviceContent)
      {
         GetOptionValueFunc = getOptionValueFunc ?? throw new ArgumentNullException("getOptionValueFunc");
         _serviceContent = serviceContent;
      }

      public VISoap.TagsRetriever.CInventoryServiceInfo GetServiceInfo(VISoap.TagsRetriever.CInventoryServiceInfo legacyServiceInfo)
      {
         var stsUri = GetOption("config.vpxd.sso.sts.uri", "Unable to find Security Token Service uri");

         // TryCreate leaves the out variable null when parsing fails, so the null check is the
         // failure test.
         Uri.TryCreate(stsUri, UriKind.Absolute, out Uri tmpLookupServiceRootUri);
         if (tmpLookupServiceRootUri == null)
         {
            throw new Exception(string.Format("Invalid URI string: {0}", stsUri));
         }

         // Scheme, port and path of the STS URI are discarded. An STS address on another port
         // still leads to https on port 443 of the same host, with path /lookupservice/sdk.
         var lookupServiceRootUri = new UriBuilder("https", tmpLookupServiceRootUri.Host, 443, "/lookupservice/sdk").Uri;
         var ls = CLookupServiceClient.Create(lookupServiceRootUri);

         // get node id where vCenter object registered

         var vCenterFqdn = GetOption("VirtualCenter.FQDN", "Unable to obtain Virtual Center FQDN");

         var vCenterSvcRegistration = ls.FindVcServiceByHostName(vCenterFqdn);

         if (vCenterSvcRegistration == null)
         {
            throw new Exception("Failed to obtain VCenter service registration info");
         }

         var inventoryServiceRegistration = ls.FindInventoryServiceByNodeId(vCenterSvcRegistration.nodeId);
         if (inventoryServiceRegistration == null || inventoryServiceRegistration.serviceEndpoints == null)
         {
            throw new Exception("Failed to obtain inventory service registration info");
         }

         // Only the first listed endpoint is considered, even if it has no usable URL and later
         // ones do.
         var endpoint = inventoryServiceRegistration.serviceEndpoints.FirstOrDefault();
         if (endpoint == null || endpoint.url == null
            || !Uri.TryCreate(endpoint.url, UriKind.Absolute, out Uri rootUri))
         {
            throw new Exception("Failed to obtain inventory service endpoint");
         }

         // The instance is the GLOBAL constant, and only the service key comes from
         // legacyServiceInfo, so that argument must not be null.
         return new VISoap.TagsRetriever.CInventoryServiceInfo(GlobalInventoryServiceInstance, legacyServiceInfo.ServiceKey, rootUri);
      }

      private string GetOption(string name, string expectionIfFail)
      {
         // SingleOrDefault throws InvalidOperationException when the delegate returns more than
         // one option, and ArgumentNullException when it returns null.
         var result = GetOptionValueFunc.Invoke(_serviceContent.setting, name).SingleOrDefault();
         if (result == null)
         {
            throw new Exception(expectionIfFail);
         }
         // The option value must be a string; any other type fails the cast.
         return (string)result.value;
      }

      public static string GlobalInventoryServiceInstance = "GLOBAL";
   }
}
