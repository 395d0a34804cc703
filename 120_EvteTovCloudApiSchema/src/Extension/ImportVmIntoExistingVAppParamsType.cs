namespace EvteTo.vCloud.Api.Schema.Extension {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ImportVmIntoExistingVAppParamsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ImportVmIntoExistingVAppParams", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Parameters to import a virtual machine into an existing VApp.")]
    public class ImportVmIntoExistingVAppParamsType : VCloudExtensibleType {
        
        private System.Collections.ObjectModel.Collection<ImportedDiskType> _importedDisk;
        
        private bool _sourceMove;
        
        [System.Xml.Serialization.XmlElementAttribute("VmName")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always Name to be used for imported VM. true")]
        public string VmName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VmDescription")]
        [System.ComponentModel.DescriptionAttribute("always Description to be used for imported VM. false")]
        public string VmDescription {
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
        
        [System.Xml.Serialization.XmlElementAttribute("VdcStorageProfile")]
        [System.ComponentModel.DescriptionAttribute("always Reference to a vDC storage profile for imported VM. false")]
        public ReferenceType VdcStorageProfile {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VApp")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings = true)]
        [System.ComponentModel.DescriptionAttribute("always vApp to hold imported VM. true")]
        public ReferenceType VApp {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImportedDisk")]
        [System.ComponentModel.DescriptionAttribute("always Represents a disk of the VM in order to specify per-disk Storage Prof" +
            "ile. false 5.7")]
        public System.Collections.ObjectModel.Collection<ImportedDiskType> ImportedDisk {
            get {
                return this._importedDisk;
            }
            set {
                this._importedDisk = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImportedDiskSpecified {
            get {
                return ((this.ImportedDisk != null) 
                            && (this.ImportedDisk.Count != 0));
            }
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
        
        public ImportVmIntoExistingVAppParamsType() {
            this._importedDisk = new Collection<ImportedDiskType>();
        }
    }
}
