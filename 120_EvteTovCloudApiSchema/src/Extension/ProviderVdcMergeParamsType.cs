namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ProviderVdcMergeParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlRootAttribute("ProviderVdcMergeParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("5.1 A list of Provider vDCs to merge with the target Provider vDC.")]
    public class ProviderVdcMergeParamsType : ResourceType {
        
        private System.Collections.ObjectModel.Collection<ReferenceType> providerVdcReferenceField;
        
        public ProviderVdcMergeParamsType() {
            this.providerVdcReferenceField = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }
        
    	[Description("always Reference to a Provider vDC to be merged with the target Provider vDC. true")]
    	[RequiredAttribute(AllowEmptyStrings=true)]
    	[System.Xml.Serialization.XmlElementAttribute("ProviderVdcReference")]
        public System.Collections.ObjectModel.Collection<ReferenceType> ProviderVdcReference {
            get {
                return this.providerVdcReferenceField;
            }
            set {
                this.providerVdcReferenceField = value;
            }
        }
    }
}
