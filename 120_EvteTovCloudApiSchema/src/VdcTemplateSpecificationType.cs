using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllocationPoolVdcTemplateSpecificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FlexVdcTemplateSpecificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AllocationVappVdcTemplateSpecificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReservationPoolVdcTemplateSpecificationType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract partial class VdcTemplateSpecificationType : IVdcSpecificationGroup {
        
        private System.Collections.ObjectModel.Collection<VdcStorageProfileType> _storageProfile;
        
        private bool _isElastic;
        
        private bool _includeMemoryOverhead;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NicQuota")]
        [System.ComponentModel.Description("always Maximum number of virtual NICs allowed" +
                " in this vDC. Defaults to 0, which specifies an unlimited number. true")]
        [Required(AllowEmptyStrings=true)]
        public int NicQuota {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VmQuota")]
        [System.ComponentModel.Description("always The quota of VMs that can be created i" +
                "n this vDC. Includes VMs in both vApps and vApp templates, deployed, or otherwi" +
                "se. Defaults to 0, which specifies an unlimited number. false")]
        public int VmQuota {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VmQuotaSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProvisionedNetworkQuota")]
        [System.ComponentModel.Description("always Maximum number of network objects that" +
                " can be deployed in this VDC. Defaults to 0, which means no networks can be dep" +
                "loyed. true")]
        [Required(AllowEmptyStrings=true)]
        public int ProvisionedNetworkQuota {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GatewayConfiguration")]
        [System.ComponentModel.Description("always Defines a gateway and NAT Routed organi" +
                "zation VDC network to be created. false")]
        public VdcTemplateSpecificationGatewayConfigurationType GatewayConfiguration {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StorageProfile")]
        [System.ComponentModel.Description("always A set of name of Storage Profiles, with c" +
                "orresponding limit value, that all Provider VDCs must have, and that are select" +
                "ed at the time of VDC Template instantiation. true")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<VdcStorageProfileType> StorageProfile {
            get {
                return this._storageProfile;
            }
            set {
                this._storageProfile = value;
            }
        }

        public VdcTemplateSpecificationType() {
            this._storageProfile = new System.Collections.ObjectModel.Collection<VdcStorageProfileType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IsElastic")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.Description("35.0 always Set to true to indicate if the FLEX vDC is to be elastic. This field can only be set on input for FLEX vDC templates and Allocation VApp vDC templates. However, this field will be returned properly when read. false")]
        public bool IsElastic {
            get {
                return this._isElastic;
            }
            set {
                this._isElastic = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IncludeMemoryOverhead")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.Description("35.0 always Set to true to indicate if the FLEX vDC is to include memory overhead into its accounting for admission control. This field can only be set on input for FLEX vDC templates and Allocation VApp vDC templates. However, this field will be returned properly when read. false")]
        public bool IncludeMemoryOverhead {
            get {
                return this._includeMemoryOverhead;
            }
            set {
                this._includeMemoryOverhead = value;
            }
        }
    }
}
