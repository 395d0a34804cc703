/*
 * Records every organization VDC as an object, fills it with usage and allocation figures from a
 * query record and with settings from the VDC resource, and links it to its network pool, its
 * organization and its provider VDC. Load first gathers all VDC references page by page. Then, for
 * each one, it queries the adminOrgVdc record matching its href, and a VDC with no such record
 * keeps only its object and name. The resource is fetched as an admin VDC and, failing that, as a
 * generic VDC. The network pool and provider VDC keys come from the admin resource when it has
 * them and from the query record otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.EvteTo.vCloud.Api;
using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Properties;
using Cyleno.Retriever.vCloud.Utils;
using DataSets; // DataCreator is 009's (namespace DataSets); Cyleno.Retriever.DataSets is declared nowhere.
using EvteTo.vCloud.Api.Schema;
using Query = MelneRio.EvteTo.vCloud.Api.Query;

namespace Cyleno.Retriever.vCloud.Retrievers
{
   public class VCloudOrganizationVdc
   {
      private readonly VCloudNotificator _vCloudNotificator;
      private readonly VCloudConnection _connection;
      private readonly DataCreator _dataCreator;
      private readonly VCloudKeyGenerator _keyGenerator;
      private readonly CancellationToken _cancellationToken;

      public VCloudOrganizationVdc(VCloudRetrieverConfig config)
      {
         _vCloudNotificator = config.VCloudNotificator;
         _connection = config.Connection;
         _dataCreator = config.DataCreator;
         _keyGenerator = config.KeyGenerator;
         _cancellationToken = config.CancellationToken;
      }

      /// <summary>
      /// Reads the first page of VDC references from the extension service, then follows the query
      /// service's paging until HasNextPage reports no more pages. Pages are appended in the order
      /// they arrive.
      /// </summary>
      private async Task<List<ReferenceType>> GetOrganizationVdcReferences()
      {
         AdminVdcReferences references = await _connection.ExtensionService.GetOrganizationVdcReferences(_cancellationToken);
         List<ReferenceType> organizations = references.Reference.ToList();

         // if has next page
         while (_connection.QueryService.HasNextPage(references))
         {
            // Each page is requested relative to the last one read, and references is moved
            // forward to it so that HasNextPage tests the newest page. For example, pages of 25,
            // 25 and 10 references give a list of 60.
            AdminVdcReferences container = await _connection.QueryService.GetNextPageAsync<AdminVdcReferences>(references, _cancellationToken);
            organizations.AddRange(container.Reference);

            references = container;
         }

         return organizations;
      }

      /// <summary>
      /// Returns the VDC resources that could be fetched. VDCs that have no matching query record,
      /// or whose resource could not be read either way, are written to the DataCreator but left
      /// out of the list.
      /// </summary>
      public async Task<List<VdcType>> Load()
      {
         _vCloudNotificator.DoProgress(Resources.RetrievingOrgVDCs, 30);
         Utilities.BaseLog.WriteInfo("Start to retrieve Organization VDCs...");

         // by organization
         List<ReferenceType> references = await GetOrganizationVdcReferences();

         // The capacity is the number of references, which is the most this list can hold, because
         // each reference adds at most one VDC.
         var vdcList = new List<VdcType>(references.Count);

         foreach (ReferenceType organizationVdcReference in references)
         {
            string orgVdcUri = organizationVdcReference.href;
            string organizationVdcKey = _keyGenerator.GetOrganizationVdcKey(orgVdcUri);
            // The object and name are written before the query, so a VDC with no matching record
            // still exists as an object, with no other properties and no links.
            _dataCreator.AddObject(organizationVdcKey, VIObjectType.vCloud_OrganizationVdc, organizationVdcReference.name);
            _dataCreator.AddProperty(organizationVdcKey, VIPropType.Name, organizationVdcReference.name, true);

            // query record
            const string field = "name";
            // The filter asks for the single record whose href equals this reference's href. Only
            // page 1 is requested, and only the first record of it is used below.
            string filter = $"(href=={orgVdcUri})";
            var query = new Query()
               .SetPage(1)
               .SetPageSize(100)
               .SetFilter(filter)
               .SetOrder(field, Query.OrderType.Ascending);

            QueryResultRecordType recordType = (await _connection.Client.QueryService.QueryRecordsAsync("adminOrgVdc", false, query, _cancellationToken)).Record.FirstOrDefault();
            // The as-cast gives null both when the query returns no record and when the record has
            // another type, and in either case the whole block below is skipped.
            var orgVdc = recordType as QueryResultAdminVdcRecordType;
            if (orgVdc != null)
            {
               GetPropertiesFromRecord(organizationVdcKey, orgVdc);

               // If this returns null, the VDC gets no resource properties and stays out of the
               // list, but its network pool, organization and provider VDC links are still derived
               // from the record.
               VdcType vdc = await GetVdcContainer(organizationVdcKey, organizationVdcReference, _cancellationToken);
               if (vdc != null)
               {
                  vdcList.Add(vdc);

                  // vdc property
                  GetVdcProperties(organizationVdcKey, vdc);
               }

               // network pool
               string vdcNetworkPoolKey = GetNetworkPool(organizationVdcKey, orgVdc, vdc);
               // A null or empty key means no pool was found, and GetNetworkPool has already
               // logged a warning for it.
               if (!string.IsNullOrEmpty(vdcNetworkPoolKey))
               {
                  _dataCreator.AddLinkProperty(vdcNetworkPoolKey, organizationVdcKey, VIPropType._LINK_vCloud_NetworkPool_);
               }

               // organization
               string organizationKey = _keyGenerator.GetOrganizationKey(orgVdc.org);
               // The organization is taken from the record's org field. The link lands on the
               // object written by VCloudOrganization only if GetOrganizationKey gives the same
               // key for this value as for the organization reference's href.
               _dataCreator.AddLinkProperty(organizationKey, organizationVdcKey, VIPropType._LINK_vCloud_Organization_);

               // provider vdc
               AddLinkToProviderVdc(organizationVdcKey, orgVdc, vdc);
            }
         }

         Utilities.BaseLog.WriteInfo("Organization VDCs saved.");
         return vdcList;
      }

      /// <summary>
      /// Tries the admin form first, because only AdminVdcType carries the network pool and
      /// provider VDC references used later. If that throws, it tries the generic form. If both
      /// throw, both warnings are logged and null is returned. The organizationKey parameter is
      /// used only in log text.
      /// </summary>
      private async Task<VdcType> GetVdcContainer(string organizationKey, ReferenceType organizationVdcReference, CancellationToken cancellationToken)
      {
         // check admin resource
         try
         {
            return await _connection.Client.GetResourceByReferenceAsync<AdminVdcType>(organizationVdcReference, cancellationToken);
         }
         catch (System.Exception e)
         {
            // Bug 661813: API returns wrong resource type for Org VDCs in a vCloud Director of version 9.x and earlier
            // so, in case of exception we will try to reretrieve resource as generic
            Utilities.BaseLog.WriteWarn($"Failed to retrieve Admin VDC for OrgVdc." +
                                        $"{System.Environment.NewLine}Key: {organizationKey}" +
                                        $"{System.Environment.NewLine}Name: {organizationVdcReference.name}", e);
         }

         // check generic resource
         try
         {
            return await _connection.Client.GetResourceByReferenceAsync<VdcType>(organizationVdcReference, cancellationToken);
         }
         catch (System.Exception e)
         {
            Utilities.BaseLog.WriteWarn($"Failed to retrieve VDC for OrgVdc." +
                                        $"{System.Environment.NewLine}Key: {organizationKey}" +
                                        $"{System.Environment.NewLine}Name: {organizationVdcReference.name}", e);
         }

         // Reached only when both fetches threw.
         return null;
      }

      /// <summary>
      /// Status is written unconditionally, even when null. Each of the nine usage, allocation and
      /// limit figures is written only when its Specified flag is set, as the ToString of the
      /// number.
      /// </summary>
      private void GetPropertiesFromRecord(string organizationKey, QueryResultAdminVdcRecordType adminVdcRecord)
      {
         if (adminVdcRecord is null)
         {
            return;
         }

         // status
         _dataCreator.AddProperty(organizationKey, VIPropType.status, adminVdcRecord.status);

         // cpu used
         if (adminVdcRecord.cpuUsedMhzSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.cpuUsedMhz, adminVdcRecord.cpuUsedMhz.ToString());
         }

         // memory used
         if (adminVdcRecord.memoryUsedMBSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.memoryUsedMB, adminVdcRecord.memoryUsedMB.ToString());
         }

         // storage used
         if (adminVdcRecord.storageUsedMBSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.storageUsedMB, adminVdcRecord.storageUsedMB.ToString());
         }

         // cpu allocation
         if (adminVdcRecord.cpuAllocationMhzSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.cpuAllocationMhz, adminVdcRecord.cpuAllocationMhz.ToString());
         }

         // memory allocation
         if (adminVdcRecord.memoryAllocationMBSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.memoryAllocationMB, adminVdcRecord.memoryAllocationMB.ToString());
         }

         // storage allocation
         if (adminVdcRecord.storageAllocationMBSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.storageAllocationMB, adminVdcRecord.storageAllocationMB.ToString());
         }

         // cpu limit
         if (adminVdcRecord.cpuLimitMhzSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.cpuLimitMhz, adminVdcRecord.cpuLimitMhz.ToString());
         }

         // memory limit
         if (adminVdcRecord.memoryLimitMBSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.memoryLimitMB, adminVdcRecord.memoryLimitMB.ToString());
         }

         // storage limit
         if (adminVdcRecord.storageLimitMBSpecified)
         {
            _dataCreator.AddProperty(organizationKey, VIPropType.storageLimitMB, adminVdcRecord.storageLimitMB.ToString());
         }
      }

      /// <summary>
      /// Called only with a non-null resource. The allocation model is written as is, while the
      /// network count and enabled flag depend on their Specified flags.
      /// </summary>
      private void GetVdcProperties(string key, VdcType vdcType)
      {
         // allocation model
         _dataCreator.AddProperty(key, VIPropType.AllocationModel, vdcType.AllocationModel);

         // networks count
         if (vdcType.UsedNetworkCountSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.UsedNetworkCount, vdcType.UsedNetworkCount.ToString());
         }

         // is enabled
         if (vdcType.IsEnabledSpecified)
         {
            _dataCreator.AddProperty(key, VIPropType.Enabled, vdcType.IsEnabled.ToString());
         }
      }

      /// <summary>
      /// Returns the network pool key or null. The href in the admin resource comes first and the
      /// record's networkPool field second. Example: when vdcType came from the generic fallback,
      /// the first branch fails its type test and the record's value is used. Finding neither logs
      /// a warning without an exception, and an exception is logged as a warning with that
      /// exception.
      /// </summary>
      private string GetNetworkPool(string organizationKey, QueryResultAdminVdcRecordType adminVdcRecord, VdcType vdcType)
      {
         try
         {
            // The type test is false both for a plain VdcType and for null, so a missing resource
            // goes straight to the record.
            if (vdcType is AdminVdcType vdc)
            {
               // retrieving the Network Pool from AdminVdcType
               string networkPoolUri = vdc.NetworkPoolReference?.href;
               if (!string.IsNullOrEmpty(networkPoolUri))
               {
                  return _keyGenerator.GetNetworkPoolKey(networkPoolUri);
               }
            }

            // or from the admin record type
            if (!string.IsNullOrEmpty(adminVdcRecord?.networkPool))
            {
               // The record's value goes through the same GetNetworkPoolKey as the resource href,
               // so both sources yield keys of the same form.
               return _keyGenerator.GetNetworkPoolKey(adminVdcRecord.networkPool);
            }

            // just log a warn
            WriteFailRetrieveNetworkPool(organizationKey, vdcType?.name);
            return null;
         }
         catch (System.Exception e)
         {
            // Bug 661813: API returns wrong resource type for Org VDCs in vCloud versions 9.x and earlier if resource not exist
            WriteFailRetrieveNetworkPool(organizationKey, vdcType?.name, e);
            return null;
         }
      }

      /// <summary>
      /// Links the VDC to its provider VDC, using the admin resource's ProviderVdcReference when it
      /// exists and the record's providerVdc field otherwise. Any exception while building the key
      /// or the link is logged as an error, and no link is added.
      /// </summary>
      private void AddLinkToProviderVdc(string organizationKey, QueryResultAdminVdcRecordType recordVdc, VdcType vdcType)
      {
         try
         {
            // 1. Get Provider Vdc from resource
            if (vdcType is AdminVdcType vdc)
            {
               // A null reference here falls back to the record, the same source used when the
               // resource is not an admin VDC.
               ReferenceType providerVdcReference = vdc.ProviderVdcReference;
               if (providerVdcReference is not null)
               {
                  string providerVdcKey = _keyGenerator.GetProviderVdcKey(providerVdcReference.href);
                  _dataCreator.AddLinkProperty(providerVdcKey, organizationKey, VIPropType._LINK_vCloud_ProviderVdc_);
               }
               else
               {
                  // 2. Get Provider Vdc from record
                  string providerVdcKey = _keyGenerator.GetProviderVdcKey(recordVdc.providerVdc);
                  _dataCreator.AddLinkProperty(providerVdcKey, organizationKey, VIPropType._LINK_vCloud_ProviderVdc_);
               }
            }
            else
            {
               // Bug 661813: API returns wrong resource type for Org VDCs in vCloud versions 9.x and earlier if resource not exist
               string providerVdcKey = _keyGenerator.GetProviderVdcKey(recordVdc.providerVdc);
               // Reached when vdcType is a generic VdcType or null. GetVdcContainer returns null
               // when both fetches fail.
               _dataCreator.AddLinkProperty(providerVdcKey, organizationKey, VIPropType._LINK_vCloud_ProviderVdc_);
            }
         }
         catch (System.Exception e)
         {
            Utilities.BaseLog.WriteError(e);
         }
      }

      /// <summary>
      /// Builds a warning with the key and name, printing "null" for a missing name, and attaches
      /// the exception only when one was passed.
      /// </summary>
      private void WriteFailRetrieveNetworkPool(string key, string name, System.Exception e = null)
      {
         string info = $"Failed to retrieve Network Pool for OrgVdc." +
                       $"{System.Environment.NewLine}Key: {key}" +
                       $"{System.Environment.NewLine}Name: {name ?? "null"}";

         if (e is null)
         {
            Utilities.BaseLog.WriteWarn(info);
         }
         else
         {
            Utilities.BaseLog.WriteWarn(info, e);
         }
      }
   }
}
