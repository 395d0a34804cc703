namespace Evteto.Calderex.Vim {
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// Service contract of the vSAN management and health API (vsan port, /vsanHealth on vCenter, /vsan on a host).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [ServiceContract(Namespace="urn:vsan", ConfigurationName="Evteto.Calderex.Vim.VsanhealthPortType")]
    [XmlSerializerFormat(SupportFaults=true)]
    [ServiceKnownType("GetKnownTypes", typeof(VimKnownTypes))]
    public interface VsanhealthPortType {

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanPostConfigForVcsa(ManagedObjectReference _this, VsanVcPostDeployConfigSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanPostConfigForVcsaAsync(ManagedObjectReference _this, VsanVcPostDeployConfigSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVcsaGetBootstrapProgressResponse VsanVcsaGetBootstrapProgress(VsanVcsaGetBootstrapProgressRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVcsaGetBootstrapProgressResponse> VsanVcsaGetBootstrapProgressAsync(VsanVcsaGetBootstrapProgressRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanDownloadFileServiceOvf(ManagedObjectReference _this, string downloadUrl);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanDownloadFileServiceOvfAsync(ManagedObjectReference _this, string downloadUrl);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryFileServiceOvfsResponse VsanQueryFileServiceOvfs(VsanQueryFileServiceOvfsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryFileServiceOvfsResponse> VsanQueryFileServiceOvfsAsync(VsanQueryFileServiceOvfsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanFindOvfDownloadUrl(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanFindOvfDownloadUrlAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanFileServicePreflightCheckResult VsanPerformFileServiceEnablePreflightCheck(ManagedObjectReference _this, ManagedObjectReference cluster, VsanFileServiceDomainConfig domainConfig, ManagedObjectReference network, string scope, string domainUuid);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanFileServicePreflightCheckResult> VsanPerformFileServiceEnablePreflightCheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanFileServiceDomainConfig domainConfig, ManagedObjectReference network, string scope, string domainUuid);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanClusterCreateFsDomain(ManagedObjectReference _this, VsanFileServiceDomainConfig domainConfig, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanClusterCreateFsDomainAsync(ManagedObjectReference _this, VsanFileServiceDomainConfig domainConfig, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanClusterReconfigureFsDomainResponse VsanClusterReconfigureFsDomain(VsanClusterReconfigureFsDomainRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanClusterReconfigureFsDomainResponse> VsanClusterReconfigureFsDomainAsync(VsanClusterReconfigureFsDomainRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanClusterRemoveFsDomain(ManagedObjectReference _this, string domainUuid, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanClusterRemoveFsDomainAsync(ManagedObjectReference _this, string domainUuid, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanClusterQueryFsDomainsResponse VsanClusterQueryFsDomains(VsanClusterQueryFsDomainsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanClusterQueryFsDomainsResponse> VsanClusterQueryFsDomainsAsync(VsanClusterQueryFsDomainsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanCreateFileShare(ManagedObjectReference _this, VsanFileShareConfig config, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanCreateFileShareAsync(ManagedObjectReference _this, VsanFileShareConfig config, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanReconfigureFileShareResponse VsanReconfigureFileShare(VsanReconfigureFileShareRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanReconfigureFileShareResponse> VsanReconfigureFileShareAsync(VsanReconfigureFileShareRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanClusterRemoveShare(ManagedObjectReference _this, string shareUuid, ManagedObjectReference cluster, bool force);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanClusterRemoveShareAsync(ManagedObjectReference _this, string shareUuid, ManagedObjectReference cluster, bool force);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        FileShareQueryResult VsanClusterQueryFileShares(ManagedObjectReference _this, VsanFileShareQuerySpec querySpec, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<FileShareQueryResult> VsanClusterQueryFileSharesAsync(ManagedObjectReference _this, VsanFileShareQuerySpec querySpec, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanUpgradeFsvm(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanUpgradeFsvmAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanRebalanceFileService(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanRebalanceFileServiceAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanClusterCreateShareSnapshot(ManagedObjectReference _this, VsanFileShareSnapshotConfig config, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanClusterCreateShareSnapshotAsync(ManagedObjectReference _this, VsanFileShareSnapshotConfig config, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanClusterRemoveShareSnapshot(ManagedObjectReference _this, string shareUuid, string snapshotName, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanClusterRemoveShareSnapshotAsync(ManagedObjectReference _this, string shareUuid, string snapshotName, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanFileShareSnapshotQueryResult VsanClusterQueryShareSnapshots(ManagedObjectReference _this, VsanFileShareSnapshotQuerySpec querySpec, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanFileShareSnapshotQueryResult> VsanClusterQueryShareSnapshotsAsync(ManagedObjectReference _this, VsanFileShareSnapshotQuerySpec querySpec, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanMigrateVmsToVdsResponse VsanMigrateVmsToVds(VsanMigrateVmsToVdsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanMigrateVmsToVdsResponse> VsanMigrateVmsToVdsAsync(VsanMigrateVmsToVdsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanCompleteMigrateVmsToVds(ManagedObjectReference _this, string jobId, string newState);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanCompleteMigrateVmsToVdsAsync(ManagedObjectReference _this, string jobId, string newState);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanPerformResourceCheck(ManagedObjectReference _this, VsanResourceCheckSpec resourceCheckSpec, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanPerformResourceCheckAsync(ManagedObjectReference _this, VsanResourceCheckSpec resourceCheckSpec, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanResourceCheckStatus VsanGetResourceCheckStatus(ManagedObjectReference _this, VsanResourceCheckSpec resourceCheckSpec, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanResourceCheckStatus> VsanGetResourceCheckStatusAsync(ManagedObjectReference _this, VsanResourceCheckSpec resourceCheckSpec, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanHostPerformResourceCheck(ManagedObjectReference _this, VsanResourceCheckSpec resourceCheckSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanHostPerformResourceCheckAsync(ManagedObjectReference _this, VsanResourceCheckSpec resourceCheckSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanHostCancelResourceCheck(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanHostCancelResourceCheckAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVdsGetMigrationPlanResponse VsanVdsGetMigrationPlan(VsanVdsGetMigrationPlanRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVdsGetMigrationPlanResponse> VsanVdsGetMigrationPlanAsync(VsanVdsGetMigrationPlanRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVdsMigrateVssResponse VsanVdsMigrateVss(VsanVdsMigrateVssRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVdsMigrateVssResponse> VsanVdsMigrateVssAsync(VsanVdsMigrateVssRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVssMigrateVdsResponse VsanVssMigrateVds(VsanVssMigrateVdsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVssMigrateVdsResponse> VsanVssMigrateVdsAsync(VsanVssMigrateVdsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanRollbackVdsToVss(ManagedObjectReference _this, ManagedObjectReference task);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanRollbackVdsToVssAsync(ManagedObjectReference _this, ManagedObjectReference task);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanUpgradeSystemPreflightCheckResult PerformVsanUpgradePreflightCheck(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanUpgradeSystemPreflightCheckResult> PerformVsanUpgradePreflightCheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanUpgradeSystemUpgradeStatus QueryVsanUpgradeStatus(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanUpgradeSystemUpgradeStatus> QueryVsanUpgradeStatusAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        PerformVsanUpgrade_TaskResponse1 PerformVsanUpgrade_Task(PerformVsanUpgrade_TaskRequest1 request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<PerformVsanUpgrade_TaskResponse1> PerformVsanUpgrade_TaskAsync(PerformVsanUpgrade_TaskRequest1 request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanClusterGetHclInfoResponse VsanClusterGetHclInfo(VsanClusterGetHclInfoRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanClusterGetHclInfoResponse> VsanClusterGetHclInfoAsync(VsanClusterGetHclInfoRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanRemediateVsanCluster(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanRemediateVsanClusterAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanRemediateVsanHost(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanRemediateVsanHostAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PerformClusterPowerAction(ManagedObjectReference _this, ManagedObjectReference cluster, PerformClusterPowerActionSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PerformClusterPowerActionAsync(ManagedObjectReference _this, ManagedObjectReference cluster, PerformClusterPowerActionSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ClusterPowerContext QueryClusterPowerContext(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ClusterPowerContext> QueryClusterPowerContextAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool UpdateClusterPowerStatus(ManagedObjectReference _this, ManagedObjectReference cluster, string status);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> UpdateClusterPowerStatusAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string status);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryNetworkDiagnosticsResponse VsanQueryNetworkDiagnostics(VsanQueryNetworkDiagnosticsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryNetworkDiagnosticsResponse> VsanQueryNetworkDiagnosticsAsync(VsanQueryNetworkDiagnosticsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanGetThresholdsResponse VsanGetThresholds(VsanGetThresholdsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanGetThresholdsResponse> VsanGetThresholdsAsync(VsanGetThresholdsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanSetThresholdsResponse VsanSetThresholds(VsanSetThresholdsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanSetThresholdsResponse> VsanSetThresholdsAsync(VsanSetThresholdsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        StartIODiagnosticsTaskResponse StartIODiagnosticsTask(StartIODiagnosticsTaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<StartIODiagnosticsTaskResponse> StartIODiagnosticsTaskAsync(StartIODiagnosticsTaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QueryIODiagnosticsInstancesResponse QueryIODiagnosticsInstances(QueryIODiagnosticsInstancesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QueryIODiagnosticsInstancesResponse> QueryIODiagnosticsInstancesAsync(QueryIODiagnosticsInstancesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QueryIODiagnosticsStatsResponse QueryIODiagnosticsStats(QueryIODiagnosticsStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QueryIODiagnosticsStatsResponse> QueryIODiagnosticsStatsAsync(QueryIODiagnosticsStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CreateIOTripAnalyzerRecurrencesResponse CreateIOTripAnalyzerRecurrences(CreateIOTripAnalyzerRecurrencesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CreateIOTripAnalyzerRecurrencesResponse> CreateIOTripAnalyzerRecurrencesAsync(CreateIOTripAnalyzerRecurrencesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanIOTripAnalyzerConfig GetIOTripAnalyzerSchedulerConfig(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanIOTripAnalyzerConfig> GetIOTripAnalyzerSchedulerConfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        EditIOTripAnalyzerRecurrencesResponse EditIOTripAnalyzerRecurrences(EditIOTripAnalyzerRecurrencesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<EditIOTripAnalyzerRecurrencesResponse> EditIOTripAnalyzerRecurrencesAsync(EditIOTripAnalyzerRecurrencesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        RemoveIOTripAnalyzerRecurrencesResponse RemoveIOTripAnalyzerRecurrences(RemoveIOTripAnalyzerRecurrencesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<RemoveIOTripAnalyzerRecurrencesResponse> RemoveIOTripAnalyzerRecurrencesAsync(RemoveIOTripAnalyzerRecurrencesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanSetTraceObjectPolicy(ManagedObjectReference _this, ManagedObjectReference cluster, string traceObjectUuid, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanSetTraceObjectPolicyAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string traceObjectUuid, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        StartIoInsightResponse StartIoInsight(StartIoInsightRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<StartIoInsightResponse> StartIoInsightAsync(StartIoInsightRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        StopIoInsightResponse StopIoInsight(StopIoInsightRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<StopIoInsightResponse> StopIoInsightAsync(StopIoInsightRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QueryIoInsightInstancesResponse QueryIoInsightInstances(QueryIoInsightInstancesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QueryIoInsightInstancesResponse> QueryIoInsightInstancesAsync(QueryIoInsightInstancesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void DeleteIoInsightInstance(ManagedObjectReference _this, string runName, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task DeleteIoInsightInstanceAsync(ManagedObjectReference _this, string runName, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void RenameIoInsightInstance(ManagedObjectReference _this, string oldRunName, string newRunName, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task RenameIoInsightInstanceAsync(ManagedObjectReference _this, string oldRunName, string newRunName, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanVitQueryIscsiTargetServiceVersion(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanVitQueryIscsiTargetServiceVersionAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanObjectInformation VsanVitGetHomeObject(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanObjectInformation> VsanVitGetHomeObjectAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVitGetIscsiTargetsResponse VsanVitGetIscsiTargets(VsanVitGetIscsiTargetsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVitGetIscsiTargetsResponse> VsanVitGetIscsiTargetsAsync(VsanVitGetIscsiTargetsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanIscsiTarget VsanVitGetIscsiTarget(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanIscsiTarget> VsanVitGetIscsiTargetAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanVitAddIscsiTarget(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanVitAddIscsiTargetAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanVitEditIscsiTarget(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanVitEditIscsiTargetAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanVitRemoveIscsiTarget(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanVitRemoveIscsiTargetAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVitGetIscsiLUNsResponse VsanVitGetIscsiLUNs(VsanVitGetIscsiLUNsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVitGetIscsiLUNsResponse> VsanVitGetIscsiLUNsAsync(VsanVitGetIscsiLUNsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanIscsiLUN VsanVitGetIscsiLUN(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, int lunId);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanIscsiLUN> VsanVitGetIscsiLUNAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, int lunId);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanVitAddIscsiLUN(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, VsanIscsiLUNSpec lunSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanVitAddIscsiLUNAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, VsanIscsiLUNSpec lunSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanVitEditIscsiLUN(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, VsanIscsiLUNSpec lunSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanVitEditIscsiLUNAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, VsanIscsiLUNSpec lunSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanVitRemoveIscsiLUN(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, int lunId);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanVitRemoveIscsiLUNAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string targetAlias, int lunId);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVitAddIscsiInitiatorsToTargetResponse VsanVitAddIscsiInitiatorsToTarget(VsanVitAddIscsiInitiatorsToTargetRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVitAddIscsiInitiatorsToTargetResponse> VsanVitAddIscsiInitiatorsToTargetAsync(VsanVitAddIscsiInitiatorsToTargetRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVitRemoveIscsiInitiatorsFromTargetResponse VsanVitRemoveIscsiInitiatorsFromTarget(VsanVitRemoveIscsiInitiatorsFromTargetRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVitRemoveIscsiInitiatorsFromTargetResponse> VsanVitRemoveIscsiInitiatorsFromTargetAsync(VsanVitRemoveIscsiInitiatorsFromTargetRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVitGetIscsiInitiatorGroupsResponse VsanVitGetIscsiInitiatorGroups(VsanVitGetIscsiInitiatorGroupsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVitGetIscsiInitiatorGroupsResponse> VsanVitGetIscsiInitiatorGroupsAsync(VsanVitGetIscsiInitiatorGroupsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanIscsiInitiatorGroup VsanVitGetIscsiInitiatorGroup(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanIscsiInitiatorGroup> VsanVitGetIscsiInitiatorGroupAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanVitAddIscsiInitiatorGroup(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanVitAddIscsiInitiatorGroupAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanVitRemoveIscsiInitiatorGroup(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanVitRemoveIscsiInitiatorGroupAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVitAddIscsiInitiatorsToGroupResponse VsanVitAddIscsiInitiatorsToGroup(VsanVitAddIscsiInitiatorsToGroupRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVitAddIscsiInitiatorsToGroupResponse> VsanVitAddIscsiInitiatorsToGroupAsync(VsanVitAddIscsiInitiatorsToGroupRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVitRemoveIscsiInitiatorsFromGroupResponse VsanVitRemoveIscsiInitiatorsFromGroup(VsanVitRemoveIscsiInitiatorsFromGroupRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVitRemoveIscsiInitiatorsFromGroupResponse> VsanVitRemoveIscsiInitiatorsFromGroupAsync(VsanVitRemoveIscsiInitiatorsFromGroupRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanVitAddIscsiTargetToGroup(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName, string targetAlias);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanVitAddIscsiTargetToGroupAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName, string targetAlias);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanVitRemoveIscsiTargetFromGroup(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName, string targetAlias);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanVitRemoveIscsiTargetFromGroupAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string initiatorGroupName, string targetAlias);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanRemediateIscsiLunsRuntimeStatus(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanRemediateIscsiLunsRuntimeStatusAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VosSetVsanObjectPolicy(ManagedObjectReference _this, ManagedObjectReference cluster, string vsanObjectUuid, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VosSetVsanObjectPolicyAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string vsanObjectUuid, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VosQueryVsanObjectInformationResponse VosQueryVsanObjectInformation(VosQueryVsanObjectInformationRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VosQueryVsanObjectInformationResponse> VosQueryVsanObjectInformationAsync(VosQueryVsanObjectInformationRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryObjectIdentitiesResponse VsanQueryObjectIdentities(VsanQueryObjectIdentitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryObjectIdentitiesResponse> VsanQueryObjectIdentitiesAsync(VsanQueryObjectIdentitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanDeleteObjects_TaskResponse VsanDeleteObjects_Task(VsanDeleteObjects_TaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanDeleteObjects_TaskResponse> VsanDeleteObjects_TaskAsync(VsanDeleteObjects_TaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryInaccessibleVmSwapObjectsResponse VsanQueryInaccessibleVmSwapObjects(VsanQueryInaccessibleVmSwapObjectsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryInaccessibleVmSwapObjectsResponse> VsanQueryInaccessibleVmSwapObjectsAsync(VsanQueryInaccessibleVmSwapObjectsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanHostVsanObjectSyncQueryResult QuerySyncingVsanObjectsSummary(ManagedObjectReference _this, ManagedObjectReference cluster, VsanSyncingObjectFilter syncingObjectFilter);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanHostVsanObjectSyncQueryResult> QuerySyncingVsanObjectsSummaryAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanSyncingObjectFilter syncingObjectFilter);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RelayoutObjects(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RelayoutObjectsAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QueryVsanPerfTopEntitiesResponse QueryVsanPerfTopEntities(QueryVsanPerfTopEntitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QueryVsanPerfTopEntitiesResponse> QueryVsanPerfTopEntitiesAsync(QueryVsanPerfTopEntitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QueryVsanPerfHotspotEntitiesResponse QueryVsanPerfHotspotEntities(QueryVsanPerfHotspotEntitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QueryVsanPerfHotspotEntitiesResponse> QueryVsanPerfHotspotEntitiesAsync(QueryVsanPerfHotspotEntitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfDiagnoseResponse VsanPerfDiagnose(VsanPerfDiagnoseRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfDiagnoseResponse> VsanPerfDiagnoseAsync(VsanPerfDiagnoseRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanPerfDiagnoseTask(ManagedObjectReference _this, VsanPerfDiagnoseQuerySpec perfDiagnoseQuery, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanPerfDiagnoseTaskAsync(ManagedObjectReference _this, VsanPerfDiagnoseQuerySpec perfDiagnoseQuery, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        GetVsanPerfDiagnosisResultResponse GetVsanPerfDiagnosisResult(GetVsanPerfDiagnosisResultRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<GetVsanPerfDiagnosisResultResponse> GetVsanPerfDiagnosisResultAsync(GetVsanPerfDiagnosisResultRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfQueryPerfResponse VsanPerfQueryPerf(VsanPerfQueryPerfRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfQueryPerfResponse> VsanPerfQueryPerfAsync(VsanPerfQueryPerfRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfQueryNodeInformationResponse VsanPerfQueryNodeInformation(VsanPerfQueryNodeInformationRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfQueryNodeInformationResponse> VsanPerfQueryNodeInformationAsync(VsanPerfQueryNodeInformationRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanPerfCreateStatsObject(ManagedObjectReference _this, ManagedObjectReference cluster, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanPerfCreateStatsObjectAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanPerfCreateStatsObjectTask(ManagedObjectReference _this, ManagedObjectReference cluster, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanPerfCreateStatsObjectTaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanPerfDeleteStatsObject(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanPerfDeleteStatsObjectAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanPerfDeleteStatsObjectTask(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanPerfDeleteStatsObjectTaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanPerfSetStatsObjectPolicy(ManagedObjectReference _this, ManagedObjectReference cluster, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanPerfSetStatsObjectPolicyAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VirtualMachineProfileSpec profile);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanObjectInformation VsanPerfQueryStatsObjectInformation(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanObjectInformation> VsanPerfQueryStatsObjectInformationAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfQueryClusterHealthResponse VsanPerfQueryClusterHealth(VsanPerfQueryClusterHealthRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfQueryClusterHealthResponse> VsanPerfQueryClusterHealthAsync(VsanPerfQueryClusterHealthRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfQueryTimeRangesResponse VsanPerfQueryTimeRanges(VsanPerfQueryTimeRangesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfQueryTimeRangesResponse> VsanPerfQueryTimeRangesAsync(VsanPerfQueryTimeRangesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfSaveTimeRangesResponse VsanPerfSaveTimeRanges(VsanPerfSaveTimeRangesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfSaveTimeRangesResponse> VsanPerfSaveTimeRangesAsync(VsanPerfSaveTimeRangesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanPerfDeleteTimeRange(ManagedObjectReference _this, ManagedObjectReference cluster, string name);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanPerfDeleteTimeRangeAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string name);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanPerfToggleVerboseMode(ManagedObjectReference _this, ManagedObjectReference cluster, bool verboseMode);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanPerfToggleVerboseModeAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool verboseMode);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfGetSupportedEntityTypesResponse VsanPerfGetSupportedEntityTypes(VsanPerfGetSupportedEntityTypesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfGetSupportedEntityTypesResponse> VsanPerfGetSupportedEntityTypesAsync(VsanPerfGetSupportedEntityTypesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfGetSupportedDiagnosticExceptionsResponse VsanPerfGetSupportedDiagnosticExceptions(VsanPerfGetSupportedDiagnosticExceptionsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfGetSupportedDiagnosticExceptionsResponse> VsanPerfGetSupportedDiagnosticExceptionsAsync(VsanPerfGetSupportedDiagnosticExceptionsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPerfGetAggregatedEntityTypesResponse VsanPerfGetAggregatedEntityTypes(VsanPerfGetAggregatedEntityTypesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPerfGetAggregatedEntityTypesResponse> VsanPerfGetAggregatedEntityTypesAsync(VsanPerfGetAggregatedEntityTypesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QueryRemoteServerClustersResponse QueryRemoteServerClusters(QueryRemoteServerClustersRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QueryRemoteServerClustersResponse> QueryRemoteServerClustersAsync(QueryRemoteServerClustersRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanMountPrecheckResult MountPrecheck(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference datastore, VcRemoteVsanServerClusterInfo serverClusterInfo);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanMountPrecheckResult> MountPrecheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference datastore, VcRemoteVsanServerClusterInfo serverClusterInfo);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanMountPrecheckResult RemoteVcMountPrecheck(ManagedObjectReference _this, ManagedObjectReference cluster, VsanXVCDatastoreInfo xvcDatastore);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanMountPrecheckResult> RemoteVcMountPrecheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanXVCDatastoreInfo xvcDatastore);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryDatastoreSourceResponse VsanQueryDatastoreSource(VsanQueryDatastoreSourceRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryDatastoreSourceResponse> VsanQueryDatastoreSourceAsync(VsanQueryDatastoreSourceRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanDatastoreSourcePrecheckResult VsanPrecheckDatastoreSource(ManagedObjectReference _this, VsanHciMeshDatastoreSource datastoreSource, string operation);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanDatastoreSourcePrecheckResult> VsanPrecheckDatastoreSourceAsync(ManagedObjectReference _this, VsanHciMeshDatastoreSource datastoreSource, string operation);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanCreateDatastoreSource(ManagedObjectReference _this, VsanHciMeshDatastoreSource datastoreSource);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanCreateDatastoreSourceAsync(ManagedObjectReference _this, VsanHciMeshDatastoreSource datastoreSource);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanUpdateDatastoreSource(ManagedObjectReference _this, VsanHciMeshDatastoreSource datastoreSource);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanUpdateDatastoreSourceAsync(ManagedObjectReference _this, VsanHciMeshDatastoreSource datastoreSource);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanDestroyDatastoreSource(ManagedObjectReference _this, VsanHciMeshDatastoreSource datastoreSource);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanDestroyDatastoreSourceAsync(ManagedObjectReference _this, VsanHciMeshDatastoreSource datastoreSource);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryHciMeshDatastoresResponse VsanQueryHciMeshDatastores(VsanQueryHciMeshDatastoresRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryHciMeshDatastoresResponse> VsanQueryHciMeshDatastoresAsync(VsanQueryHciMeshDatastoresRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQuerySpaceUsageResponse VsanQuerySpaceUsage(VsanQuerySpaceUsageRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQuerySpaceUsageResponse> VsanQuerySpaceUsageAsync(VsanQuerySpaceUsageRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QueryVsanManagedStorageSpaceUsageResponse QueryVsanManagedStorageSpaceUsage(QueryVsanManagedStorageSpaceUsageRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QueryVsanManagedStorageSpaceUsageResponse> QueryVsanManagedStorageSpaceUsageAsync(QueryVsanManagedStorageSpaceUsageRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryEntitySpaceUsageResponse VsanQueryEntitySpaceUsage(VsanQueryEntitySpaceUsageRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryEntitySpaceUsageResponse> VsanQueryEntitySpaceUsageAsync(VsanQueryEntitySpaceUsageRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanClusterReconfig(ManagedObjectReference _this, ManagedObjectReference cluster, VimVsanReconfigSpec vsanReconfigSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanClusterReconfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VimVsanReconfigSpec vsanReconfigSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanConfigInfoEx VsanClusterGetConfig(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanConfigInfoEx> VsanClusterGetConfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanEncryptedClusterRekey_Task(ManagedObjectReference _this, ManagedObjectReference encryptedCluster, bool deepRekey, bool allowReducedRedundancy);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanEncryptedClusterRekey_TaskAsync(ManagedObjectReference _this, ManagedObjectReference encryptedCluster, bool deepRekey, bool allowReducedRedundancy);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanClusterGetRuntimeStatsResponse VsanClusterGetRuntimeStats(VsanClusterGetRuntimeStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanClusterGetRuntimeStatsResponse> VsanClusterGetRuntimeStatsAsync(VsanClusterGetRuntimeStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterDrsStatsResponse VsanQueryClusterDrsStats(VsanQueryClusterDrsStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterDrsStatsResponse> VsanQueryClusterDrsStatsAsync(VsanQueryClusterDrsStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanValidateConfigSpecResponse VsanValidateConfigSpec(VsanValidateConfigSpecRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanValidateConfigSpecResponse> VsanValidateConfigSpecAsync(VsanValidateConfigSpecRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanVcLifecycleCheckResult RunLifecycleCheck(ManagedObjectReference _this, ManagedObjectReference cluster, VsanVcLifecycleCheckSpec vsanLifecycleCheckSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanVcLifecycleCheckResult> RunLifecycleCheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanVcLifecycleCheckSpec vsanLifecycleCheckSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        long VsanClusterGetClaimedCapacity(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<long> VsanClusterGetClaimedCapacityAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanClusterHealthSystemVersionResult VsanVcClusterQueryVerifyHealthSystemVersions(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanClusterHealthSystemVersionResult> VsanVcClusterQueryVerifyHealthSystemVersionsAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanClusterFileServiceHealthSummary VsanClusterQueryFileServiceHealthSummary(ManagedObjectReference _this, ManagedObjectReference cluster, bool includeFileServerHealth, bool includeFileShareHealth);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanClusterFileServiceHealthSummary> VsanClusterQueryFileServiceHealthSummaryAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool includeFileServerHealth, bool includeFileShareHealth);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanClusterCreateVmHealthTestResult VsanQueryVcClusterCreateVmHealthTest(ManagedObjectReference _this, ManagedObjectReference cluster, int timeout, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanClusterCreateVmHealthTestResult> VsanQueryVcClusterCreateVmHealthTestAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int timeout, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVcClusterHealthSummaryResponse VsanQueryVcClusterHealthSummary(VsanQueryVcClusterHealthSummaryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVcClusterHealthSummaryResponse> VsanQueryVcClusterHealthSummaryAsync(VsanQueryVcClusterHealthSummaryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVcClusterHealthSummaryTaskResponse VsanQueryVcClusterHealthSummaryTask(VsanQueryVcClusterHealthSummaryTaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVcClusterHealthSummaryTaskResponse> VsanQueryVcClusterHealthSummaryTaskAsync(VsanQueryVcClusterHealthSummaryTaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVcClusterObjExtAttrsResponse VsanQueryVcClusterObjExtAttrs(VsanQueryVcClusterObjExtAttrsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVcClusterObjExtAttrsResponse> VsanQueryVcClusterObjExtAttrsAsync(VsanQueryVcClusterObjExtAttrsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryAllSupportedHealthChecksResponse VsanQueryAllSupportedHealthChecks(VsanQueryAllSupportedHealthChecksRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryAllSupportedHealthChecksResponse> VsanQueryAllSupportedHealthChecksAsync(VsanQueryAllSupportedHealthChecksRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanClusterNetworkLoadTestResult VsanQueryVcClusterNetworkPerfTest(ManagedObjectReference _this, ManagedObjectReference cluster, bool multicast, int durationSec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanClusterNetworkLoadTestResult> VsanQueryVcClusterNetworkPerfTestAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool multicast, int durationSec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanQueryVcClusterNetworkPerfTask(ManagedObjectReference _this, ManagedObjectReference cluster, VsanClusterNetworkPerfTaskSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanQueryVcClusterNetworkPerfTaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanClusterNetworkPerfTaskSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVcClusterRunVmdkLoadTestResponse VsanVcClusterRunVmdkLoadTest(VsanVcClusterRunVmdkLoadTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVcClusterRunVmdkLoadTestResponse> VsanVcClusterRunVmdkLoadTestAsync(VsanVcClusterRunVmdkLoadTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanClusterHealthConfigs VsanHealthQueryVsanClusterHealthConfig(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanClusterHealthConfigs> VsanHealthQueryVsanClusterHealthConfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        int VsanHealthQueryVsanClusterHealthCheckInterval(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<int> VsanHealthQueryVsanClusterHealthCheckIntervalAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanHealthSetVsanClusterHealthCheckInterval(ManagedObjectReference _this, ManagedObjectReference cluster, int vsanClusterHealthCheckInterval);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanHealthSetVsanClusterHealthCheckIntervalAsync(ManagedObjectReference _this, ManagedObjectReference cluster, int vsanClusterHealthCheckInterval);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHealthGetVsanClusterSilentChecksResponse VsanHealthGetVsanClusterSilentChecks(VsanHealthGetVsanClusterSilentChecksRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHealthGetVsanClusterSilentChecksResponse> VsanHealthGetVsanClusterSilentChecksAsync(VsanHealthGetVsanClusterSilentChecksRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHealthSetVsanClusterSilentChecksResponse VsanHealthSetVsanClusterSilentChecks(VsanHealthSetVsanClusterSilentChecksRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHealthSetVsanClusterSilentChecksResponse> VsanHealthSetVsanClusterSilentChecksAsync(VsanHealthSetVsanClusterSilentChecksRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanHealthSetVsanClusterTelemetryConfig(ManagedObjectReference _this, ManagedObjectReference cluster, VsanClusterHealthConfigs vsanClusterHealthConfig);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanHealthSetVsanClusterTelemetryConfigAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanClusterHealthConfigs vsanClusterHealthConfig);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanHealthTestVsanClusterTelemetryProxy(ManagedObjectReference _this, VsanClusterTelemetryProxyConfig proxyConfig);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanHealthTestVsanClusterTelemetryProxyAsync(ManagedObjectReference _this, VsanClusterTelemetryProxyConfig proxyConfig);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanHealthSendVsanTelemetry(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanHealthSendVsanTelemetryAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHealthRepairClusterObjectsImmediateResponse VsanHealthRepairClusterObjectsImmediate(VsanHealthRepairClusterObjectsImmediateRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHealthRepairClusterObjectsImmediateResponse> VsanHealthRepairClusterObjectsImmediateAsync(VsanHealthRepairClusterObjectsImmediateRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanHealthUpdateDefaultDSPolicyRecommendation(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanHealthUpdateDefaultDSPolicyRecommendationAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVcClusterCreateVmHealthHistoryTestResponse VsanQueryVcClusterCreateVmHealthHistoryTest(VsanQueryVcClusterCreateVmHealthHistoryTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVcClusterCreateVmHealthHistoryTestResponse> VsanQueryVcClusterCreateVmHealthHistoryTestAsync(VsanQueryVcClusterCreateVmHealthHistoryTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVcClusterNetworkPerfHistoryTestResponse VsanQueryVcClusterNetworkPerfHistoryTest(VsanQueryVcClusterNetworkPerfHistoryTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVcClusterNetworkPerfHistoryTestResponse> VsanQueryVcClusterNetworkPerfHistoryTestAsync(VsanQueryVcClusterNetworkPerfHistoryTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVcClusterVmdkLoadHistoryTestResponse VsanQueryVcClusterVmdkLoadHistoryTest(VsanQueryVcClusterVmdkLoadHistoryTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVcClusterVmdkLoadHistoryTestResponse> VsanQueryVcClusterVmdkLoadHistoryTestAsync(VsanQueryVcClusterVmdkLoadHistoryTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVcClusterVmdkWorkloadTypesResponse VsanQueryVcClusterVmdkWorkloadTypes(VsanQueryVcClusterVmdkWorkloadTypesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVcClusterVmdkWorkloadTypesResponse> VsanQueryVcClusterVmdkWorkloadTypesAsync(VsanQueryVcClusterVmdkWorkloadTypesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryAttachToSrHistoryResponse VsanQueryAttachToSrHistory(VsanQueryAttachToSrHistoryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryAttachToSrHistoryResponse> VsanQueryAttachToSrHistoryAsync(VsanQueryAttachToSrHistoryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanAttachVsanSupportBundleToSr(ManagedObjectReference _this, ManagedObjectReference cluster, string srNumber);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanAttachVsanSupportBundleToSrAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string srNumber);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanClusterHclInfo VsanVcClusterGetHclInfo(ManagedObjectReference _this, ManagedObjectReference cluster, bool includeHostsResult, bool includeVendorInfo, string esxRelease, VsanHclQuerySpec querySpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanClusterHclInfo> VsanVcClusterGetHclInfoAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool includeHostsResult, bool includeVendorInfo, string esxRelease, VsanHclQuerySpec querySpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanClusterHclInfo VsanGetHclInfoForEligibleDisks(ManagedObjectReference _this, VsanHclQuerySpec querySpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanClusterHclInfo> VsanGetHclInfoForEligibleDisksAsync(ManagedObjectReference _this, VsanHclQuerySpec querySpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanDownloadHclFile_TaskResponse VsanDownloadHclFile_Task(VsanDownloadHclFile_TaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanDownloadHclFile_TaskResponse> VsanDownloadHclFile_TaskAsync(VsanDownloadHclFile_TaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanHclReleaseConstraint VsanGetHclConstraints(ManagedObjectReference _this, ManagedObjectReference cluster, string release);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanHclReleaseConstraint> VsanGetHclConstraintsAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string release);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanGetDiskHclConstraintsResponse VsanGetDiskHclConstraints(VsanGetDiskHclConstraintsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanGetDiskHclConstraintsResponse> VsanGetDiskHclConstraintsAsync(VsanGetDiskHclConstraintsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanGetReleaseRecommendationResponse VsanGetReleaseRecommendation(VsanGetReleaseRecommendationRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanGetReleaseRecommendationResponse> VsanGetReleaseRecommendationAsync(VsanGetReleaseRecommendationRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanPurgeHclFilesResponse VsanPurgeHclFiles(VsanPurgeHclFilesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanPurgeHclFilesResponse> VsanPurgeHclFilesAsync(VsanPurgeHclFilesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanDownloadAndInstallVendorTool_Task(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanDownloadAndInstallVendorTool_TaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanVcUploadHclDb(ManagedObjectReference _this, string db);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanVcUploadHclDbAsync(ManagedObjectReference _this, string db);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanVcUpdateHclDbFromWeb(ManagedObjectReference _this, string url);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanVcUpdateHclDbFromWebAsync(ManagedObjectReference _this, string url);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanRebalanceClusterResponse VsanRebalanceCluster(VsanRebalanceClusterRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanRebalanceClusterResponse> VsanRebalanceClusterAsync(VsanRebalanceClusterRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanStopRebalanceClusterResponse VsanStopRebalanceCluster(VsanStopRebalanceClusterRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanStopRebalanceClusterResponse> VsanStopRebalanceClusterAsync(VsanStopRebalanceClusterRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHealthIsRebalanceRunningResponse VsanHealthIsRebalanceRunning(VsanHealthIsRebalanceRunningRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHealthIsRebalanceRunningResponse> VsanHealthIsRebalanceRunningAsync(VsanHealthIsRebalanceRunningRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanHealthSetLogLevel(ManagedObjectReference _this, string level);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanHealthSetLogLevelAsync(ManagedObjectReference _this, string level);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVcClusterSmartStatsSummaryResponse VsanQueryVcClusterSmartStatsSummary(VsanQueryVcClusterSmartStatsSummaryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVcClusterSmartStatsSummaryResponse> VsanQueryVcClusterSmartStatsSummaryAsync(VsanQueryVcClusterSmartStatsSummaryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanClusterTelemetryProxyConfig VsanHealthQueryVsanProxyConfig(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanClusterTelemetryProxyConfig> VsanHealthQueryVsanProxyConfigAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterHistoricalHealthResponse VsanQueryClusterHistoricalHealth(VsanQueryClusterHistoricalHealthRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterHistoricalHealthResponse> VsanQueryClusterHistoricalHealthAsync(VsanQueryClusterHistoricalHealthRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool SetVsanVcgMappingForHwDevices(ManagedObjectReference _this, VsanHwToVcgInfoMappingSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> SetVsanVcgMappingForHwDevicesAsync(ManagedObjectReference _this, VsanHwToVcgInfoMappingSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        RetrieveAllFlashCapabilitiesResponse RetrieveAllFlashCapabilities(RetrieveAllFlashCapabilitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<RetrieveAllFlashCapabilitiesResponse> RetrieveAllFlashCapabilitiesAsync(RetrieveAllFlashCapabilitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference InitializeDiskMappings(ManagedObjectReference _this, VimVsanHostDiskMappingCreationSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> InitializeDiskMappingsAsync(ManagedObjectReference _this, VimVsanHostDiskMappingCreationSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QueryDiskMappingsResponse QueryDiskMappings(QueryDiskMappingsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QueryDiskMappingsResponse> QueryDiskMappingsAsync(QueryDiskMappingsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VimVsanHostVsanManagedDisksInfo QueryVsanManagedDisks(ManagedObjectReference _this, ManagedObjectReference host, VimVsanHostQueryVsanDisksSpec filterSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VimVsanHostVsanManagedDisksInfo> QueryVsanManagedDisksAsync(ManagedObjectReference _this, ManagedObjectReference host, VimVsanHostQueryVsanDisksSpec filterSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VimVsanDataEfficiencyCapacityState QueryClusterDataEfficiencyCapacityState(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VimVsanDataEfficiencyCapacityState> QueryClusterDataEfficiencyCapacityStateAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RebuildDiskMapping(ManagedObjectReference _this, ManagedObjectReference host, VsanHostDiskMapping mapping, HostMaintenanceSpec maintenanceSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RebuildDiskMappingAsync(ManagedObjectReference _this, ManagedObjectReference host, VsanHostDiskMapping mapping, HostMaintenanceSpec maintenanceSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        UnmountDiskMappingExResponse UnmountDiskMappingEx(UnmountDiskMappingExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<UnmountDiskMappingExResponse> UnmountDiskMappingExAsync(UnmountDiskMappingExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        RemoveDiskMappingExResponse RemoveDiskMappingEx(RemoveDiskMappingExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<RemoveDiskMappingExResponse> RemoveDiskMappingExAsync(RemoveDiskMappingExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        RemoveDiskExResponse RemoveDiskEx(RemoveDiskExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<RemoveDiskExResponse> RemoveDiskExAsync(RemoveDiskExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanAddStoragePoolDiskResponse VsanAddStoragePoolDisk(VsanAddStoragePoolDiskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanAddStoragePoolDiskResponse> VsanAddStoragePoolDiskAsync(VsanAddStoragePoolDiskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanDeleteStoragePoolDisk(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanDeleteStoragePoolDiskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanUnmountStoragePoolDisks(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanUnmountStoragePoolDisksAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VsanDeleteStoragePoolDiskSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VSANVcAddWitnessHost(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference witnessHost, string preferredFd, VsanHostDiskMapping diskMapping, bool metadataMode, VsanAddStoragePoolDiskSpec storagePoolSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VSANVcAddWitnessHostAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference witnessHost, string preferredFd, VsanHostDiskMapping diskMapping, bool metadataMode, VsanAddStoragePoolDiskSpec storagePoolSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VSANVcRemoveWitnessHost(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference witnessHost, string witnessAddress);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VSANVcRemoveWitnessHostAsync(ManagedObjectReference _this, ManagedObjectReference cluster, ManagedObjectReference witnessHost, string witnessAddress);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VSANVcConvertToStretchedCluster(ManagedObjectReference _this, ManagedObjectReference cluster, VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig, ManagedObjectReference witnessHost, string preferredFd, VsanHostDiskMapping diskMapping, VsanAddStoragePoolDiskSpec storagePoolSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VSANVcConvertToStretchedClusterAsync(ManagedObjectReference _this, ManagedObjectReference cluster, VimClusterVSANStretchedClusterFaultDomainConfig faultDomainConfig, ManagedObjectReference witnessHost, string preferredFd, VsanHostDiskMapping diskMapping, VsanAddStoragePoolDiskSpec storagePoolSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VSANVcSetPreferredFaultDomain(ManagedObjectReference _this, ManagedObjectReference cluster, string preferredFd, ManagedObjectReference witnessHost);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VSANVcSetPreferredFaultDomainAsync(ManagedObjectReference _this, ManagedObjectReference cluster, string preferredFd, ManagedObjectReference witnessHost);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VimClusterVSANPreferredFaultDomainInfo VSANVcGetPreferredFaultDomain(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VimClusterVSANPreferredFaultDomainInfo> VSANVcGetPreferredFaultDomainAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VSANVcIsWitnessHost(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VSANVcIsWitnessHostAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VSANVcGetWitnessHostsResponse VSANVcGetWitnessHosts(VSANVcGetWitnessHostsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VSANVcGetWitnessHostsResponse> VSANVcGetWitnessHostsAsync(VSANVcGetWitnessHostsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VSANVcRetrieveStretchedClusterVcCapabilityResponse VSANVcRetrieveStretchedClusterVcCapability(VSANVcRetrieveStretchedClusterVcCapabilityRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VSANVcRetrieveStretchedClusterVcCapabilityResponse> VSANVcRetrieveStretchedClusterVcCapabilityAsync(VSANVcRetrieveStretchedClusterVcCapabilityRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VSANIsWitnessVirtualApplianceResponse VSANIsWitnessVirtualAppliance(VSANIsWitnessVirtualApplianceRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VSANIsWitnessVirtualApplianceResponse> VSANIsWitnessVirtualApplianceAsync(VSANIsWitnessVirtualApplianceRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QuerySharedWitnessCompatibilityResponse QuerySharedWitnessCompatibility(QuerySharedWitnessCompatibilityRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QuerySharedWitnessCompatibilityResponse> QuerySharedWitnessCompatibilityAsync(QuerySharedWitnessCompatibilityRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        QuerySharedWitnessClusterInfoResponse QuerySharedWitnessClusterInfo(QuerySharedWitnessClusterInfoRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<QuerySharedWitnessClusterInfoResponse> QuerySharedWitnessClusterInfoAsync(QuerySharedWitnessClusterInfoRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanVcReplaceWitnessHostForClusters(ManagedObjectReference _this, VsanVcStretchedClusterConfigSpec configSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanVcReplaceWitnessHostForClustersAsync(ManagedObjectReference _this, VsanVcStretchedClusterConfigSpec configSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanVcAddWitnessHostForClusters(ManagedObjectReference _this, VsanVcStretchedClusterConfigSpec configSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanVcAddWitnessHostForClustersAsync(ManagedObjectReference _this, VsanVcStretchedClusterConfigSpec configSpec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanVumSystemConfig GetVsanVumConfig(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanVumSystemConfig> GetVsanVumConfigAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void FetchIsoDepotCookie(ManagedObjectReference _this, string username, string password);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task FetchIsoDepotCookieAsync(ManagedObjectReference _this, string username, string password);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanHostUpdateFirmware(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanHostUpdateFirmwareAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        void VsanVcUploadReleaseDb(ManagedObjectReference _this, string db);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task VsanVcUploadReleaseDbAsync(ManagedObjectReference _this, string db);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsCreateVolumeResponse CnsCreateVolume(CnsCreateVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsCreateVolumeResponse> CnsCreateVolumeAsync(CnsCreateVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsUpdateVolumeMetadataResponse CnsUpdateVolumeMetadata(CnsUpdateVolumeMetadataRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsUpdateVolumeMetadataResponse> CnsUpdateVolumeMetadataAsync(CnsUpdateVolumeMetadataRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsDeleteVolumeResponse CnsDeleteVolume(CnsDeleteVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsDeleteVolumeResponse> CnsDeleteVolumeAsync(CnsDeleteVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsAttachVolumeResponse CnsAttachVolume(CnsAttachVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsAttachVolumeResponse> CnsAttachVolumeAsync(CnsAttachVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsDetachVolumeResponse CnsDetachVolume(CnsDetachVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsDetachVolumeResponse> CnsDetachVolumeAsync(CnsDetachVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CnsQueryAsync(ManagedObjectReference _this, CnsQueryFilter filter, CnsQuerySelection selection);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CnsQueryAsyncAsync(ManagedObjectReference _this, CnsQueryFilter filter, CnsQuerySelection selection);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        CnsQueryResult CnsQueryVolume(ManagedObjectReference _this, CnsQueryFilter filter, CnsQuerySelection selection);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<CnsQueryResult> CnsQueryVolumeAsync(ManagedObjectReference _this, CnsQueryFilter filter, CnsQuerySelection selection);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsConfigureVolumeACLsResponse CnsConfigureVolumeACLs(CnsConfigureVolumeACLsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsConfigureVolumeACLsResponse> CnsConfigureVolumeACLsAsync(CnsConfigureVolumeACLsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsExtendVolumeResponse CnsExtendVolume(CnsExtendVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsExtendVolumeResponse> CnsExtendVolumeAsync(CnsExtendVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsCreateSnapshotsResponse CnsCreateSnapshots(CnsCreateSnapshotsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsCreateSnapshotsResponse> CnsCreateSnapshotsAsync(CnsCreateSnapshotsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsDeleteSnapshotsResponse CnsDeleteSnapshots(CnsDeleteSnapshotsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsDeleteSnapshotsResponse> CnsDeleteSnapshotsAsync(CnsDeleteSnapshotsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsRelocateVolumeResponse CnsRelocateVolume(CnsRelocateVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsRelocateVolumeResponse> CnsRelocateVolumeAsync(CnsRelocateVolumeRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        CnsReconfigVolumePolicyResponse CnsReconfigVolumePolicy(CnsReconfigVolumePolicyRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<CnsReconfigVolumePolicyResponse> CnsReconfigVolumePolicyAsync(CnsReconfigVolumePolicyRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostQueryVerifyNetworkSettingsResponse VsanHostQueryVerifyNetworkSettings(VsanHostQueryVerifyNetworkSettingsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostQueryVerifyNetworkSettingsResponse> VsanHostQueryVerifyNetworkSettingsAsync(VsanHostQueryVerifyNetworkSettingsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanLimitHealthResult VsanHostQueryCheckLimits(ManagedObjectReference _this, VsanHostQueryCheckLimitsSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanLimitHealthResult> VsanHostQueryCheckLimitsAsync(ManagedObjectReference _this, VsanHostQueryCheckLimitsSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostQueryHostInfoByUuidsResponse VsanHostQueryHostInfoByUuids(VsanHostQueryHostInfoByUuidsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostQueryHostInfoByUuidsResponse> VsanHostQueryHostInfoByUuidsAsync(VsanHostQueryHostInfoByUuidsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostQueryAdvCfgResponse VsanHostQueryAdvCfg(VsanHostQueryAdvCfgRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostQueryAdvCfgResponse> VsanHostQueryAdvCfgAsync(VsanHostQueryAdvCfgRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanNetworkLoadTestResult VsanHostQueryRunIperfServer(ManagedObjectReference _this, bool multicast, string serverIp, int durationSec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanNetworkLoadTestResult> VsanHostQueryRunIperfServerAsync(ManagedObjectReference _this, bool multicast, string serverIp, int durationSec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanNetworkLoadTestResult VsanHostQueryRunIperfClient(ManagedObjectReference _this, bool multicast, string serverIp, int durationSec, VsanIperfClientSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanNetworkLoadTestResult> VsanHostQueryRunIperfClientAsync(ManagedObjectReference _this, bool multicast, string serverIp, int durationSec, VsanIperfClientSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostQueryObjectHealthSummaryResponse VsanHostQueryObjectHealthSummary(VsanHostQueryObjectHealthSummaryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostQueryObjectHealthSummaryResponse> VsanHostQueryObjectHealthSummaryAsync(VsanHostQueryObjectHealthSummaryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanPhysicalDiskHealthSummary VsanHostQueryPhysicalDiskHealthSummary(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanPhysicalDiskHealthSummary> VsanHostQueryPhysicalDiskHealthSummaryAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanEncryptionHealthSummary VsanHostQueryEncryptionHealthSummary(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanEncryptionHealthSummary> VsanHostQueryEncryptionHealthSummaryAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanFileServiceHealthSummary VsanHostQueryFileServiceHealthSummary(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanFileServiceHealthSummary> VsanHostQueryFileServiceHealthSummaryAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostPrepareVmdkLoadTestResponse VsanHostPrepareVmdkLoadTest(VsanHostPrepareVmdkLoadTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostPrepareVmdkLoadTestResponse> VsanHostPrepareVmdkLoadTestAsync(VsanHostPrepareVmdkLoadTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostRunVmdkLoadTestResponse VsanHostRunVmdkLoadTest(VsanHostRunVmdkLoadTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostRunVmdkLoadTestResponse> VsanHostRunVmdkLoadTestAsync(VsanHostRunVmdkLoadTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostCleanupVmdkLoadTestResponse VsanHostCleanupVmdkLoadTest(VsanHostCleanupVmdkLoadTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostCleanupVmdkLoadTestResponse> VsanHostCleanupVmdkLoadTestAsync(VsanHostCleanupVmdkLoadTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanHostQueryHealthSystemVersion(ManagedObjectReference _this, bool displayVersion);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanHostQueryHealthSystemVersionAsync(ManagedObjectReference _this, bool displayVersion);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanHostClomdLiveness(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanHostClomdLivenessAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostRepairImmediateObjectsResponse VsanHostRepairImmediateObjects(VsanHostRepairImmediateObjectsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostRepairImmediateObjectsResponse> VsanHostRepairImmediateObjectsAsync(VsanHostRepairImmediateObjectsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanHostHclInfo VsanGetHclInfo(ManagedObjectReference _this, bool includeVendorInfo, bool vsanEsaEligibleDisksOnly);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanHostHclInfo> VsanGetHclInfoAsync(ManagedObjectReference _this, bool includeVendorInfo, bool vsanEsaEligibleDisksOnly);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanStartProactiveRebalance(ManagedObjectReference _this, int timeSpan, float varianceThreshold, int timeThreshold, int rateThreshold);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanStartProactiveRebalanceAsync(ManagedObjectReference _this, int timeSpan, float varianceThreshold, int timeThreshold, int rateThreshold);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanStopProactiveRebalance(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanStopProactiveRebalanceAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanProactiveRebalanceInfoEx VsanGetProactiveRebalanceInfo(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanProactiveRebalanceInfoEx> VsanGetProactiveRebalanceInfoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool VsanWaitForVsanHealthGenerationIdChange(ManagedObjectReference _this, int timeout);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> VsanWaitForVsanHealthGenerationIdChangeAsync(ManagedObjectReference _this, int timeout);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanFlashScsiControllerFirmware_Task(ManagedObjectReference _this, VsanHclFirmwareUpdateSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanFlashScsiControllerFirmware_TaskAsync(ManagedObjectReference _this, VsanHclFirmwareUpdateSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanHostCreateVmHealthTestResult VsanHostCreateVmHealthTest(ManagedObjectReference _this, int timeout);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanHostCreateVmHealthTestResult> VsanHostCreateVmHealthTestAsync(ManagedObjectReference _this, int timeout);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostQuerySmartStatsResponse VsanHostQuerySmartStats(VsanHostQuerySmartStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostQuerySmartStatsResponse> VsanHostQuerySmartStatsAsync(VsanHostQuerySmartStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanHostEMMSummary VsanQueryHostEMMState(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanHostEMMSummary> VsanQueryHostEMMStateAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanNetworkDiagnosticsHealthInfo VsanGetNetworkDiagnosticsHealthInfo(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanNetworkDiagnosticsHealthInfo> VsanGetNetworkDiagnosticsHealthInfoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanWhatIfEvacResult VsanQueryWhatIfEvacuationResult(ManagedObjectReference _this, string evacEntityUuid);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanWhatIfEvacResult> VsanQueryWhatIfEvacuationResultAsync(ManagedObjectReference _this, string evacEntityUuid);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostGetRuntimeStatsResponse VsanHostGetRuntimeStats(VsanHostGetRuntimeStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostGetRuntimeStatsResponse> VsanHostGetRuntimeStatsAsync(VsanHostGetRuntimeStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanHostAboutInfoEx VsanGetAboutInfoEx(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanHostAboutInfoEx> VsanGetAboutInfoExAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQuerySyncingVsanObjectsResponse VsanQuerySyncingVsanObjects(VsanQuerySyncingVsanObjectsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQuerySyncingVsanObjectsResponse> VsanQuerySyncingVsanObjectsAsync(VsanQuerySyncingVsanObjectsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryHostDrsStatsResponse VsanQueryHostDrsStats(VsanQueryHostDrsStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryHostDrsStatsResponse> VsanQueryHostDrsStatsAsync(VsanQueryHostDrsStatsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanUnmountDiskMappingExResponse VsanUnmountDiskMappingEx(VsanUnmountDiskMappingExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanUnmountDiskMappingExResponse> VsanUnmountDiskMappingExAsync(VsanUnmountDiskMappingExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryHostStatusExResponse VsanQueryHostStatusEx(VsanQueryHostStatusExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryHostStatusExResponse> VsanQueryHostStatusExAsync(VsanQueryHostStatusExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostWipeDiskResponse VsanHostWipeDisk(VsanHostWipeDiskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostWipeDiskResponse> VsanHostWipeDiskAsync(VsanHostWipeDiskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostQueryWipeDiskResponse VsanHostQueryWipeDisk(VsanHostQueryWipeDiskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostQueryWipeDiskResponse> VsanHostQueryWipeDiskAsync(VsanHostQueryWipeDiskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanHostAbortWipeDiskResponse VsanHostAbortWipeDisk(VsanHostAbortWipeDiskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanHostAbortWipeDiskResponse> VsanHostAbortWipeDiskAsync(VsanHostAbortWipeDiskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVibScanResponse VsanVibScan(VsanVibScanRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVibScanResponse> VsanVibScanAsync(VsanVibScanRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanVibInstall_TaskResponse VsanVibInstall_Task(VsanVibInstall_TaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanVibInstall_TaskResponse> VsanVibInstall_TaskAsync(VsanVibInstall_TaskRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanVibInstallPreflightStatus VsanVibInstallPreflightCheck(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanVibInstallPreflightStatus> VsanVibInstallPreflightCheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanPrepareVsanForVcsa(ManagedObjectReference _this, VsanPrepareVsanForVcsaSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanPrepareVsanForVcsaAsync(ManagedObjectReference _this, VsanPrepareVsanForVcsaSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanRetrievePropertiesResponse VsanRetrieveProperties(VsanRetrievePropertiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanRetrievePropertiesResponse> VsanRetrievePropertiesAsync(VsanRetrievePropertiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VsanPerformOnlineHealthCheck(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VsanPerformOnlineHealthCheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanCloudHealthStatus QueryVsanCloudHealthStatus(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanCloudHealthStatus> QueryVsanCloudHealthStatusAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanQueryObjectSnapshotsInfo(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanQueryObjectSnapshotsInfoAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanQueryNvmeCriticalWarningStats(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanQueryNvmeCriticalWarningStatsAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanQueryZdomScrubberData(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanQueryZdomScrubberDataAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string VsanQueryLSOMwbsize(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> VsanQueryLSOMwbsizeAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        PerformVsanUpgradeExResponse PerformVsanUpgradeEx(PerformVsanUpgradeExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<PerformVsanUpgradeExResponse> PerformVsanUpgradeExAsync(PerformVsanUpgradeExRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PerformVsanUpgradePreflightAsyncCheck_Task(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat, VsanDiskFormatConversionSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PerformVsanUpgradePreflightAsyncCheck_TaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat, VsanDiskFormatConversionSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanDiskFormatConversionCheckResult PerformVsanUpgradePreflightCheckEx(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat, VsanDiskFormatConversionSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanDiskFormatConversionCheckResult> PerformVsanUpgradePreflightCheckExAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat, VsanDiskFormatConversionSpec spec);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        int RetrieveSupportedVsanFormatVersion(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<int> RetrieveSupportedVsanFormatVersionAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanUpgradeStatusEx VsanQueryUpgradeStatusEx(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanUpgradeStatusEx> VsanQueryUpgradeStatusExAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanGetCapabilitiesResponse VsanGetCapabilities(VsanGetCapabilitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanGetCapabilitiesResponse> VsanGetCapabilitiesAsync(VsanGetCapabilitiesRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryVerifyClusterNetworkSettingsResponse VsanQueryVerifyClusterNetworkSettings(VsanQueryVerifyClusterNetworkSettingsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryVerifyClusterNetworkSettingsResponse> VsanQueryVerifyClusterNetworkSettingsAsync(VsanQueryVerifyClusterNetworkSettingsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterCheckLimitsResponse VsanQueryClusterCheckLimits(VsanQueryClusterCheckLimitsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterCheckLimitsResponse> VsanQueryClusterCheckLimitsAsync(VsanQueryClusterCheckLimitsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterPhysicalDiskHealthSummaryResponse VsanQueryClusterPhysicalDiskHealthSummary(VsanQueryClusterPhysicalDiskHealthSummaryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterPhysicalDiskHealthSummaryResponse> VsanQueryClusterPhysicalDiskHealthSummaryAsync(VsanQueryClusterPhysicalDiskHealthSummaryRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterAdvCfgSyncResponse VsanQueryClusterAdvCfgSync(VsanQueryClusterAdvCfgSyncRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterAdvCfgSyncResponse> VsanQueryClusterAdvCfgSyncAsync(VsanQueryClusterAdvCfgSyncRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterCreateVmHealthTestResponse VsanQueryClusterCreateVmHealthTest(VsanQueryClusterCreateVmHealthTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterCreateVmHealthTestResponse> VsanQueryClusterCreateVmHealthTestAsync(VsanQueryClusterCreateVmHealthTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterNetworkPerfTestResponse VsanQueryClusterNetworkPerfTest(VsanQueryClusterNetworkPerfTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterNetworkPerfTestResponse> VsanQueryClusterNetworkPerfTestAsync(VsanQueryClusterNetworkPerfTestRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterCaptureVsanPcapResponse VsanQueryClusterCaptureVsanPcap(VsanQueryClusterCaptureVsanPcapRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterCaptureVsanPcapResponse> VsanQueryClusterCaptureVsanPcapAsync(VsanQueryClusterCaptureVsanPcapRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanQueryClusterHealthSystemVersionsResponse VsanQueryClusterHealthSystemVersions(VsanQueryClusterHealthSystemVersionsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanQueryClusterHealthSystemVersionsResponse> VsanQueryClusterHealthSystemVersionsAsync(VsanQueryClusterHealthSystemVersionsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanCheckClusterClomdLivenessResponse VsanCheckClusterClomdLiveness(VsanCheckClusterClomdLivenessRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanCheckClusterClomdLivenessResponse> VsanCheckClusterClomdLivenessAsync(VsanCheckClusterClomdLivenessRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        VsanRepairClusterImmediateObjectsResponse VsanRepairClusterImmediateObjects(VsanRepairClusterImmediateObjectsRequest request);

        [OperationContract(Action="urn:vsan/8.0.2.0", ReplyAction="*")]
        Task<VsanRepairClusterImmediateObjectsResponse> VsanRepairClusterImmediateObjectsAsync(VsanRepairClusterImmediateObjectsRequest request);
    }
}
