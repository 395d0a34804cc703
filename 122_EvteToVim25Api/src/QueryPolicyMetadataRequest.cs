using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using EvteTo.Vim25Api;

namespace EvteTo.Vim25Api {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryPolicyMetadata", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryPolicyMetadataRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("policyName")]
        public string[] policyName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference profile;
        
        /// <remarks/>
        public QueryPolicyMetadataRequest() {
        }
        
        /// <remarks/>
        public QueryPolicyMetadataRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] policyName, EvteTo.Vim25Api.ManagedObjectReference profile) {
            this._this = _this;
            this.policyName = policyName;
            this.profile = profile;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryPolicyMetadataResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryPolicyMetadataResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ProfilePolicyMetadata[] returnval;
        
        /// <remarks/>
        public QueryPolicyMetadataResponse() {
        }
        
        /// <remarks/>
        public QueryPolicyMetadataResponse(EvteTo.Vim25Api.ProfilePolicyMetadata[] returnval) {
            this.returnval = returnval;
        }
    }
}
