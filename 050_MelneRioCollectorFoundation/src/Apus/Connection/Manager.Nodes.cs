namespace MelneRio.Collector.Foundation.Apus.Connection;

/// <summary>
/// The steps of the manager's fluent chains: each step combines the s* contracts below Manager, and its name says
/// where in the chain it stands (the local manager's sh* builders implement them).
/// </summary>
partial class Manager
{
    // Priority(...) -> Management()
    public interface nType : sType<nManagementDefalut> { }

    // Management(): Host -> User -> Namespace -> tuning and Create
    public interface nManagementDefalut : sHost<nRemote> { }
    public interface nRemote : sUser<nNamespace> { }
    public interface nNamespace : sNamespace<nManagementTune> { }
    public interface nManagementTune : sManagementTune<nManagementConnection, nManagementEnumeration, nManagementInvocation>, sCreate { }
    public interface nManagementConnection : sManagementConnectionTune<nManagementTune> { }
    public interface nManagementEnumeration : sManagementEnumerationTune<nManagementTune> { }
    public interface nManagementInvocation : sManagementInvocationTune<nManagementTune> { }

    // gRPC(): Host -> User -> Create
    public interface nGrpcDefault : sHost<nUser> { }
    public interface nUser : sUser<sCreate> { }

    // Default(): the manager-wide defaults
    public interface nRootDefalut : sRootDefault<nPriorityDefalut>, sRootManagementDefalut<nManagementConnection, nManagementEnumeration, nManagementInvocation> { }
    public interface nPriorityDefalut : sPriorityDefalut<nRootDefalut> { }

    // Policy(): scopes (common -> management -> host -> user) and their quotas; after a first Set the chain can Apply
    public interface nCommonPolicy : sPolicy<nCommonQuota, nManagementPolicy> { }
    public interface nManagementPolicy : sManagementPolicy<nManagementQuota, nHostPolicy> { }
    public interface nHostPolicy : sHostPolicy<nHostQuota, nUserPolicy> { }
    public interface nUserPolicy : sUserPolicy<nUserQuota> { }

    public interface nCommonPolicyApply : sPolicy<nCommonQuotaApply, nManagementPolicyApply>, sApply { }
    public interface nManagementPolicyApply : sManagementPolicy<nManagementQuotaApply, nHostPolicyApply>, sApply { }
    public interface nHostPolicyApply : sHostPolicy<nHostQuotaApply, nUserPolicyApply>, sApply { }
    public interface nUserPolicyApply : sUserPolicy<nUserQuotaApply>, sApply { }

    public interface nCommonQuota : sQuotaAccess<nCommonPolicyApply, nCommonPolicy>, sQuotaDefault<nCommonPolicyApply, nCommonQuotaDefault> { }
    public interface nManagementQuota : sQuotaAccess<nManagementPolicyApply, nManagementPolicy>, sQuotaDefault<nManagementPolicyApply, nManagementQuotaDefault> { }
    public interface nHostQuota : sQuotaAccess<nHostPolicyApply, nHostPolicy>, sQuotaDefault<nHostPolicyApply, nHostQuotaDefault> { }
    public interface nUserQuota : sQuotaAccess<nUserPolicyApply, nUserPolicy>, sQuotaDefault<nUserPolicyApply, nUserQuotaDefault> { }

    public interface nCommonQuotaApply : sQuotaAccess<nCommonPolicyApply, nCommonPolicyApply>, sQuotaDefault<nCommonPolicyApply, nCommonQuotaDefaultApply> { }
    public interface nManagementQuotaApply : sQuotaAccess<nManagementPolicyApply, nManagementPolicyApply>, sQuotaDefault<nManagementPolicyApply, nManagementQuotaDefaultApply> { }
    public interface nHostQuotaApply : sQuotaAccess<nHostPolicyApply, nHostPolicyApply>, sQuotaDefault<nHostPolicyApply, nHostQuotaDefaultApply> { }
    public interface nUserQuotaApply : sQuotaAccess<nUserPolicyApply, nUserPolicyApply>, sQuotaDefault<nUserPolicyApply, nUserQuotaDefaultApply> { }

    // Default() of a quota: the default quota of the scope, set and applied like the quota itself
    public interface nCommonQuotaDefault : sQuotaAccess<nCommonPolicyApply, nCommonPolicy> { }
    public interface nManagementQuotaDefault : sQuotaAccess<nManagementPolicyApply, nManagementPolicy> { }
    public interface nHostQuotaDefault : sQuotaAccess<nHostPolicyApply, nHostPolicy> { }
    public interface nUserQuotaDefault : sQuotaAccess<nUserPolicyApply, nUserPolicy> { }
    public interface nCommonQuotaDefaultApply : sQuotaAccess<nCommonPolicyApply, nCommonPolicyApply> { }
    public interface nManagementQuotaDefaultApply : sQuotaAccess<nManagementPolicyApply, nManagementPolicyApply> { }
    public interface nHostQuotaDefaultApply : sQuotaAccess<nHostPolicyApply, nHostPolicyApply> { }
    public interface nUserQuotaDefaultApply : sQuotaAccess<nUserPolicyApply, nUserPolicyApply> { }
}
