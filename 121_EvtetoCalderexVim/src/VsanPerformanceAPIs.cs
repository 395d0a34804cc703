namespace Evteto.Calderex.Vim {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="QueryVsanPerfTopEntities", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryVsanPerfTopEntitiesRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public VsanPerfTopQuerySpec querySpec;
        
        public QueryVsanPerfTopEntitiesRequest() {
        }
        
        public QueryVsanPerfTopEntitiesRequest(ManagedObjectReference _this, ManagedObjectReference cluster, VsanPerfTopQuerySpec querySpec) {
            this._this = _this;
            this.cluster = cluster;
            this.querySpec = querySpec;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="QueryVsanPerfTopEntitiesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryVsanPerfTopEntitiesResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanPerfTopEntities[] returnval;
        
        public QueryVsanPerfTopEntitiesResponse() {
        }
        
        public QueryVsanPerfTopEntitiesResponse(VsanPerfTopEntities[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="QueryVsanPerfHotspotEntities", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryVsanPerfHotspotEntitiesRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public VsanPerfHotspotQuerySpec querySpec;
        
        public QueryVsanPerfHotspotEntitiesRequest() {
        }
        
        public QueryVsanPerfHotspotEntitiesRequest(ManagedObjectReference _this, ManagedObjectReference cluster, VsanPerfHotspotQuerySpec querySpec) {
            this._this = _this;
            this.cluster = cluster;
            this.querySpec = querySpec;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="QueryVsanPerfHotspotEntitiesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class QueryVsanPerfHotspotEntitiesResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanPerfHotspotEntitiesMetrics[] returnval;
        
        public QueryVsanPerfHotspotEntitiesResponse() {
        }
        
        public QueryVsanPerfHotspotEntitiesResponse(VsanPerfHotspotEntitiesMetrics[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanPerfDiagnose", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfDiagnoseRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public VsanPerfDiagnoseQuerySpec perfDiagnoseQuery;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public ManagedObjectReference cluster;
        
        public VsanPerfDiagnoseRequest() {
        }
        
        public VsanPerfDiagnoseRequest(ManagedObjectReference _this, VsanPerfDiagnoseQuerySpec perfDiagnoseQuery, ManagedObjectReference cluster) {
            this._this = _this;
            this.perfDiagnoseQuery = perfDiagnoseQuery;
            this.cluster = cluster;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanPerfDiagnoseResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfDiagnoseResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanPerfDiagnosticResult[] returnval;
        
        public VsanPerfDiagnoseResponse() {
        }
        
        public VsanPerfDiagnoseResponse(VsanPerfDiagnosticResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetVsanPerfDiagnosisResult", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class GetVsanPerfDiagnosisResultRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference task;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public ManagedObjectReference cluster;
        
        public GetVsanPerfDiagnosisResultRequest() {
        }
        
        public GetVsanPerfDiagnosisResultRequest(ManagedObjectReference _this, ManagedObjectReference task, ManagedObjectReference cluster) {
            this._this = _this;
            this.task = task;
            this.cluster = cluster;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetVsanPerfDiagnosisResultResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class GetVsanPerfDiagnosisResultResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanPerfDiagnosticResult[] returnval;
        
        public GetVsanPerfDiagnosisResultResponse() {
        }
        
        public GetVsanPerfDiagnosisResultResponse(VsanPerfDiagnosticResult[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanPerfQueryPerf", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfQueryPerfRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("querySpecs")]
        public VsanPerfQuerySpec[] querySpecs;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=2)]
        public ManagedObjectReference cluster;
        
        public VsanPerfQueryPerfRequest() {
        }
        
        public VsanPerfQueryPerfRequest(ManagedObjectReference _this, VsanPerfQuerySpec[] querySpecs, ManagedObjectReference cluster) {
            this._this = _this;
            this.querySpecs = querySpecs;
            this.cluster = cluster;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanPerfQueryPerfResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfQueryPerfResponse {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VsanPerfEntityMetricCSV[] returnval;
        
        public VsanPerfQueryPerfResponse() {
        }
        
        public VsanPerfQueryPerfResponse(VsanPerfEntityMetricCSV[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="VsanPerfQueryNodeInformation", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanPerfQueryNodeInformationRequest {
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=0)]
        public ManagedObjectReference _this;
        
        /// <remarks/>
        [MessageBodyMember(Namespace="urn:vsan", Order=1)]
        public ManagedObjectReference cluster;
        
        public VsanPerfQueryNodeInformationRequest() {
        }
        
        public VsanPerfQueryNodeInformationRequest(ManagedObjectReference _this, ManagedObjectReference cluster) {
            this._this = _this;
            this.cluster = cluster;
        }
    }
}
