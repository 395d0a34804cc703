/*
 * Implements the fluent quota policy builder. One shPolicy and one shQuota share a Node whose
 * QuotaName is the current key: scope steps such as Host or User and the Quota steps both
 * overwrite it, and the shQuota then stores or reads a value under it. Apply hands the collected
 * map to the manager, whose Create methods match its keys against each new dispenser's host.
 * Nothing reaches the manager before Apply.
 */
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        private class shPolicy
            : nCommonPolicy,
              sPolicy<nCommonQuota, nManagementPolicy>,
              nManagementPolicy,
              sManagementPolicy<nManagementQuota, nHostPolicy>,
              nHostPolicy,
              sHostPolicy<nHostQuota, nUserPolicy>,
              nUserPolicy,
              sUserPolicy<nUserQuota>,
              nCommonPolicyApply,
              sPolicy<nCommonQuotaApply, nManagementPolicyApply>,
              sApply,
              nUserPolicyApply,
              sUserPolicy<nUserQuotaApply>,
              nHostPolicyApply,
              sHostPolicy<nHostQuotaApply, nUserPolicyApply>,
              nManagementPolicyApply,
              sManagementPolicy<nManagementQuotaApply, nHostPolicyApply>
        {
            #region Constructors
            private readonly Manager _manager;
            /// <summary>
            /// Shared with Quotas; the last scope or quota call decides which key a following Set
            /// or Get uses.
            /// </summary>
            private Manager.Node _node = new Manager.Node();

            public shPolicy(Manager manager)
            {
                _manager = manager;
                Quotas = new Manager.shQuota(_manager, this, _node);
            }
            #endregion

            #region Scope and QuotaName Node Setter
            private Manager.shQuota SetQuotaNode(string name)
            {
                _node.QuotaName = name;
                return Quotas;
            }

            private Manager.shPolicy SetScopeNode(string name)
            {
                _node.QuotaName = name;
                return this;
            }
            #endregion

            #region Quota
            private shQuota Quotas { get; }

            nCommonQuota sPolicy<nCommonQuota, nManagementPolicy>.Quota()
            {
                return SetQuotaNode("@root");
            }

            nHostPolicyApply sManagementPolicy<nManagementQuotaApply, nHostPolicyApply>.Host()
            {
                return SetScopeNode("@host");
            }

            nHostPolicyApply sManagementPolicy<nManagementQuotaApply, nHostPolicyApply>.Host(ulong id)
            {
                // Keyed by the host's name, looked up synchronously through the manager; a quota
                // under a host name reaches only dispensers for that host.
                return SetScopeNode((_manager as IManagerService).GetHost(id).Name);
            }

            nUserPolicyApply sHostPolicy<nHostQuotaApply, nUserPolicyApply>.User()
            {
                return SetScopeNode("@user");
            }

            nManagementPolicyApply sPolicy<nCommonQuotaApply, nManagementPolicyApply>.Management()
            {
                return this;
            }

            /// <summary>
            /// Returns the quota object without touching the key, so the quota is stored under the
            /// host scope's key set just before.
            /// </summary>
            nHostQuotaApply sHostPolicy<nHostQuotaApply, nUserPolicyApply>.Quota()
            {
                return Quotas;
            }

            nUserPolicy sHostPolicy<nHostQuota, nUserPolicy>.User()
            {
                return SetScopeNode("@user");
            }

            nManagementQuotaApply sManagementPolicy<nManagementQuotaApply, nHostPolicyApply>.Quota()
            {
                return SetQuotaNode("@wmi");
            }

            nHostPolicy sManagementPolicy<nManagementQuota, nHostPolicy>.Host()
            {
                return SetScopeNode("@host");
            }

            nHostPolicy sManagementPolicy<nManagementQuota, nHostPolicy>.Host(ulong id)
            {
                return SetScopeNode((_manager as IManagerService).GetHost(id).Name);
            }

            nManagementPolicy sPolicy<nCommonQuota, nManagementPolicy>.Management()
            {
                return this;
            }

            nManagementQuota sManagementPolicy<nManagementQuota, nHostPolicy>.Quota()
            {
                return SetQuotaNode("@wmi");
            }

            nHostQuota sHostPolicy<nHostQuota, nUserPolicy>.Quota()
            {
                return Quotas;
            }

            nUserQuota sUserPolicy<nUserQuota>.Quota()
            {
                return Quotas;
            }
            #endregion

            #region Host and User by instance or resource
            // A host or user scope is named after the host or user; a catalog resource is deployed (blocking) to
            // learn it.
            private string NameOf(System.Func<Apus.Catalog, Apus.Resource.Resource> resource) =>
                NameOf(resource(_manager._Catalog).Deploy().Result);

            /// <summary>
            /// A User gives its name; any other instance is cast to Host, and a type that is
            /// neither throws InvalidCastException.
            /// </summary>
            private static string NameOf(Apus.Instance.Instance instance) =>
                instance is Apus.Instance.User user ? user.Name : ((Apus.Instance.Host)instance).Name;

            /// <summary>
            /// The Apply-side interfaces follow the same key rules as the plain ones.
            /// </summary>
            nCommonQuotaApply sPolicy<nCommonQuotaApply, nManagementPolicyApply>.Quota() => SetQuotaNode("@root");

            nHostPolicy sManagementPolicy<nManagementQuota, nHostPolicy>.Host(Apus.Instance.Instance instance) => SetScopeNode(NameOf(instance));
            nHostPolicy sManagementPolicy<nManagementQuota, nHostPolicy>.Host(System.Func<Apus.Catalog, Apus.Resource.Resource> resource) => SetScopeNode(NameOf(resource));
            nHostPolicyApply sManagementPolicy<nManagementQuotaApply, nHostPolicyApply>.Host(Apus.Instance.Instance instance) => SetScopeNode(NameOf(instance));
            nHostPolicyApply sManagementPolicy<nManagementQuotaApply, nHostPolicyApply>.Host(System.Func<Apus.Catalog, Apus.Resource.Resource> resource) => SetScopeNode(NameOf(resource));

            /// <summary>
            /// Keyed by the user's name, looked up synchronously through the manager.
            /// </summary>
            nUserPolicy sHostPolicy<nHostQuota, nUserPolicy>.User(ulong id) => SetScopeNode((_manager as IManagerService).GetUser(id).Name);
            nUserPolicy sHostPolicy<nHostQuota, nUserPolicy>.User(Apus.Instance.Instance instance) => SetScopeNode(NameOf(instance));
            nUserPolicy sHostPolicy<nHostQuota, nUserPolicy>.User(System.Func<Apus.Catalog, Apus.Resource.Resource> resource) => SetScopeNode(NameOf(resource));
            nUserPolicyApply sHostPolicy<nHostQuotaApply, nUserPolicyApply>.User(ulong id) => SetScopeNode((_manager as IManagerService).GetUser(id).Name);
            nUserPolicyApply sHostPolicy<nHostQuotaApply, nUserPolicyApply>.User(Apus.Instance.Instance instance) => SetScopeNode(NameOf(instance));
            nUserPolicyApply sHostPolicy<nHostQuotaApply, nUserPolicyApply>.User(System.Func<Apus.Catalog, Apus.Resource.Resource> resource) => SetScopeNode(NameOf(resource));
            #endregion

            #region Apply
            /// <summary>
            /// The manager takes this builder's own dictionary, not a copy, so Set or Reset calls
            /// made on the same builder after Apply change the map later Create calls read.
            /// Dispensers created earlier keep the quotas they got when they were created.
            /// </summary>
            Task sApply.Apply()
            {
                _manager._Quotas = Quotas._quotas;
                return Task.CompletedTask;
            }
            #endregion

            #region nUserPolicyApply
            /// <summary>
            /// As with the plain user Quota(), the key stays as the user scope set it.
            /// </summary>
            nUserQuotaApply sUserPolicy<nUserQuotaApply>.Quota()
            {
                return Quotas;
            }
            #endregion
        }
    }
}
