namespace Evteto.Calderex.Vim {
    using System.ServiceModel;
    
    
    public partial class VsanhealthPortTypeClient : System.ServiceModel.ClientBase<VsanhealthPortType>, VsanhealthPortType {
        #region VsanhealthPortType Members
        
        /// <summary>
        /// Only the asynchronous form of this operation appears in this part of the class. The
        /// channel's task is returned unawaited, so nothing on this client runs after the call
        /// completes.
        /// </summary>
        public System.Threading.Tasks.Task<string> VsanPostConfigForVcsaAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanVcPostDeployConfigSpec spec) {
            return base.Channel.VsanPostConfigForVcsaAsync(_this, spec);
        }

        /// <summary>
        /// Explicit implementation of the contract method that takes the request object.
        /// EditorBrowsable Advanced hides it from ordinary completion lists, and it is reachable
        /// only through a VsanhealthPortType reference. The public overload below calls through it,
        /// so anything added here also runs for that overload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressResponse VsanhealthPortType.VsanVcsaGetBootstrapProgress(Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressRequest request) {
            // base.Channel comes from ClientBase. Once that channel enters the Faulted state,
            // every method of this client fails until a new client is created.
            return base.Channel.VsanVcsaGetBootstrapProgress(request);
        }
        
        /// <summary>
        /// Puts _this and taskId into a request and returns only returnval. The cast on the call is
        /// required. Explicit interface members cannot be named on this directly, so without the
        /// cast the one-argument call would not compile.
        /// </summary>
        public Evteto.Calderex.Vim.VsanVcsaDeploymentProgress[] VsanVcsaGetBootstrapProgress(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] taskId) {
            Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressRequest inValue = new Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressRequest();
            inValue._this = _this;
            inValue.taskId = taskId;
            Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVcsaGetBootstrapProgress(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVcsaGetBootstrapProgressAsync(Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressRequest request) {
            return base.Channel.VsanVcsaGetBootstrapProgressAsync(request);
        }
        
        /// <summary>
        /// Returns the whole response, not the array that the synchronous overload gives, so
        /// callers read returnval after awaiting. Both overloads fill the request the same way, so
        /// a new request field has to be set in both.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressResponse> VsanVcsaGetBootstrapProgressAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] taskId) {
            Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressRequest inValue = new Evteto.Calderex.Vim.VsanVcsaGetBootstrapProgressRequest();
            inValue._this = _this;
            inValue.taskId = taskId;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVcsaGetBootstrapProgressAsync(inValue);
        }
        
        /// <summary>
        /// Operations without a request object forward their arguments straight to the channel, in
        /// the order the contract method declares them. No argument is checked here, so a null
        /// downloadUrl reaches the channel as given.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanDownloadFileServiceOvf(Evteto.Calderex.Vim.ManagedObjectReference _this, string downloadUrl) {
            return base.Channel.VsanDownloadFileServiceOvf(_this, downloadUrl);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanDownloadFileServiceOvfAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string downloadUrl) {
            return base.Channel.VsanDownloadFileServiceOvfAsync(_this, downloadUrl);
        }
        
        /// <summary>
        /// Same pattern as the bootstrap-progress pair above, but here the request holds only
        /// _this.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanQueryFileServiceOvfsResponse VsanhealthPortType.VsanQueryFileServiceOvfs(Evteto.Calderex.Vim.VsanQueryFileServiceOvfsRequest request) {
            return base.Channel.VsanQueryFileServiceOvfs(request);
        }
        
        public Evteto.Calderex.Vim.VsanFileServiceOvfSpec[] VsanQueryFileServiceOvfs(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.VsanQueryFileServiceOvfsRequest inValue = new Evteto.Calderex.Vim.VsanQueryFileServiceOvfsRequest();
            inValue._this = _this;
            Evteto.Calderex.Vim.VsanQueryFileServiceOvfsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryFileServiceOvfs(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryFileServiceOvfsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryFileServiceOvfsAsync(Evteto.Calderex.Vim.VsanQueryFileServiceOvfsRequest request) {
            return base.Channel.VsanQueryFileServiceOvfsAsync(request);
        }
        
        /// <summary>
        /// Returns the whole response object; only the synchronous overload unwraps returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryFileServiceOvfsResponse> VsanQueryFileServiceOvfsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            Evteto.Calderex.Vim.VsanQueryFileServiceOvfsRequest inValue = new Evteto.Calderex.Vim.VsanQueryFileServiceOvfsRequest();
            inValue._this = _this;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryFileServiceOvfsAsync(inValue);
        }
        
        /// <summary>
        /// _this and cluster are references of the same type. Swapping them still compiles, so the
        /// compiler does not check their order.
        /// </summary>
        public string VsanFindOvfDownloadUrl(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanFindOvfDownloadUrl(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<string> VsanFindOvfDownloadUrlAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanFindOvfDownloadUrlAsync(_this, cluster);
        }
        
        /// <summary>
        /// Forwards six arguments in declared order. scope and domainUuid are adjacent strings, so
        /// the compiler does not catch a swap between them.
        /// </summary>
        public Evteto.Calderex.Vim.VsanFileServicePreflightCheckResult VsanPerformFileServiceEnablePreflightCheck(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanFileServiceDomainConfig domainConfig, Evteto.Calderex.Vim.ManagedObjectReference network, string scope, string domainUuid) {
            return base.Channel.VsanPerformFileServiceEnablePreflightCheck(_this, cluster, domainConfig, network, scope, domainUuid);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanFileServicePreflightCheckResult> VsanPerformFileServiceEnablePreflightCheckAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanFileServiceDomainConfig domainConfig, Evteto.Calderex.Vim.ManagedObjectReference network, string scope, string domainUuid) {
            return base.Channel.VsanPerformFileServiceEnablePreflightCheckAsync(_this, cluster, domainConfig, network, scope, domainUuid);
        }
        
        /// <summary>
        /// Here domainConfig comes before cluster, while the reconfigure and remove operations
        /// below put domainUuid first. Positional calls copied between them need checking.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanClusterCreateFsDomain(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileServiceDomainConfig domainConfig, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterCreateFsDomain(_this, domainConfig, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanClusterCreateFsDomainAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileServiceDomainConfig domainConfig, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterCreateFsDomainAsync(_this, domainConfig, cluster);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainResponse VsanhealthPortType.VsanClusterReconfigureFsDomain(Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainRequest request) {
            return base.Channel.VsanClusterReconfigureFsDomain(request);
        }
        
        /// <summary>
        /// Each argument is assigned to the request field of the same name, so the order of these
        /// assignments has no effect; only the signature's parameter order matters to callers.
        /// deleteDomainConfigFields is stored as passed, null included.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanClusterReconfigureFsDomain(Evteto.Calderex.Vim.ManagedObjectReference _this, string domainUuid, Evteto.Calderex.Vim.VsanFileServiceDomainConfig domainConfig, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] deleteDomainConfigFields) {
            Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainRequest inValue = new Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainRequest();
            inValue._this = _this;
            inValue.domainUuid = domainUuid;
            inValue.domainConfig = domainConfig;
            inValue.cluster = cluster;
            inValue.deleteDomainConfigFields = deleteDomainConfigFields;
            Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanClusterReconfigureFsDomain(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanClusterReconfigureFsDomainAsync(Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainRequest request) {
            return base.Channel.VsanClusterReconfigureFsDomainAsync(request);
        }
        
        /// <summary>
        /// Keep these field assignments in step with the synchronous overload above, since the two
        /// build identical requests.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainResponse> VsanClusterReconfigureFsDomainAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string domainUuid, Evteto.Calderex.Vim.VsanFileServiceDomainConfig domainConfig, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] deleteDomainConfigFields) {
            Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainRequest inValue = new Evteto.Calderex.Vim.VsanClusterReconfigureFsDomainRequest();
            inValue._this = _this;
            inValue.domainUuid = domainUuid;
            inValue.domainConfig = domainConfig;
            inValue.cluster = cluster;
            inValue.deleteDomainConfigFields = deleteDomainConfigFields;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanClusterReconfigureFsDomainAsync(inValue);
        }
        
        /// <summary>
        /// domainUuid is a plain string, passed through without any format check.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanClusterRemoveFsDomain(Evteto.Calderex.Vim.ManagedObjectReference _this, string domainUuid, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterRemoveFsDomain(_this, domainUuid, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanClusterRemoveFsDomainAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string domainUuid, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterRemoveFsDomainAsync(_this, domainUuid, cluster);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanClusterQueryFsDomainsResponse VsanhealthPortType.VsanClusterQueryFsDomains(Evteto.Calderex.Vim.VsanClusterQueryFsDomainsRequest request) {
            return base.Channel.VsanClusterQueryFsDomains(request);
        }
        
        /// <summary>
        /// Unwraps returnval from the response; the matching async overload below returns the
        /// response itself.
        /// </summary>
        public Evteto.Calderex.Vim.VsanFileServiceDomain[] VsanClusterQueryFsDomains(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileServiceDomainQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            Evteto.Calderex.Vim.VsanClusterQueryFsDomainsRequest inValue = new Evteto.Calderex.Vim.VsanClusterQueryFsDomainsRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            inValue.cluster = cluster;
            Evteto.Calderex.Vim.VsanClusterQueryFsDomainsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanClusterQueryFsDomains(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanClusterQueryFsDomainsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanClusterQueryFsDomainsAsync(Evteto.Calderex.Vim.VsanClusterQueryFsDomainsRequest request) {
            return base.Channel.VsanClusterQueryFsDomainsAsync(request);
        }
        
        /// <summary>
        /// querySpec and cluster are set the same way as in the synchronous overload; only the
        /// return shape differs.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanClusterQueryFsDomainsResponse> VsanClusterQueryFsDomainsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileServiceDomainQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            Evteto.Calderex.Vim.VsanClusterQueryFsDomainsRequest inValue = new Evteto.Calderex.Vim.VsanClusterQueryFsDomainsRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            inValue.cluster = cluster;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanClusterQueryFsDomainsAsync(inValue);
        }
        
        /// <summary>
        /// config and cluster are forwarded unchanged, and the returned reference comes straight
        /// from the channel call.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanCreateFileShare(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileShareConfig config, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanCreateFileShare(_this, config, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanCreateFileShareAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileShareConfig config, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanCreateFileShareAsync(_this, config, cluster);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanReconfigureFileShareResponse VsanhealthPortType.VsanReconfigureFileShare(Evteto.Calderex.Vim.VsanReconfigureFileShareRequest request) {
            return base.Channel.VsanReconfigureFileShare(request);
        }
        
        /// <summary>
        /// force is a bool, so the request field is always set, false when the caller passes false.
        /// deleteLabelKeys is stored as passed, null included.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanReconfigureFileShare(Evteto.Calderex.Vim.ManagedObjectReference _this, string shareUuid, Evteto.Calderex.Vim.VsanFileShareConfig config, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] deleteLabelKeys, bool force) {
            Evteto.Calderex.Vim.VsanReconfigureFileShareRequest inValue = new Evteto.Calderex.Vim.VsanReconfigureFileShareRequest();
            inValue._this = _this;
            inValue.shareUuid = shareUuid;
            inValue.config = config;
            inValue.cluster = cluster;
            inValue.deleteLabelKeys = deleteLabelKeys;
            inValue.force = force;
            Evteto.Calderex.Vim.VsanReconfigureFileShareResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanReconfigureFileShare(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanReconfigureFileShareResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanReconfigureFileShareAsync(Evteto.Calderex.Vim.VsanReconfigureFileShareRequest request) {
            return base.Channel.VsanReconfigureFileShareAsync(request);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanReconfigureFileShareResponse> VsanReconfigureFileShareAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string shareUuid, Evteto.Calderex.Vim.VsanFileShareConfig config, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] deleteLabelKeys, bool force) {
            Evteto.Calderex.Vim.VsanReconfigureFileShareRequest inValue = new Evteto.Calderex.Vim.VsanReconfigureFileShareRequest();
            inValue._this = _this;
            inValue.shareUuid = shareUuid;
            inValue.config = config;
            inValue.cluster = cluster;
            inValue.deleteLabelKeys = deleteLabelKeys;
            inValue.force = force;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanReconfigureFileShareAsync(inValue);
        }
        
        /// <summary>
        /// Here shareUuid is followed by cluster and force. In VsanReconfigureFileShare, config,
        /// cluster and deleteLabelKeys sit between shareUuid and force.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanClusterRemoveShare(Evteto.Calderex.Vim.ManagedObjectReference _this, string shareUuid, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool force) {
            return base.Channel.VsanClusterRemoveShare(_this, shareUuid, cluster, force);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanClusterRemoveShareAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string shareUuid, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool force) {
            return base.Channel.VsanClusterRemoveShareAsync(_this, shareUuid, cluster, force);
        }
        
        /// <summary>
        /// Returns the channel's FileShareQueryResult directly. This operation has no request or
        /// response wrapper, so its async form yields the result rather than a response object.
        /// </summary>
        public Evteto.Calderex.Vim.FileShareQueryResult VsanClusterQueryFileShares(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileShareQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterQueryFileShares(_this, querySpec, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.FileShareQueryResult> VsanClusterQueryFileSharesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileShareQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterQueryFileSharesAsync(_this, querySpec, cluster);
        }
        
        /// <summary>
        /// Takes only _this and cluster and returns the reference the channel gives back.
        /// VsanRebalanceFileService below has the same shape.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanUpgradeFsvm(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanUpgradeFsvm(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanUpgradeFsvmAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanUpgradeFsvmAsync(_this, cluster);
        }
        
        public Evteto.Calderex.Vim.ManagedObjectReference VsanRebalanceFileService(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanRebalanceFileService(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanRebalanceFileServiceAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanRebalanceFileServiceAsync(_this, cluster);
        }
        
        /// <summary>
        /// config here is a snapshot config type, distinct from the share config taken by
        /// VsanCreateFileShare, so the two cannot be mixed up at compile time.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanClusterCreateShareSnapshot(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileShareSnapshotConfig config, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterCreateShareSnapshot(_this, config, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanClusterCreateShareSnapshotAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileShareSnapshotConfig config, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterCreateShareSnapshotAsync(_this, config, cluster);
        }
        
        /// <summary>
        /// shareUuid and snapshotName are adjacent strings. A swapped call compiles, so check
        /// positional arguments against this order.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanClusterRemoveShareSnapshot(Evteto.Calderex.Vim.ManagedObjectReference _this, string shareUuid, string snapshotName, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterRemoveShareSnapshot(_this, shareUuid, snapshotName, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanClusterRemoveShareSnapshotAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string shareUuid, string snapshotName, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterRemoveShareSnapshotAsync(_this, shareUuid, snapshotName, cluster);
        }
        
        /// <summary>
        /// Like the file share query, this returns the result type directly from the channel rather
        /// than a wrapped response.
        /// </summary>
        public Evteto.Calderex.Vim.VsanFileShareSnapshotQueryResult VsanClusterQueryShareSnapshots(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileShareSnapshotQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterQueryShareSnapshots(_this, querySpec, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanFileShareSnapshotQueryResult> VsanClusterQueryShareSnapshotsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanFileShareSnapshotQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanClusterQueryShareSnapshotsAsync(_this, querySpec, cluster);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanMigrateVmsToVdsResponse VsanhealthPortType.VsanMigrateVmsToVds(Evteto.Calderex.Vim.VsanMigrateVmsToVdsRequest request) {
            return base.Channel.VsanMigrateVmsToVds(request);
        }
        
        /// <summary>
        /// timeoutSec is a long forwarded unchanged, with no range check on this side. How long
        /// this client waits for the reply is set by the binding's send timeout, not by this value.
        /// </summary>
        public string VsanMigrateVmsToVds(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanVmVdsMigrationSpec[] vmConfigSpecs, string vdsUuid, long timeoutSec, bool revert) {
            Evteto.Calderex.Vim.VsanMigrateVmsToVdsRequest inValue = new Evteto.Calderex.Vim.VsanMigrateVmsToVdsRequest();
            inValue._this = _this;
            inValue.vmConfigSpecs = vmConfigSpecs;
            inValue.vdsUuid = vdsUuid;
            inValue.timeoutSec = timeoutSec;
            inValue.revert = revert;
            Evteto.Calderex.Vim.VsanMigrateVmsToVdsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanMigrateVmsToVds(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanMigrateVmsToVdsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanMigrateVmsToVdsAsync(Evteto.Calderex.Vim.VsanMigrateVmsToVdsRequest request) {
            return base.Channel.VsanMigrateVmsToVdsAsync(request);
        }
        
        /// <summary>
        /// Returns the response object, with the string result in its returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanMigrateVmsToVdsResponse> VsanMigrateVmsToVdsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanVmVdsMigrationSpec[] vmConfigSpecs, string vdsUuid, long timeoutSec, bool revert) {
            Evteto.Calderex.Vim.VsanMigrateVmsToVdsRequest inValue = new Evteto.Calderex.Vim.VsanMigrateVmsToVdsRequest();
            inValue._this = _this;
            inValue.vmConfigSpecs = vmConfigSpecs;
            inValue.vdsUuid = vdsUuid;
            inValue.timeoutSec = timeoutSec;
            inValue.revert = revert;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanMigrateVmsToVdsAsync(inValue);
        }
        
        /// <summary>
        /// The only operation in this part with no result: the call returns once the channel call
        /// finishes. jobId and newState are adjacent strings, so a swap compiles.
        /// </summary>
        public void VsanCompleteMigrateVmsToVds(Evteto.Calderex.Vim.ManagedObjectReference _this, string jobId, string newState) {
            base.Channel.VsanCompleteMigrateVmsToVds(_this, jobId, newState);
        }
        
        public System.Threading.Tasks.Task VsanCompleteMigrateVmsToVdsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string jobId, string newState) {
            return base.Channel.VsanCompleteMigrateVmsToVdsAsync(_this, jobId, newState);
        }
        
        public Evteto.Calderex.Vim.ManagedObjectReference VsanPerformResourceCheck(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanResourceCheckSpec resourceCheckSpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanPerformResourceCheck(_this, resourceCheckSpec, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanPerformResourceCheckAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanResourceCheckSpec resourceCheckSpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanPerformResourceCheckAsync(_this, resourceCheckSpec, cluster);
        }
        
        /// <summary>
        /// Takes the same resourceCheckSpec and cluster arguments as VsanPerformResourceCheck, but
        /// returns a status object rather than a reference.
        /// </summary>
        public Evteto.Calderex.Vim.VsanResourceCheckStatus VsanGetResourceCheckStatus(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanResourceCheckSpec resourceCheckSpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanGetResourceCheckStatus(_this, resourceCheckSpec, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanResourceCheckStatus> VsanGetResourceCheckStatusAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanResourceCheckSpec resourceCheckSpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanGetResourceCheckStatusAsync(_this, resourceCheckSpec, cluster);
        }
        
        /// <summary>
        /// The host variants take no cluster argument; _this and resourceCheckSpec make up the
        /// whole call.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanHostPerformResourceCheck(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanResourceCheckSpec resourceCheckSpec) {
            return base.Channel.VsanHostPerformResourceCheck(_this, resourceCheckSpec);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanHostPerformResourceCheckAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanResourceCheckSpec resourceCheckSpec) {
            return base.Channel.VsanHostPerformResourceCheckAsync(_this, resourceCheckSpec);
        }
        
        /// <summary>
        /// The bool result from the channel is returned as is. This client adds no retry and no
        /// interpretation of it.
        /// </summary>
        public bool VsanHostCancelResourceCheck(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.VsanHostCancelResourceCheck(_this);
        }
        
        public System.Threading.Tasks.Task<bool> VsanHostCancelResourceCheckAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.VsanHostCancelResourceCheckAsync(_this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVdsGetMigrationPlanResponse VsanhealthPortType.VsanVdsGetMigrationPlan(Evteto.Calderex.Vim.VsanVdsGetMigrationPlanRequest request) {
            return base.Channel.VsanVdsGetMigrationPlan(request);
        }
        
        /// <summary>
        /// Eight arguments, three of them arrays. Each is stored on the request as passed, and null
        /// arrays are not replaced with empty ones here.
        /// </summary>
        public Evteto.Calderex.Vim.VsanVdsMigrationPlan VsanVdsGetMigrationPlan(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string vswitchName, string vdsName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm, Evteto.Calderex.Vim.ManagedObjectReference vds, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            Evteto.Calderex.Vim.VsanVdsGetMigrationPlanRequest inValue = new Evteto.Calderex.Vim.VsanVdsGetMigrationPlanRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vswitchName = vswitchName;
            inValue.vdsName = vdsName;
            inValue.vmnicDevices = vmnicDevices;
            inValue.infraVm = infraVm;
            inValue.vds = vds;
            inValue.hosts = hosts;
            Evteto.Calderex.Vim.VsanVdsGetMigrationPlanResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVdsGetMigrationPlan(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVdsGetMigrationPlanResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVdsGetMigrationPlanAsync(Evteto.Calderex.Vim.VsanVdsGetMigrationPlanRequest request) {
            return base.Channel.VsanVdsGetMigrationPlanAsync(request);
        }
        
        /// <summary>
        /// Sets the same eight fields as the synchronous overload. A field set in one overload and
        /// not the other would make the two calls send different requests.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVdsGetMigrationPlanResponse> VsanVdsGetMigrationPlanAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string vswitchName, string vdsName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm, Evteto.Calderex.Vim.ManagedObjectReference vds, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            Evteto.Calderex.Vim.VsanVdsGetMigrationPlanRequest inValue = new Evteto.Calderex.Vim.VsanVdsGetMigrationPlanRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vswitchName = vswitchName;
            inValue.vdsName = vdsName;
            inValue.vmnicDevices = vmnicDevices;
            inValue.infraVm = infraVm;
            inValue.vds = vds;
            inValue.hosts = hosts;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVdsGetMigrationPlanAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVdsMigrateVssResponse VsanhealthPortType.VsanVdsMigrateVss(Evteto.Calderex.Vim.VsanVdsMigrateVssRequest request) {
            return base.Channel.VsanVdsMigrateVss(request);
        }
        
        /// <summary>
        /// Takes the same arguments as VsanVdsGetMigrationPlan plus migrationPlan, inserted after
        /// cluster. Positional calls reused from the plan query therefore shift every later
        /// argument by one.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanVdsMigrateVss(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVdsMigrationPlan migrationPlan, string vswitchName, string vdsName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm, Evteto.Calderex.Vim.ManagedObjectReference vds, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            Evteto.Calderex.Vim.VsanVdsMigrateVssRequest inValue = new Evteto.Calderex.Vim.VsanVdsMigrateVssRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.migrationPlan = migrationPlan;
            inValue.vswitchName = vswitchName;
            inValue.vdsName = vdsName;
            inValue.vmnicDevices = vmnicDevices;
            inValue.infraVm = infraVm;
            inValue.vds = vds;
            inValue.hosts = hosts;
            Evteto.Calderex.Vim.VsanVdsMigrateVssResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVdsMigrateVss(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVdsMigrateVssResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVdsMigrateVssAsync(Evteto.Calderex.Vim.VsanVdsMigrateVssRequest request) {
            return base.Channel.VsanVdsMigrateVssAsync(request);
        }
        
        /// <summary>
        /// As in the synchronous form, migrationPlan is set from the caller's argument with no
        /// check against the inputs given to the plan query.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVdsMigrateVssResponse> VsanVdsMigrateVssAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVdsMigrationPlan migrationPlan, string vswitchName, string vdsName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm, Evteto.Calderex.Vim.ManagedObjectReference vds, Evteto.Calderex.Vim.ManagedObjectReference[] hosts) {
            Evteto.Calderex.Vim.VsanVdsMigrateVssRequest inValue = new Evteto.Calderex.Vim.VsanVdsMigrateVssRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.migrationPlan = migrationPlan;
            inValue.vswitchName = vswitchName;
            inValue.vdsName = vdsName;
            inValue.vmnicDevices = vmnicDevices;
            inValue.infraVm = infraVm;
            inValue.vds = vds;
            inValue.hosts = hosts;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVdsMigrateVssAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVssMigrateVdsResponse VsanhealthPortType.VsanVssMigrateVds(Evteto.Calderex.Vim.VsanVssMigrateVdsRequest request) {
            return base.Channel.VsanVssMigrateVds(request);
        }
        
        /// <summary>
        /// Parameter order differs from VsanVdsMigrateVss: hosts and vds come before vswitchName,
        /// and there is no vdsName or migrationPlan. Arguments copied from a call in the other
        /// direction need reordering.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanVssMigrateVds(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.ManagedObjectReference[] hosts, Evteto.Calderex.Vim.ManagedObjectReference vds, string vswitchName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm) {
            Evteto.Calderex.Vim.VsanVssMigrateVdsRequest inValue = new Evteto.Calderex.Vim.VsanVssMigrateVdsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.hosts = hosts;
            inValue.vds = vds;
            inValue.vswitchName = vswitchName;
            inValue.vmnicDevices = vmnicDevices;
            inValue.infraVm = infraVm;
            Evteto.Calderex.Vim.VsanVssMigrateVdsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVssMigrateVds(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVssMigrateVdsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVssMigrateVdsAsync(Evteto.Calderex.Vim.VsanVssMigrateVdsRequest request) {
            return base.Channel.VsanVssMigrateVdsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVssMigrateVdsResponse> VsanVssMigrateVdsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.ManagedObjectReference[] hosts, Evteto.Calderex.Vim.ManagedObjectReference vds, string vswitchName, string[] vmnicDevices, Evteto.Calderex.Vim.ManagedObjectReference[] infraVm) {
            Evteto.Calderex.Vim.VsanVssMigrateVdsRequest inValue = new Evteto.Calderex.Vim.VsanVssMigrateVdsRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.hosts = hosts;
            inValue.vds = vds;
            inValue.vswitchName = vswitchName;
            inValue.vmnicDevices = vmnicDevices;
            inValue.infraVm = infraVm;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVssMigrateVdsAsync(inValue);
        }
        
        /// <summary>
        /// task is a managed object reference, not a Task. The bool result comes straight from the
        /// channel.
        /// </summary>
        public bool VsanRollbackVdsToVss(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference task) {
            return base.Channel.VsanRollbackVdsToVss(_this, task);
        }
        
        public System.Threading.Tasks.Task<bool> VsanRollbackVdsToVssAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference task) {
            return base.Channel.VsanRollbackVdsToVssAsync(_this, task);
        }
        
        /// <summary>
        /// downgradeFormat is also a parameter of PerformVsanUpgrade_Task. This check and that call
        /// take it separately, so nothing here keeps the two values in agreement.
        /// </summary>
        public Evteto.Calderex.Vim.VsanUpgradeSystemPreflightCheckResult PerformVsanUpgradePreflightCheck(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool downgradeFormat) {
            return base.Channel.PerformVsanUpgradePreflightCheck(_this, cluster, downgradeFormat);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanUpgradeSystemPreflightCheckResult> PerformVsanUpgradePreflightCheckAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool downgradeFormat) {
            return base.Channel.PerformVsanUpgradePreflightCheckAsync(_this, cluster, downgradeFormat);
        }
        
        /// <summary>
        /// Reads status only. It takes cluster but none of the upgrade flags.
        /// </summary>
        public Evteto.Calderex.Vim.VsanUpgradeSystemUpgradeStatus QueryVsanUpgradeStatus(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.QueryVsanUpgradeStatus(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanUpgradeSystemUpgradeStatus> QueryVsanUpgradeStatusAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.QueryVsanUpgradeStatusAsync(_this, cluster);
        }
        
        /// <summary>
        /// This member's parameter and return types must match those declared on VsanhealthPortType
        /// exactly, or it no longer implements the contract member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.PerformVsanUpgrade_TaskResponse1 VsanhealthPortType.PerformVsanUpgrade_Task(Evteto.Calderex.Vim.PerformVsanUpgrade_TaskRequest1 request) {
            return base.Channel.PerformVsanUpgrade_Task(request);
        }
        
        /// <summary>
        /// Three adjacent bool parameters follow cluster. A swapped order compiles and changes what
        /// the upgrade is asked to do, so calls with named arguments are easier to check.
        /// excludeHosts is stored as passed, null included.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference PerformVsanUpgrade_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, Evteto.Calderex.Vim.ManagedObjectReference[] excludeHosts) {
            Evteto.Calderex.Vim.PerformVsanUpgrade_TaskRequest1 inValue = new Evteto.Calderex.Vim.PerformVsanUpgrade_TaskRequest1();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.performObjectUpgrade = performObjectUpgrade;
            inValue.downgradeFormat = downgradeFormat;
            inValue.allowReducedRedundancy = allowReducedRedundancy;
            inValue.excludeHosts = excludeHosts;
            Evteto.Calderex.Vim.PerformVsanUpgrade_TaskResponse1 retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).PerformVsanUpgrade_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.PerformVsanUpgrade_TaskResponse1> Evteto.Calderex.Vim.VsanhealthPortType.PerformVsanUpgrade_TaskAsync(Evteto.Calderex.Vim.PerformVsanUpgrade_TaskRequest1 request) {
            return base.Channel.PerformVsanUpgrade_TaskAsync(request);
        }
        
        /// <summary>
        /// Returns the response object; the reference that the synchronous overload unwraps is in
        /// returnval.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.PerformVsanUpgrade_TaskResponse1> PerformVsanUpgrade_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, Evteto.Calderex.Vim.ManagedObjectReference[] excludeHosts) {
            Evteto.Calderex.Vim.PerformVsanUpgrade_TaskRequest1 inValue = new Evteto.Calderex.Vim.PerformVsanUpgrade_TaskRequest1();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.performObjectUpgrade = performObjectUpgrade;
            inValue.downgradeFormat = downgradeFormat;
            inValue.allowReducedRedundancy = allowReducedRedundancy;
            inValue.excludeHosts = excludeHosts;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).PerformVsanUpgrade_TaskAsync(inValue);
        }
        #endregion
    }
}
