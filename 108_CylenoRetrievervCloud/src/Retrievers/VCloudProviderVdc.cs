/*
 * Builds a root object for the site's provider VDCs, places it under the site's vcd key, and
 * records each provider VDC returned by the providerVdc query as a child of that root with its
 * status and its storage, CPU and memory figures. Load creates the root first, runs the query
 * once, skips null entries and hands each record to GetPropertiesFromRecord. Each provider VDC key
 * comes from its record's href through the key generator's GetProviderVdcKey.
 * VCloudOrganizationVdc calls the same method when it links organization VDCs to their provider
 * VDC.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.EvteTo.vCloud.Api;
using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Properties;
using Cyleno.Retriever.vCloud.Utils;
using DataSets; // DataCreator is 009's (namespace DataSets); Cyleno.Retriever.DataSets is declared nowhere.
using EvteTo.vCloud.Api.Schema;

namespace Cyleno.Retriever.vCloud.Retrievers
{
   public class VCloudProviderVdc
   {
      private readonly VCloudNotificator _vCloudNotificator;
      private readonly VCloudConnection _connection;
      private readonly DataCreator _dataCreator;
      private readonly VCloudKeyGenerator _keyGenerator;
      private readonly CancellationToken _cancellationToken;

      public VCloudProviderVdc(VCloudRetrieverConfig config)
      {
         _vCloudNotificator = config.VCloudNotificator;
         _connection = config.Connection;
         _dataCreator = config.DataCreator;
         _keyGenerator = config.KeyGenerator;
         _cancellationToken = config.CancellationToken;
      }

      /// <summary>
      /// The root object and its link are written before the query, so they exist even when the
      /// query returns no provider VDCs.
      /// </summary>
      public async Task Load()
      {
         _vCloudNotificator.DoProgress(Resources.RetrievingProvVDCs, 60);
         Utilities.BaseLog.WriteInfo("Start to retrieve Provider VDCs...");

         // as list
         string providerVdcRootKey = _keyGenerator.GetProviderVdcRootKey();
         // The display name is the connection's host name followed by " Provider VDCs", so a host
         // "vcd01" gives "vcd01 Provider VDCs".
         _dataCreator.AddObject(providerVdcRootKey, VIObjectType.vCloud_ProviderVdcRoot, _connection.HostName + " Provider VDCs");
         // VCloudOrganization gets its parent key from the RootObjectInfo it is given, but this
         // method takes the vcd key straight from the key generator.
         _dataCreator.AddLinkProperty(_keyGenerator.GetVcdKey(), providerVdcRootKey, VIPropType._LINK_vCloudVcd_);

         // ToArray enumerates the awaited result once, and the loop then works on that fixed
         // array.
         QueryResultVMWProviderVdcRecordType[] providerVdcs = (await _connection.QueryService.QueryAllRecordsAsync<QueryResultVMWProviderVdcRecordType>("providerVdc", false, null, _cancellationToken)).ToArray();
         foreach (QueryResultVMWProviderVdcRecordType record in providerVdcs)
         {
            // Null entries are skipped, so they produce no object, no properties and no link.
            if (record is not null)
            {
               QueryResultVMWProviderVdcRecordType provider = record;
               string providerVdcKey = _keyGenerator.GetProviderVdcKey(provider.href);
               _dataCreator.AddObject(providerVdcKey, VIObjectType.vCloud_ProviderVdc, provider.name);
               _dataCreator.AddProperty(providerVdcKey, VIPropType.Name, provider.name, true);

               GetPropertiesFromRecord(providerVdcKey, provider);

               // Every provider VDC is linked to the single root created above, not directly to
               // the vcd key.
               _dataCreator.AddLinkProperty(providerVdcRootKey, providerVdcKey, VIPropType._LINK_vCloud_ProviderVdcRoot_);
            }
         }

         Utilities.BaseLog.WriteInfo("Provider VDCs saved.");
      }

      /// <summary>
      /// Writes status unconditionally, then each of the nine storage, CPU and memory figures only
      /// when its Specified flag is set. An unreported figure therefore adds no property instead of
      /// a zero.
      /// </summary>
      private void GetPropertiesFromRecord(string key, QueryResultVMWProviderVdcRecordType record)
      {
         // status
         _dataCreator.AddProperty(key, VIPropType.status, record.status);

         // storage
         if (record.storageUsedMBSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.storageUsedMB, record.storageUsedMB.ToString());
         }

         if (record.storageLimitMBSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.storageLimitMB, record.storageLimitMB.ToString());
         }

         if (record.storageAllocationMBSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.storageAllocationMB, record.storageAllocationMB.ToString());
         }

         // cpu
         if (record.cpuUsedMhzSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.cpuUsedMhz, record.cpuUsedMhz.ToString());
         }

         if (record.cpuLimitMhzSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.cpuLimitMhz, record.cpuLimitMhz.ToString());
         }

         if (record.cpuAllocationMhzSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.cpuAllocationMhz, record.cpuAllocationMhz.ToString());
         }

         // memory
         if (record.memoryUsedMBSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.memoryUsedMB, record.memoryUsedMB.ToString());
         }

         if (record.memoryLimitMBSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.memoryLimitMB, record.memoryLimitMB.ToString());
         }

         if (record.memoryAllocationMBSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.memoryAllocationMB, record.memoryAllocationMB.ToString());
         }
      }
   }
}
