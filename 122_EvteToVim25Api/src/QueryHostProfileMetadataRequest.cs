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
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryHostProfileMetadata", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryHostProfileMetadataRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("profileName")]
        public string[] profileName;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference profile;
        
        /// <remarks/>
        public QueryHostProfileMetadataRequest() {
        }
        
        /// <remarks/>
        public QueryHostProfileMetadataRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string[] profileName, EvteTo.Vim25Api.ManagedObjectReference profile) {
            this._this = _this;
            this.profileName = profileName;
            this.profile = profile;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryHostProfileMetadataResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryHostProfileMetadataResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ProfileMetadata[] returnval;
        
        /// <remarks/>
        public QueryHostProfileMetadataResponse() {
        }
        
        /// <remarks/>
        public QueryHostProfileMetadataResponse(EvteTo.Vim25Api.ProfileMetadata[] returnval) {
            this.returnval = returnval;
        }
    }
}
