/*
 * Collects the organizations of the connected vCloud site, skipping the one named System, and
 * records each one as an object with its name, lease, quota and enabled settings, linked under the
 * root object passed in. Load reads the organization references from the admin service, fetches
 * each full admin organization resource in turn, and hands it to SavePolicyToDataCreator, which
 * writes only the settings that the resource marks as specified. The returned list holds the
 * fetched admin organizations, and VCloudUser.Load takes such a list to find each organization's
 * users. All five fields come from the config, so retrievers built from the same config share one
 * DataCreator and one key generator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.EvteTo.vCloud.Api;
using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Infos;
using Cyleno.Retriever.vCloud.Properties;
using Cyleno.Retriever.vCloud.Utils;
using DataSets; // DataCreator is 009's (namespace DataSets); Cyleno.Retriever.DataSets is declared nowhere.
using EvteTo.vCloud.Api.Schema;
using Query = MelneRio.EvteTo.vCloud.Api.Query;

namespace Cyleno.Retriever.vCloud.Retrievers
{
   public class VCloudOrganization
   {
      private readonly VCloudNotificator _vCloudNotificator;
      private readonly VCloudConnection _connection;
      private readonly DataCreator _dataCreator;
      private readonly VCloudKeyGenerator _keyGenerator;
      private readonly CancellationToken _cancellationToken;

      public VCloudOrganization(VCloudRetrieverConfig config)
      {
         _vCloudNotificator = config.VCloudNotificator;
         _connection = config.Connection;
         _dataCreator = config.DataCreator;
         _keyGenerator = config.KeyGenerator;
         _cancellationToken = config.CancellationToken;
      }

      /// <summary>
      /// Returns the admin organizations that could be fetched, in reference order. It never adds
      /// the System organization or any organization whose resource came back null.
      /// </summary>
      public async Task<List<AdminOrgType>> Load(RootObjectInfo root)
      {
         _vCloudNotificator.DoProgress(Resources.RetrievingOrganizations, 20);
         Utilities.BaseLog.WriteInfo("Start to retrieve Organizations...");

         // This call sits outside the try block, so a failure here reaches the caller instead of
         // being logged and answered with an empty list.
         VCloudType result = await _connection.AdminService.GetAsync(_cancellationToken);
         // A null at any level of the result, or no references at all, gives an empty array, so
         // the loop is skipped and an empty list is returned.
         OrganizationReferenceType[] references = result?.OrganizationReferences?.OrganizationReference?.ToArray() ?? Array.Empty<OrganizationReferenceType>();
         List<AdminOrgType> organizations = new List<AdminOrgType>(references.Length);

         // The try block wraps the whole loop, so the first exception stops every organization
         // after it, not just the current one.
         try
         {
            foreach (OrganizationReferenceType reference in references)
            {
               string name = reference.name;
               // The comparison ignores case, so "System", "SYSTEM" and "system" are all skipped
               // before any object is written for them.
               if (string.Equals(name, "System", StringComparison.InvariantCultureIgnoreCase))
               {
                  continue;
               }

               string uri = reference.href;
               string key = _keyGenerator.GetOrganizationKey(uri);
               // The object and its name are written before the resource is fetched, so an
               // organization whose fetch returns null still appears, with only its name and its
               // link.
               _dataCreator.AddObject(key, VIObjectType.vCloud_Organization, name);
               _dataCreator.AddProperty(key, VIPropType.Name, name, true);

               // only admin organization resource contains policy
               AdminOrgType organization = await _connection.Client.GetResourceByReferenceAsync<AdminOrgType>(reference, _cancellationToken);
               // A null resource leaves the organization out of the returned list, so VCloudUser
               // will not see it and it gets no policy properties.
               if (organization != null)
               {
                  organizations.Add(organization);
                  SavePolicyToDataCreator(organization, key);
               }

               // The link to the root is added for every organization that is not skipped, whether
               // or not its resource was read.
               _dataCreator.AddLinkProperty(root.Key, key, VIPropType._LINK_vCloudVcd_);
            }
         }
         catch (Exception e)
         {
            Utilities.BaseLog.WriteError("Failed to load organizations", e);
            // Returns whatever was collected before the failure, and the completion message below
            // is not logged.
            return organizations;
         }

         Utilities.BaseLog.WriteInfo("Complete. Saving Organizations...");
         return organizations;
      }

      /// <summary>
      /// Writes the lease, template lease and general quota settings, plus the enabled flag, as
      /// string properties of the organization key. A settings group that is null is skipped, and
      /// inside a group each value is written only when its Specified flag is set, so an unset
      /// value adds no property instead of a default zero or False.
      /// </summary>
      private void SavePolicyToDataCreator(AdminOrgType organization, string organizationKey)
      {
         OrgSettingsType settings = organization.Settings;

         // policies
         OrgLeaseSettingsType vAppLeaseSettings = settings.VAppLeaseSettings;
         if (vAppLeaseSettings is not null)
         {
            // deployment lease
            if (vAppLeaseSettings.DeploymentLeaseSecondsSpecified)
            {
               _dataCreator.AddProperty(organizationKey, VIPropType.vAppDeploymentLeaseSeconds, vAppLeaseSettings.DeploymentLeaseSeconds.ToString());
            }

            // storage lease
            if (vAppLeaseSettings.StorageLeaseSecondsSpecified)
            {
               _dataCreator.AddProperty(organizationKey, VIPropType.vAppStorageLeaseSeconds, vAppLeaseSettings.StorageLeaseSeconds.ToString());
            }

            // delete on expiration
            if (vAppLeaseSettings.DeleteOnStorageLeaseExpirationSpecified)
            {
               _dataCreator.AddProperty(organizationKey, VIPropType.vAppDeleteOnStorageLeaseExpiration, vAppLeaseSettings.DeleteOnStorageLeaseExpiration.ToString());
            }
         }

         OrgVAppTemplateLeaseSettingsType vAppTemplateLeaseSettings = settings.VAppTemplateLeaseSettings;
         if (vAppTemplateLeaseSettings is not null)
         {
            if (vAppTemplateLeaseSettings.StorageLeaseSecondsSpecified)
            {
               _dataCreator.AddProperty(organizationKey, VIPropType.vAppTemplateStorageLeaseSeconds, vAppTemplateLeaseSettings.StorageLeaseSeconds.ToString());
            }

            if (vAppTemplateLeaseSettings.DeleteOnStorageLeaseExpirationSpecified)
            {
               _dataCreator.AddProperty(organizationKey, VIPropType.vAppTemplateDeleteOnStorageLeaseExpiration, vAppTemplateLeaseSettings.DeleteOnStorageLeaseExpiration.ToString());
            }
         }

         // general
         OrgGeneralSettingsType generalSettings = settings.OrgGeneralSettings;
         if (generalSettings is not null)
         {
            if (generalSettings.DeployedVMQuotaSpecified)
            {
               _dataCreator.AddProperty(organizationKey, VIPropType.DeployedVMQuota, generalSettings.DeployedVMQuota.ToString());
            }

            if (generalSettings.StoredVmQuotaSpecified)
            {
               _dataCreator.AddProperty(organizationKey, VIPropType.StoredVmQuota, generalSettings.StoredVmQuota.ToString());
            }
         }

         // is enabled
         if (organization.IsEnabledSpecified)
         {
            // bool.ToString gives "True" or "False", and this is the same Enabled property that
            // VCloudOrganizationVdc writes for VDCs.
            _dataCreator.AddProperty(organizationKey, VIPropType.Enabled, organization.IsEnabled.ToString());
         }
      }
   }
}
