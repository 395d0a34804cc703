using System.Xml.Serialization;
using System.ServiceModel;

namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadEnvironmentVariableInGuest", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReadEnvironmentVariableInGuestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference vm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.GuestAuthentication auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("names")]
        public string[] names;
        
        public ReadEnvironmentVariableInGuestRequest() {
        }
        
        public ReadEnvironmentVariableInGuestRequest(ManagedObjectReference _this, ManagedObjectReference vm, Evteto.Calderex.Vim.GuestAuthentication auth, string[] names) {
            this._this = _this;
            this.vm = vm;
            this.auth = auth;
            this.names = names;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadEnvironmentVariableInGuestResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ReadEnvironmentVariableInGuestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string[] returnval;
        
        public ReadEnvironmentVariableInGuestResponse() {
        }
        
        public ReadEnvironmentVariableInGuestResponse(string[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListRegistryKeysInGuest", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ListRegistryKeysInGuestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference vm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.GuestAuthentication auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.GuestRegKeyNameSpec keyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public bool recursive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        public string matchPattern;
        
        public ListRegistryKeysInGuestRequest() {
        }
        
        public ListRegistryKeysInGuestRequest(ManagedObjectReference _this, ManagedObjectReference vm, Evteto.Calderex.Vim.GuestAuthentication auth, Evteto.Calderex.Vim.GuestRegKeyNameSpec keyName, bool recursive, string matchPattern) {
            this._this = _this;
            this.vm = vm;
            this.auth = auth;
            this.keyName = keyName;
            this.recursive = recursive;
            this.matchPattern = matchPattern;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListRegistryKeysInGuestResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ListRegistryKeysInGuestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.GuestRegKeyRecordSpec[] returnval;
        
        public ListRegistryKeysInGuestResponse() {
        }
        
        public ListRegistryKeysInGuestResponse(Evteto.Calderex.Vim.GuestRegKeyRecordSpec[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListRegistryValuesInGuest", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ListRegistryValuesInGuestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference vm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.GuestAuthentication auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.GuestRegKeyNameSpec keyName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public bool expandStrings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        public string matchPattern;
        
        public ListRegistryValuesInGuestRequest() {
        }
        
        public ListRegistryValuesInGuestRequest(ManagedObjectReference _this, ManagedObjectReference vm, Evteto.Calderex.Vim.GuestAuthentication auth, Evteto.Calderex.Vim.GuestRegKeyNameSpec keyName, bool expandStrings, string matchPattern) {
            this._this = _this;
            this.vm = vm;
            this.auth = auth;
            this.keyName = keyName;
            this.expandStrings = expandStrings;
            this.matchPattern = matchPattern;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListRegistryValuesInGuestResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ListRegistryValuesInGuestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.GuestRegValueSpec[] returnval;
        
        public ListRegistryValuesInGuestResponse() {
        }
        
        public ListRegistryValuesInGuestResponse(Evteto.Calderex.Vim.GuestRegValueSpec[] returnval) {
            this.returnval = returnval;
        }
    }
}
