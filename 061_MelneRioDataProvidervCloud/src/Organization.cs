/*
 * Represents a cloud organization as a managed reference with a fixed Type and a Value taken from
 * its href. One constructor fills it from a query record. The other uses the full admin
 * organization and also derives the directory domain name from its LDAP settings. Both refresh the
 * task status from the service's task cache. Users and lower-cased org user names are added
 * afterwards and read back as array copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.Enums;
using MelneRio.EvteTo.vCloud.Api;

namespace MelneRio.DataProvider.vCloud
{
   class Organization : MoRef, IVcdOrganization
   {
      internal static string type_name = "CylenoVcdOrganization";

      Service m_Service;

      VcdTaskStatus m_TaskStatus;
      /// <summary>
      /// Exposes the task status enum as its integer value.
      /// </summary>
      int IVcdOrganization.TaskStatus => ((int)m_TaskStatus);

      string m_TaskStatusMessage = String.Empty;

      List<IPermission> m_Users = new List<IPermission>();

      global::EvteTo.vCloud.Api.Schema.QueryResultOrgRecordType m_Record;
      global::EvteTo.vCloud.Api.Schema.AdminOrgType m_Source;

      List<string> m_OrgUsers = new List<string>();

      string m_DomainName;

      public Organization(Service i_Service, global::EvteTo.vCloud.Api.Schema.QueryResultOrgRecordType i_Source)
      {
         this.m_Service = i_Service;
         this.Update(i_Source);
      }

      public Organization(Service i_Service, global::EvteTo.vCloud.Api.Schema.AdminOrgType i_Source, string i_SystemDomainName)
      {
         this.m_Service = i_Service;
         this.Update(i_Source, i_SystemDomainName);
      }

      public void Update(global::EvteTo.vCloud.Api.Schema.QueryResultOrgRecordType i_Source)
      {
         this.Type = type_name;
         this.Value = HrefToMorefValue(i_Source.href);
         this.m_Record = i_Source;

         EntityManager.GetEntityTaskStatus(i_Source.AnyAttribute, this.m_Service.TaskCache, out this.m_TaskStatus, out this.m_TaskStatusMessage);
      }

      public void Update(global::EvteTo.vCloud.Api.Schema.AdminOrgType i_Source, string i_SystemDomainName)
      {
         this.Type = type_name;
         this.Value = HrefToMorefValue(i_Source.href);
         this.m_Source = i_Source;

         try
         {
            // SYSTEM mode uses the system domain name unless a custom users OU is set, in which
            // case the DNS domain comes from that distinguished name. CUSTOM mode reads the domain
            // from the search base, but only for a valid connector type; otherwise m_DomainName
            // keeps its previous value. Any other mode clears it.
            var ldapSettings = m_Source.Settings.OrgLdapSettings;

            switch (ldapSettings.OrgLdapMode)
            {
               case "SYSTEM":
                  this.m_DomainName = String.IsNullOrWhiteSpace(ldapSettings.CustomUsersOu) ? i_SystemDomainName : new DnParser.DistinguishedName(ldapSettings.CustomUsersOu).GetDNSDomainName();
                  break;
               case "CUSTOM":
                  var ldapConfi = ldapSettings.CustomOrgLdapSettings;
                  if (ldapConfi != null && EntityManager.IsLdapTypeValid(ldapConfi.ConnectorType))
                  {
                     this.m_DomainName = new DnParser.DistinguishedName(ldapConfi.SearchBase).GetDNSDomainName();
                  }
                  break;
               default:
                  this.m_DomainName = String.Empty;
                  break;
            }
         }
         catch (Exception ex)
         {
            // On any failure the domain is left empty and the error is logged, so the update still
            // goes on to read the task status.
            this.m_DomainName = String.Empty;
            Log.Instance.Error(ex, $"Failed to get domain for organization {m_Source.name}");
         }

         EntityManager.GetEntityTaskStatus(i_Source.AnyAttribute, this.m_Service.TaskCache, out this.m_TaskStatus, out this.m_TaskStatusMessage);
      }

      public void AddUser(IPermission i_Value)
      {
         m_Users.Add(i_Value);
      }

      public void AddOrgUser(string i_UserName)
      {
         // Names are stored lower-cased, so Admin and ADMIN both become admin, and the list keeps
         // duplicates.
         m_OrgUsers.Add(i_UserName.ToLower());
      }

      public string[] OrgUsers 
      { 
         // Returns a copy, so callers cannot change the stored list.
         get { return m_OrgUsers.ToArray(); }
      }

      public IPermission[] Users
      {
         get { return m_Users == null ? Array.Empty<IPermission>() : m_Users.ToArray(); }
      }

      public static string HrefToMorefValue(string i_Href)
      {
         // Takes the id from the href, using /org/ as the marker.
         return EntityManager.GetMorefValueFromHref(i_Href, @"/org/");
      }

      public string Name => m_Source.name;
      public IMoRef Parent => null;

      public bool IsEnabled => m_Source.IsEnabled;

      public string Href => m_Source.href;
      /// <summary>
      /// Gives 0 when the organization has no catalogs element or no reference list.
      /// </summary>
      public int NumberOfCatalogs => m_Source.Catalogs?.CatalogReference?.Count ?? 0;
      public string TaskStatusMessage => m_TaskStatusMessage;
   }
}
