/*
 * Records the users of organizations already fetched by VCloudOrganization.Load, giving each user
 * an object, its name and, when its user resource can be read, its full name, and links each user
 * to its organization. Load walks the organizations and their user references in order and awaits
 * one user resource at a time. GetUserResource turns any failure into a logged error and a null,
 * so one unreadable user does not stop the rest. The organization key comes from the admin
 * organization's href through the key generator.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Properties;
using Cyleno.Retriever.vCloud.Utils;
using DataSets; // DataCreator is 009's (namespace DataSets); Cyleno.Retriever.DataSets is declared nowhere.
using EvteTo.vCloud.Api.Schema;

namespace Cyleno.Retriever.vCloud.Retrievers
{
   public class VCloudUser
   {
      private readonly VCloudNotificator _vCloudNotificator;
      private readonly VCloudConnection _connection;
      private readonly DataCreator _dataCreator;
      private readonly VCloudKeyGenerator _keyGenerator;
      private readonly CancellationToken _cancellationToken;

      public VCloudUser(VCloudRetrieverConfig config)
      {
         _vCloudNotificator = config.VCloudNotificator;
         _connection = config.Connection;
         _dataCreator = config.DataCreator;
         _keyGenerator = config.KeyGenerator;
         _cancellationToken = config.CancellationToken;
      }

      /// <summary>
      /// The organizations are walked with foreach, so the list must not be null. An empty list
      /// writes nothing but the two log messages.
      /// </summary>
      public async Task Load(List<AdminOrgType> organizations)
      {
         _vCloudNotificator.DoProgress(Resources.RetrievingOrgUsers, 55);
         Utilities.BaseLog.WriteInfo("Start to retrieve Organization Users...");

         foreach (AdminOrgType org in organizations)
         {
            string orgKey = _keyGenerator.GetOrganizationKey(org.href);

            // save users
            var users = org.Users?.UserReference;
            // An organization with no user list, or whose user list has no user references, is
            // skipped and gets no users.
            if (users is null)
            {
               continue;
            }

            foreach (ReferenceType user in users)
            {
               string userKey = _keyGenerator.GetUserKey(user.href);
               _dataCreator.AddObject(userKey, VIObjectType.User, user.name);
               _dataCreator.AddProperty(userKey, VIPropType.Name, user.name, true);

               // user resource
               UserType userRes = await GetUserResource(user);
               // FullName is written only when the resource was read, while the link to the
               // organization below is added for every user either way.
               if (userRes is not null)
               {
                  _dataCreator.AddProperty(userKey, VIPropType.FullName, userRes.FullName);
               }

               // link to organization
               _dataCreator.AddLinkProperty(orgKey, userKey, VIPropType._LINK_vCloud_Organization_);
            }
         }

         Utilities.BaseLog.WriteInfo("Complete. Saving Organization Users...");
      }

      /// <summary>
      /// Returns the user resource, or null after logging an error that names the reference's href,
      /// name and type, each shown as "null" when missing.
      /// </summary>
      private async Task<UserType> GetUserResource(ReferenceType userReference)
      {
         try
         {
            return await _connection.Client.GetResourceByReferenceAsync<UserType>(userReference, _cancellationToken);
         }
         catch (System.Exception e)
         {
            Utilities.BaseLog.WriteError($"Failed to retrieve User by reference:" +
                                         $"{System.Environment.NewLine}Href: {userReference.href ?? "null"}" +
                                         $"{System.Environment.NewLine}Name: {userReference.name ?? "null"}" +
                                         $"{System.Environment.NewLine}Type: {userReference.type ?? "null"}", e);
         }

         return null;
      }
   }
}
