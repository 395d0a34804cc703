namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ImportVmAsVAppTemplateParamsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ImportVmAsVAppTemplateParams", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.0 Parameters to import a virtual machine as a vApp template.")]
    public class ImportVmAsVAppTemplateParamsType : ParamsType {
        
        private bool _sourceMove;
        
        private bool _goldMaster;
        
        [System.Xml.Serialization.XmlElementAttribute("VmName")]
        [System.ComponentModel.DescriptionAttribute("always Name to be used for imported VM. false")]
        public string VmName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VAppScopedLocalId")]
        [System.ComponentModel.DescriptionAttribute("always vApp scoped local id to be used for imported VM. false")]
        public string VAppScopedLocalId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ComputerName")]
        [System.ComponentModel.DescriptionAttribute("always Computer name to be used for imported VM. false")]
        public string ComputerName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VmMoRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Managed object reference of VM to import. true")]
        public string VmMoRef {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Vdc")]
        [System.ComponentModel.DescriptionAttribute(@"always Target vDC for imported vApp template. This is optional. If not provided, catalog's VDC will be picked randomly if catalog is not specifically using a VDC for storage. false")]
        public ReferenceType Vdc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        [System.ComponentModel.DescriptionAttribute("always Storage profile to be specified in the vApp template created by this" +
            " import. false")]
        public ReferenceType VdcStorageProfile {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Catalog")]
        [System.ComponentModel.DescriptionAttribute("always Catalog in which the imported vApp template will be listed. This is o" +
            "ptional, but either VDC or catalog must be provided. false")]
        public ReferenceType Catalog {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("always Set to true to delete the source object after the import is complete." +
            " false")]
        public bool sourceMove {
            get {
                return this._sourceMove;
            }
            set {
                this._sourceMove = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.DescriptionAttribute("always 1.5 Attribute to specify if template is gold master, the default is f" +
            "alse. false")]
        public bool goldMaster {
            get {
                return this._goldMaster;
            }
            set {
                this._goldMaster = value;
            }
        }
    }
}
