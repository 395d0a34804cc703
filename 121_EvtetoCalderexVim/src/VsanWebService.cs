namespace Evteto.Calderex.Vim
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterVmdkWorkloadTypesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterVmdkWorkloadTypesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanStorageWorkloadType[] returnval;

        public VsanQueryVcClusterVmdkWorkloadTypesResponse()
        {
        }

        public VsanQueryVcClusterVmdkWorkloadTypesResponse(Evteto.Calderex.Vim.VsanStorageWorkloadType[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryAttachToSrHistory", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryAttachToSrHistoryRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public int count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public string taskId;
        
        public VsanQueryAttachToSrHistoryRequest()
        {
        }
        
        public VsanQueryAttachToSrHistoryRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, int count, string taskId)
        {
            this._this = _this;
            this.cluster = cluster;
            this.count = count;
            this.taskId = taskId;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryAttachToSrHistoryResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryAttachToSrHistoryResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanAttachToSrOperation[] returnval;
        
        public VsanQueryAttachToSrHistoryResponse()
        {
        }
        
        public VsanQueryAttachToSrHistoryResponse(Evteto.Calderex.Vim.VsanAttachToSrOperation[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanDownloadHclFile_Task", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanDownloadHclFile_TaskRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("sha1sums")]
        public string[] sha1sums;
        
        public VsanDownloadHclFile_TaskRequest()
        {
        }
        
        public VsanDownloadHclFile_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] sha1sums)
        {
            this._this = _this;
            this.sha1sums = sha1sums;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanDownloadHclFile_TaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanDownloadHclFile_TaskResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanDownloadHclFile_TaskResponse()
        {
        }
        
        public VsanDownloadHclFile_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanGetDiskHclConstraints", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanGetDiskHclConstraintsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public string release;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("diskModels")]
        public Evteto.Calderex.Vim.VsanDiskModelInfo[] diskModels;
        
        public VsanGetDiskHclConstraintsRequest()
        {
        }
        
        public VsanGetDiskHclConstraintsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string release, Evteto.Calderex.Vim.VsanDiskModelInfo[] diskModels)
        {
            this._this = _this;
            this.release = release;
            this.diskModels = diskModels;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanGetDiskHclConstraintsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanGetDiskHclConstraintsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanHclDiskConstraint[] returnval;
        
        public VsanGetDiskHclConstraintsResponse()
        {
        }
        
        public VsanGetDiskHclConstraintsResponse(Evteto.Calderex.Vim.VsanHclDiskConstraint[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanGetReleaseRecommendation", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanGetReleaseRecommendationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("minor")]
        public string[] minor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("major")]
        public string[] major;
        
        public VsanGetReleaseRecommendationRequest()
        {
        }
        
        public VsanGetReleaseRecommendationRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] minor, string[] major)
        {
            this._this = _this;
            this.cluster = cluster;
            this.minor = minor;
            this.major = major;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanGetReleaseRecommendationResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanGetReleaseRecommendationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanHclReleaseConstraint[] returnval;
        
        public VsanGetReleaseRecommendationResponse()
        {
        }
        
        public VsanGetReleaseRecommendationResponse(Evteto.Calderex.Vim.VsanHclReleaseConstraint[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanPurgeHclFiles", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPurgeHclFilesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("sha1sums")]
        public string[] sha1sums;
        
        public VsanPurgeHclFilesRequest()
        {
        }
        
        public VsanPurgeHclFilesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] sha1sums)
        {
            this._this = _this;
            this.sha1sums = sha1sums;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanPurgeHclFilesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPurgeHclFilesResponse
    {
        
        public VsanPurgeHclFilesResponse()
        {
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanRebalanceCluster", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanRebalanceClusterRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("targetHosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] targetHosts;
        
        public VsanRebalanceClusterRequest()
        {
        }
        
        public VsanRebalanceClusterRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.ManagedObjectReference[] targetHosts)
        {
            this._this = _this;
            this.cluster = cluster;
            this.targetHosts = targetHosts;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanRebalanceClusterResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanRebalanceClusterResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanRebalanceClusterResponse()
        {
        }
        
        public VsanRebalanceClusterResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanStopRebalanceCluster", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanStopRebalanceClusterRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("targetHosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] targetHosts;
        
        public VsanStopRebalanceClusterRequest()
        {
        }
        
        public VsanStopRebalanceClusterRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.ManagedObjectReference[] targetHosts)
        {
            this._this = _this;
            this.cluster = cluster;
            this.targetHosts = targetHosts;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanStopRebalanceClusterResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanStopRebalanceClusterResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public VsanStopRebalanceClusterResponse()
        {
        }
        
        public VsanStopRebalanceClusterResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHealthIsRebalanceRunning", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHealthIsRebalanceRunningRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("targetHosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] targetHosts;
        
        public VsanHealthIsRebalanceRunningRequest()
        {
        }
        
        public VsanHealthIsRebalanceRunningRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.ManagedObjectReference[] targetHosts)
        {
            this._this = _this;
            this.cluster = cluster;
            this.targetHosts = targetHosts;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanHealthIsRebalanceRunningResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanHealthIsRebalanceRunningResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public bool returnval;
        
        public VsanHealthIsRebalanceRunningResponse()
        {
        }
        
        public VsanHealthIsRebalanceRunningResponse(bool returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterSmartStatsSummary", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterSmartStatsSummaryRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public VsanQueryVcClusterSmartStatsSummaryRequest()
        {
        }
        
        public VsanQueryVcClusterSmartStatsSummaryRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster)
        {
            this._this = _this;
            this.cluster = cluster;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryVcClusterSmartStatsSummaryResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryVcClusterSmartStatsSummaryResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanSmartStatsHostSummary[] returnval;
        
        public VsanQueryVcClusterSmartStatsSummaryResponse()
        {
        }
        
        public VsanQueryVcClusterSmartStatsSummaryResponse(Evteto.Calderex.Vim.VsanSmartStatsHostSummary[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryClusterHistoricalHealth", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryClusterHistoricalHealthRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.VsanHistoricalHealthQuerySpec spec;
        
        public VsanQueryClusterHistoricalHealthRequest()
        {
        }
        
        public VsanQueryClusterHistoricalHealthRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHistoricalHealthQuerySpec spec)
        {
            this._this = _this;
            this.spec = spec;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanQueryClusterHistoricalHealthResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanQueryClusterHistoricalHealthResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanClusterHealthSummary[] returnval;
        
        public VsanQueryClusterHistoricalHealthResponse()
        {
        }
        
        public VsanQueryClusterHistoricalHealthResponse(Evteto.Calderex.Vim.VsanClusterHealthSummary[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAllFlashCapabilities", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RetrieveAllFlashCapabilitiesRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public RetrieveAllFlashCapabilitiesRequest()
        {
        }
        
        public RetrieveAllFlashCapabilitiesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster)
        {
            this._this = _this;
            this.cluster = cluster;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAllFlashCapabilitiesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RetrieveAllFlashCapabilitiesResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VimVsanHostVsanHostCapability[] returnval;
        
        public RetrieveAllFlashCapabilitiesResponse()
        {
        }
        
        public RetrieveAllFlashCapabilitiesResponse(Evteto.Calderex.Vim.VimVsanHostVsanHostCapability[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDiskMappings", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryDiskMappingsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference host;
        
        public QueryDiskMappingsRequest()
        {
        }
        
        public QueryDiskMappingsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference host)
        {
            this._this = _this;
            this.host = host;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryDiskMappingsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryDiskMappingsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VimVsanHostDiskMapInfoEx[] returnval;
        
        public QueryDiskMappingsResponse()
        {
        }
        
        public QueryDiskMappingsResponse(Evteto.Calderex.Vim.VimVsanHostDiskMapInfoEx[] returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnmountDiskMappingEx", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class UnmountDiskMappingExRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("mappings")]
        public Evteto.Calderex.Vim.VsanHostDiskMapping[] mappings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec;
        
        public UnmountDiskMappingExRequest()
        {
        }
        
        public UnmountDiskMappingExRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanHostDiskMapping[] mappings, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec)
        {
            this._this = _this;
            this.cluster = cluster;
            this.mappings = mappings;
            this.maintenanceSpec = maintenanceSpec;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnmountDiskMappingExResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class UnmountDiskMappingExResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public UnmountDiskMappingExResponse()
        {
        }
        
        public UnmountDiskMappingExResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveDiskMappingEx", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RemoveDiskMappingExRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("mappings")]
        public Evteto.Calderex.Vim.VsanHostDiskMapping[] mappings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec;
        
        public RemoveDiskMappingExRequest()
        {
        }
        
        public RemoveDiskMappingExRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanHostDiskMapping[] mappings, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec)
        {
            this._this = _this;
            this.cluster = cluster;
            this.mappings = mappings;
            this.maintenanceSpec = maintenanceSpec;
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveDiskMappingExResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RemoveDiskMappingExResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public RemoveDiskMappingExResponse()
        {
        }
        
        public RemoveDiskMappingExResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval)
        {
            this.returnval = returnval;
        }
    }
}
