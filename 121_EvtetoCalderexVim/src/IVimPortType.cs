namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanGetThresholdsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanGetThresholdsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanDiagnosticsThreshold[] returnval;
        
        public VsanGetThresholdsResponse() {
        }
        
        public VsanGetThresholdsResponse(Evteto.Calderex.Vim.VsanDiagnosticsThreshold[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanSetThresholds", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanSetThresholdsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("thresholds")]
        public Evteto.Calderex.Vim.VsanDiagnosticsThreshold[] thresholds;
        
        public VsanSetThresholdsRequest() {
        }
        
        public VsanSetThresholdsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanDiagnosticsThreshold[] thresholds) {
            this._this = _this;
            this.cluster = cluster;
            this.thresholds = thresholds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanSetThresholdsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanSetThresholdsResponse {
        
        public VsanSetThresholdsResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartIODiagnosticsTask", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class StartIODiagnosticsTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("targets")]
        public Evteto.Calderex.Vim.VsanIODiagnosticsTarget[] targets;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public long duration;
        
        public StartIODiagnosticsTaskRequest() {
        }
        
        public StartIODiagnosticsTaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanIODiagnosticsTarget[] targets, Evteto.Calderex.Vim.ManagedObjectReference cluster, long duration) {
            this._this = _this;
            this.targets = targets;
            this.cluster = cluster;
            this.duration = duration;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartIODiagnosticsTaskResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class StartIODiagnosticsTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public StartIODiagnosticsTaskResponse() {
        }
        
        public StartIODiagnosticsTaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryIODiagnosticsInstances", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryIODiagnosticsInstancesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.VsanIODiagnosticsInstanceQuerySpec querySpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public QueryIODiagnosticsInstancesRequest() {
        }
        
        public QueryIODiagnosticsInstancesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanIODiagnosticsInstanceQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            this._this = _this;
            this.querySpec = querySpec;
            this.cluster = cluster;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryIODiagnosticsInstancesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryIODiagnosticsInstancesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanIODiagnosticsInstance[] returnval;
        
        public QueryIODiagnosticsInstancesResponse() {
        }
        
        public QueryIODiagnosticsInstancesResponse(Evteto.Calderex.Vim.VsanIODiagnosticsInstance[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryIODiagnosticsStats", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryIODiagnosticsStatsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public string instanceName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public QueryIODiagnosticsStatsRequest() {
        }
        
        public QueryIODiagnosticsStatsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, string instanceName, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            this._this = _this;
            this.instanceName = instanceName;
            this.cluster = cluster;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryIODiagnosticsStatsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryIODiagnosticsStatsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanIODiagnosticsTargetStats[] returnval;
        
        public QueryIODiagnosticsStatsResponse() {
        }
        
        public QueryIODiagnosticsStatsResponse(Evteto.Calderex.Vim.VsanIODiagnosticsTargetStats[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateIOTripAnalyzerRecurrences", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class CreateIOTripAnalyzerRecurrencesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("recurrences")]
        public Evteto.Calderex.Vim.VsanIOTripAnalyzerRecurrence[] recurrences;
        
        public CreateIOTripAnalyzerRecurrencesRequest() {
        }
        
        public CreateIOTripAnalyzerRecurrencesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanIOTripAnalyzerRecurrence[] recurrences) {
            this._this = _this;
            this.cluster = cluster;
            this.recurrences = recurrences;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateIOTripAnalyzerRecurrencesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class CreateIOTripAnalyzerRecurrencesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanIOTripAnalyzerRecurrence[] returnval;
        
        public CreateIOTripAnalyzerRecurrencesResponse() {
        }
        
        public CreateIOTripAnalyzerRecurrencesResponse(Evteto.Calderex.Vim.VsanIOTripAnalyzerRecurrence[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditIOTripAnalyzerRecurrences", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class EditIOTripAnalyzerRecurrencesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("recurrences")]
        public Evteto.Calderex.Vim.VsanIOTripAnalyzerRecurrence[] recurrences;
        
        public EditIOTripAnalyzerRecurrencesRequest() {
        }
        
        public EditIOTripAnalyzerRecurrencesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanIOTripAnalyzerRecurrence[] recurrences) {
            this._this = _this;
            this.cluster = cluster;
            this.recurrences = recurrences;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EditIOTripAnalyzerRecurrencesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class EditIOTripAnalyzerRecurrencesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanIOTripAnalyzerRecurrence[] returnval;
        
        public EditIOTripAnalyzerRecurrencesResponse() {
        }
        
        public EditIOTripAnalyzerRecurrencesResponse(Evteto.Calderex.Vim.VsanIOTripAnalyzerRecurrence[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveIOTripAnalyzerRecurrences", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RemoveIOTripAnalyzerRecurrencesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("names")]
        public string[] names;
        
        public RemoveIOTripAnalyzerRecurrencesRequest() {
        }
        
        public RemoveIOTripAnalyzerRecurrencesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] names) {
            this._this = _this;
            this.cluster = cluster;
            this.names = names;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveIOTripAnalyzerRecurrencesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class RemoveIOTripAnalyzerRecurrencesResponse {
        
        public RemoveIOTripAnalyzerRecurrencesResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartIoInsight", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class StartIoInsightRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public string runName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public long durationSec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("targetHosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] targetHosts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("targetVMs")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] targetVMs;
        
        public StartIoInsightRequest() {
        }
        
        public StartIoInsightRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string runName, long durationSec, Evteto.Calderex.Vim.ManagedObjectReference[] targetHosts, Evteto.Calderex.Vim.ManagedObjectReference[] targetVMs) {
            this._this = _this;
            this.cluster = cluster;
            this.runName = runName;
            this.durationSec = durationSec;
            this.targetHosts = targetHosts;
            this.targetVMs = targetVMs;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartIoInsightResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class StartIoInsightResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public StartIoInsightResponse() {
        }
        
        public StartIoInsightResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StopIoInsight", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class StopIoInsightRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public string runName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("hostsIoInsightInfos")]
        public Evteto.Calderex.Vim.VsanHostIoInsightInfo[] hostsIoInsightInfos;
        
        public StopIoInsightRequest() {
        }
        
        public StopIoInsightRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string runName, Evteto.Calderex.Vim.VsanHostIoInsightInfo[] hostsIoInsightInfos) {
            this._this = _this;
            this.cluster = cluster;
            this.runName = runName;
            this.hostsIoInsightInfos = hostsIoInsightInfos;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StopIoInsightResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class StopIoInsightResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public StopIoInsightResponse() {
        }
        
        public StopIoInsightResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryIoInsightInstances", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryIoInsightInstancesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.VsanIoInsightInstanceQuerySpec querySpec;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public QueryIoInsightInstancesRequest() {
        }
        
        public QueryIoInsightInstancesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanIoInsightInstanceQuerySpec querySpec, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            this._this = _this;
            this.querySpec = querySpec;
            this.cluster = cluster;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryIoInsightInstancesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryIoInsightInstancesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanIoInsightInstance[] returnval;
        
        public QueryIoInsightInstancesResponse() {
        }
        
        public QueryIoInsightInstancesResponse(Evteto.Calderex.Vim.VsanIoInsightInstance[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVitGetIscsiTargets", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitGetIscsiTargetsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        public VsanVitGetIscsiTargetsRequest() {
        }
        
        public VsanVitGetIscsiTargetsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            this._this = _this;
            this.cluster = cluster;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVitGetIscsiTargetsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitGetIscsiTargetsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanIscsiTarget[] returnval;
        
        public VsanVitGetIscsiTargetsResponse() {
        }
        
        public VsanVitGetIscsiTargetsResponse(Evteto.Calderex.Vim.VsanIscsiTarget[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVitGetIscsiLUNs", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitGetIscsiLUNsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("targetAliases")]
        public string[] targetAliases;
        
        public VsanVitGetIscsiLUNsRequest() {
        }
        
        public VsanVitGetIscsiLUNsRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string[] targetAliases) {
            this._this = _this;
            this.cluster = cluster;
            this.targetAliases = targetAliases;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVitGetIscsiLUNsResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitGetIscsiLUNsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanIscsiLUN[] returnval;
        
        public VsanVitGetIscsiLUNsResponse() {
        }
        
        public VsanVitGetIscsiLUNsResponse(Evteto.Calderex.Vim.VsanIscsiLUN[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVitAddIscsiInitiatorsToTarget", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitAddIscsiInitiatorsToTargetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public string targetAlias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("initiatorNames")]
        public string[] initiatorNames;
        
        public VsanVitAddIscsiInitiatorsToTargetRequest() {
        }
        
        public VsanVitAddIscsiInitiatorsToTargetRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, string targetAlias, string[] initiatorNames) {
            this._this = _this;
            this.cluster = cluster;
            this.targetAlias = targetAlias;
            this.initiatorNames = initiatorNames;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanVitAddIscsiInitiatorsToTargetResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanVitAddIscsiInitiatorsToTargetResponse {
        
        public VsanVitAddIscsiInitiatorsToTargetResponse() {
        }
    }
}
