namespace Evteto.Calderex.Vim {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveHostCustomizationsForProfile", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveHostCustomizationsForProfileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] hosts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public Evteto.Calderex.Vim.HostApplyProfile applyProfile;

        public RetrieveHostCustomizationsForProfileRequest() {
        }

        public RetrieveHostCustomizationsForProfileRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] hosts, Evteto.Calderex.Vim.HostApplyProfile applyProfile) {
            this._this = _this;
            this.hosts = hosts;
            this.applyProfile = applyProfile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveHostCustomizationsForProfileResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveHostCustomizationsForProfileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.StructuredCustomizations[] returnval;
        
        public RetrieveHostCustomizationsForProfileResponse() {
        }

        public RetrieveHostCustomizationsForProfileResponse(Evteto.Calderex.Vim.StructuredCustomizations[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateHostConfigTaskSpec_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class GenerateHostConfigTaskSpec_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("hostsInfo")]
        public Evteto.Calderex.Vim.StructuredCustomizations[] hostsInfo;

        public GenerateHostConfigTaskSpec_TaskRequest() {
        }

        public GenerateHostConfigTaskSpec_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.StructuredCustomizations[] hostsInfo) {
            this._this = _this;
            this.hostsInfo = hostsInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateHostConfigTaskSpec_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class GenerateHostConfigTaskSpec_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public GenerateHostConfigTaskSpec_TaskResponse() {
        }

        public GenerateHostConfigTaskSpec_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyEntitiesConfig_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ApplyEntitiesConfig_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("applyConfigSpecs")]
        public Evteto.Calderex.Vim.ApplyHostProfileConfigurationSpec[] applyConfigSpecs;

        public ApplyEntitiesConfig_TaskRequest() {
        }

        public ApplyEntitiesConfig_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ApplyHostProfileConfigurationSpec[] applyConfigSpecs) {
            this._this = _this;
            this.applyConfigSpecs = applyConfigSpecs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyEntitiesConfig_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ApplyEntitiesConfig_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public ApplyEntitiesConfig_TaskResponse() {
        }

        public ApplyEntitiesConfig_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateHostProfileComposition_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ValidateHostProfileComposition_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference source;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("targets")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] targets;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.HostApplyProfile toBeMerged;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public Evteto.Calderex.Vim.HostApplyProfile toReplaceWith;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        public Evteto.Calderex.Vim.HostApplyProfile toBeDeleted;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=6)]
        public Evteto.Calderex.Vim.HostApplyProfile enableStatusToBeCopied;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=7)]
        public bool errorOnly;

        public ValidateHostProfileComposition_TaskRequest() {
        }

        public ValidateHostProfileComposition_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference source, Evteto.Calderex.Vim.ManagedObjectReference[] targets, Evteto.Calderex.Vim.HostApplyProfile toBeMerged, Evteto.Calderex.Vim.HostApplyProfile toReplaceWith, Evteto.Calderex.Vim.HostApplyProfile toBeDeleted, Evteto.Calderex.Vim.HostApplyProfile enableStatusToBeCopied, bool errorOnly) {
            this._this = _this;
            this.source = source;
            this.targets = targets;
            this.toBeMerged = toBeMerged;
            this.toReplaceWith = toReplaceWith;
            this.toBeDeleted = toBeDeleted;
            this.enableStatusToBeCopied = enableStatusToBeCopied;
            this.errorOnly = errorOnly;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateHostProfileComposition_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ValidateHostProfileComposition_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public ValidateHostProfileComposition_TaskResponse() {
        }

        public ValidateHostProfileComposition_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CompositeHostProfile_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CompositeHostProfile_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference source;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("targets")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] targets;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.HostApplyProfile toBeMerged;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public Evteto.Calderex.Vim.HostApplyProfile toBeReplacedWith;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        public Evteto.Calderex.Vim.HostApplyProfile toBeDeleted;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=6)]
        public Evteto.Calderex.Vim.HostApplyProfile enableStatusToBeCopied;

        public CompositeHostProfile_TaskRequest() {
        }

        public CompositeHostProfile_TaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference source, Evteto.Calderex.Vim.ManagedObjectReference[] targets, Evteto.Calderex.Vim.HostApplyProfile toBeMerged, Evteto.Calderex.Vim.HostApplyProfile toBeReplacedWith, Evteto.Calderex.Vim.HostApplyProfile toBeDeleted, Evteto.Calderex.Vim.HostApplyProfile enableStatusToBeCopied) {
            this._this = _this;
            this.source = source;
            this.targets = targets;
            this.toBeMerged = toBeMerged;
            this.toBeReplacedWith = toBeReplacedWith;
            this.toBeDeleted = toBeDeleted;
            this.enableStatusToBeCopied = enableStatusToBeCopied;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CompositeHostProfile_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CompositeHostProfile_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public CompositeHostProfile_TaskResponse() {
        }

        public CompositeHostProfile_TaskResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEntityScheduledTask", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveEntityScheduledTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference entity;

        public RetrieveEntityScheduledTaskRequest() {
        }

        public RetrieveEntityScheduledTaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEntityScheduledTaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveEntityScheduledTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public RetrieveEntityScheduledTaskResponse() {
        }

        public RetrieveEntityScheduledTaskResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveObjectScheduledTask", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveObjectScheduledTaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference obj;

        public RetrieveObjectScheduledTaskRequest() {
        }

        public RetrieveObjectScheduledTaskRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference obj) {
            this._this = _this;
            this.obj = obj;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveObjectScheduledTaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveObjectScheduledTaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public RetrieveObjectScheduledTaskResponse() {
        }

        public RetrieveObjectScheduledTaskResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MarkServiceProviderEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class MarkServiceProviderEntitiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;

        public MarkServiceProviderEntitiesRequest() {
        }

        public MarkServiceProviderEntitiesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MarkServiceProviderEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class MarkServiceProviderEntitiesResponse {

        public MarkServiceProviderEntitiesResponse() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnmarkServiceProviderEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class UnmarkServiceProviderEntitiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;

        public UnmarkServiceProviderEntitiesRequest() {
        }

        public UnmarkServiceProviderEntitiesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnmarkServiceProviderEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class UnmarkServiceProviderEntitiesResponse {

        public UnmarkServiceProviderEntitiesResponse() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveServiceProviderEntities", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveServiceProviderEntitiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;

        public RetrieveServiceProviderEntitiesRequest() {
        }

        public RetrieveServiceProviderEntitiesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            this._this = _this;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveServiceProviderEntitiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveServiceProviderEntitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public RetrieveServiceProviderEntitiesResponse() {
        }

        public RetrieveServiceProviderEntitiesResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OpenInventoryViewFolder", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class OpenInventoryViewFolderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;

        public OpenInventoryViewFolderRequest() {
        }

        public OpenInventoryViewFolderRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OpenInventoryViewFolderResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class OpenInventoryViewFolderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public OpenInventoryViewFolderResponse() {
        }

        public OpenInventoryViewFolderResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloseInventoryViewFolder", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CloseInventoryViewFolderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("entity")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] entity;

        public CloseInventoryViewFolderRequest() {
        }

        public CloseInventoryViewFolderRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CloseInventoryViewFolderResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CloseInventoryViewFolderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public CloseInventoryViewFolderResponse() {
        }

        public CloseInventoryViewFolderResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyListView", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ModifyListViewRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("add")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] add;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("remove")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] remove;

        public ModifyListViewRequest() {
        }

        public ModifyListViewRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] add, Evteto.Calderex.Vim.ManagedObjectReference[] remove) {
            this._this = _this;
            this.add = add;
            this.remove = remove;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModifyListViewResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ModifyListViewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public ModifyListViewResponse() {
        }

        public ModifyListViewResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResetListView", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ResetListViewRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("obj")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] obj;

        public ResetListViewRequest() {
        }

        public ResetListViewRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] obj) {
            this._this = _this;
            this.obj = obj;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResetListViewResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ResetListViewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] returnval;
        
        public ResetListViewResponse() {
        }

        public ResetListViewResponse(Evteto.Calderex.Vim.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateContainerView", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CreateContainerViewRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference container;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("type")]
        public string[] type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public bool recursive;

        public CreateContainerViewRequest() {
        }

        public CreateContainerViewRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference container, string[] type, bool recursive) {
            this._this = _this;
            this.container = container;
            this.type = type;
            this.recursive = recursive;
        }
    }
}
