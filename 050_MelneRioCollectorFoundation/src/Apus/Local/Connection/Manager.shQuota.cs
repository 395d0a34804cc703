/*
 * Implements the quota end of the policy builder: one object answers every quota interface, from
 * common down to user level, in both the plain and the Apply forms. All Set, Get and Reset calls
 * act on one dictionary under the key held in the Node shared with shPolicy, and each returns that
 * shPolicy so the chain continues at policy level.
 */
using System.Collections.Generic;
using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        private class shQuota
            : nCommonQuota,
              sQuotaAccess<nCommonPolicyApply, nCommonPolicy>,
              sQuotaDefault<nCommonPolicyApply, nCommonQuotaDefault>,
              nManagementQuota,
              sQuotaAccess<nManagementPolicyApply, nManagementPolicy>,
              sQuotaDefault<nManagementPolicyApply, nManagementQuotaDefault>,
              nHostQuota,
              sQuotaAccess<nHostPolicyApply, nHostPolicy>,
              sQuotaDefault<nHostPolicyApply, nHostQuotaDefault>,
              nUserQuota,
              sQuotaAccess<nUserPolicyApply, nUserPolicy>,
              sQuotaDefault<nUserPolicyApply, nUserQuotaDefault>,
              nCommonQuotaDefault,
              nManagementQuotaDefault,
              nUserQuotaDefault,
              nHostQuotaDefault,
              nCommonQuotaApply,
              sQuotaAccess<nCommonPolicyApply, nCommonPolicyApply>,
              sQuotaDefault<nCommonPolicyApply, nCommonQuotaDefaultApply>,
              nManagementQuotaApply,
              sQuotaAccess<nManagementPolicyApply, nManagementPolicyApply>,
              sQuotaDefault<nManagementPolicyApply, nManagementQuotaDefaultApply>,
              nHostQuotaApply,
              sQuotaAccess<nHostPolicyApply, nHostPolicyApply>,
              sQuotaDefault<nHostPolicyApply, nHostQuotaDefaultApply>,
              nUserQuotaApply,
              sQuotaAccess<nUserPolicyApply, nUserPolicyApply>,
              sQuotaDefault<nUserPolicyApply, nUserQuotaDefaultApply>,
              nCommonQuotaDefaultApply,
              nManagementQuotaDefaultApply,
              nHostQuotaDefaultApply,
              nUserQuotaDefaultApply
        {
            // Written by shPolicy before this object is reached; read here on each call.
            private Manager.Node _node;

            #region Main Stuff
            // Public so that shPolicy.Apply can hand this very dictionary to the manager. Keys are
            // @root, @wmi, @host, @user, or a host or user name; values become dispenser quota
            // limits.
            public readonly Dictionary<string, uint> _quotas = new();

            // The policy and node are the creating shPolicy and its own node, so this object
            // serves that one builder.
            public shQuota(Manager manager, Manager.shPolicy policy, Manager.Node node)
            {
                Policy = policy;
                _node = node;
            }

            private Manager.shPolicy Policy { get; }

            // A value inserts or overwrites; null removes the key. Example under @wmi: Set(4)
            // gives {@wmi: 4}, Set(6) makes it 6, Set(null) empties the map, and Get then yields
            // null.
            private Manager.shPolicy SetValue(uint? value)
            {
                if (value.HasValue)
                {
                    // Only the latest value per key survives, so repeated Set calls at one scope
                    // do not add up.
                    if (_quotas.ContainsKey(_node.QuotaName))
                        _quotas[_node.QuotaName] = value.Value;
                    else
                        _quotas.Add(_node.QuotaName, value.Value);
                }
                else
                {
                    // Dictionary.Remove returns false for a missing key rather than throwing, so
                    // Reset on an unset key has no effect.
                    _quotas.Remove(_node.QuotaName);
                }
                return Policy;
            }


            // The value recorded under the current key, or null where none is.
            private Manager.shPolicy GetValue(out uint? value)
            {
                // Reading leaves the map unchanged, so Get can sit between Set calls without side
                // effects.
                value = _quotas.TryGetValue(_node.QuotaName, out var quota) ? quota : null;
                return Policy;
            }

            #endregion

            #region Get, Reset, Default
            // The Get overloads differ only in the interface they return; each reads through
            // GetValue under the current key.
            nCommonPolicy sQuotaAccess<nCommonPolicyApply, nCommonPolicy>.Get(out uint? value) => GetValue(out value);
            nCommonPolicyApply sQuotaAccess<nCommonPolicyApply, nCommonPolicyApply>.Get(out uint? value) => GetValue(out value);
            // Reset is Set(null): it removes the current key, so no quota under it is stored or
            // later applied.
            nCommonPolicyApply sQuotaDefault<nCommonPolicyApply, nCommonQuotaDefault>.Reset() => SetValue(null);
            nCommonPolicyApply sQuotaDefault<nCommonPolicyApply, nCommonQuotaDefaultApply>.Reset() => SetValue(null);
            // The default quota of the scope is set and read under the scope's key, as the quota itself.
            nCommonQuotaDefault sQuotaDefault<nCommonPolicyApply, nCommonQuotaDefault>.Default() => this;
            // Both Default forms return this object, typed to the default interfaces.
            nCommonQuotaDefaultApply sQuotaDefault<nCommonPolicyApply, nCommonQuotaDefaultApply>.Default() => this;

            // Management-level entries use whatever key the node holds, normally @wmi after the
            // management-level Quota().
            nManagementPolicy sQuotaAccess<nManagementPolicyApply, nManagementPolicy>.Get(out uint? value) => GetValue(out value);
            nManagementPolicyApply sQuotaAccess<nManagementPolicyApply, nManagementPolicyApply>.Get(out uint? value) => GetValue(out value);
            nManagementPolicyApply sQuotaDefault<nManagementPolicyApply, nManagementQuotaDefault>.Reset() => SetValue(null);
            nManagementPolicyApply sQuotaDefault<nManagementPolicyApply, nManagementQuotaDefaultApply>.Reset() => SetValue(null);
            // The default quota of the scope is set and read under the scope's key, as the quota itself.
            nManagementQuotaDefault sQuotaDefault<nManagementPolicyApply, nManagementQuotaDefault>.Default() => this;
            nManagementQuotaDefaultApply sQuotaDefault<nManagementPolicyApply, nManagementQuotaDefaultApply>.Default() => this;

            // Host-level entries: the key is @host or a host name, written by the host scope step.
            nHostPolicy sQuotaAccess<nHostPolicyApply, nHostPolicy>.Get(out uint? value) => GetValue(out value);
            nHostPolicyApply sQuotaAccess<nHostPolicyApply, nHostPolicyApply>.Get(out uint? value) => GetValue(out value);
            nHostPolicyApply sQuotaDefault<nHostPolicyApply, nHostQuotaDefault>.Reset() => SetValue(null);
            nHostPolicyApply sQuotaDefault<nHostPolicyApply, nHostQuotaDefaultApply>.Reset() => SetValue(null);
            // The default quota of the scope is set and read under the scope's key, as the quota itself.
            nHostQuotaDefault sQuotaDefault<nHostPolicyApply, nHostQuotaDefault>.Default() => this;
            nHostQuotaDefaultApply sQuotaDefault<nHostPolicyApply, nHostQuotaDefaultApply>.Default() => this;

            // User-level entries: the key is @user or a user name.
            nUserPolicy sQuotaAccess<nUserPolicyApply, nUserPolicy>.Get(out uint? value) => GetValue(out value);
            nUserPolicyApply sQuotaAccess<nUserPolicyApply, nUserPolicyApply>.Get(out uint? value) => GetValue(out value);
            nUserPolicyApply sQuotaDefault<nUserPolicyApply, nUserQuotaDefault>.Reset() => SetValue(null);
            nUserPolicyApply sQuotaDefault<nUserPolicyApply, nUserQuotaDefaultApply>.Reset() => SetValue(null);
            // The default quota of the scope is set and read under the scope's key, as the quota itself.
            nUserQuotaDefault sQuotaDefault<nUserPolicyApply, nUserQuotaDefault>.Default() => this;
            nUserQuotaDefaultApply sQuotaDefault<nUserPolicyApply, nUserQuotaDefaultApply>.Default() => this;
            #endregion

            #region nCommonQuota
            // The eight Set methods all call SetValue; their return types only steer which policy
            // methods the chain offers next.
            nCommonPolicyApply sQuotaAccess<nCommonPolicyApply, nCommonPolicy>.Set(uint? value)
            {
                return SetValue(value);
            }
            #endregion

            #region nUserQuotaApply
            nUserPolicyApply sQuotaAccess<nUserPolicyApply, nUserPolicyApply>.Set(uint? value)
            {
                return SetValue(value);
            }
            #endregion

            #region nHostQuotaApply
            nHostPolicyApply sQuotaAccess<nHostPolicyApply, nHostPolicyApply>.Set(uint? value)
            {
                return SetValue(value);
            }
            #endregion

            #region nManagementQuotaApply
            nManagementPolicyApply sQuotaAccess<nManagementPolicyApply, nManagementPolicyApply>.Set(uint? value)
            {
                return SetValue(value);
            }
            #endregion

            #region nCommonQuotaApply
            nCommonPolicyApply sQuotaAccess<nCommonPolicyApply, nCommonPolicyApply>.Set(uint? value)
            {
                return SetValue(value);
            }
            #endregion

            #region nUserQuota
            nUserPolicyApply sQuotaAccess<nUserPolicyApply, nUserPolicy>.Set(uint? value)
            {
                return SetValue(value);
            }
            #endregion

            #region nHostQuota
            nHostPolicyApply sQuotaAccess<nHostPolicyApply, nHostPolicy>.Set(uint? value)
            {
                return SetValue(value);
            }
            #endregion

            #region nManagementQuota
            // Example: after the management-level Quota() set the key to @wmi, Set(3) here leaves
            // {@wmi: 3} in the map for Apply.
            nManagementPolicyApply sQuotaAccess<nManagementPolicyApply, nManagementPolicy>.Set(uint? value)
            {
                return SetValue(value);
            }
            #endregion
        }
    }
}
