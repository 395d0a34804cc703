namespace EvteTo.vCloud.Api.Schema.Ovf {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ConfigKeyValue_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Config_Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtraConfig_Type))]
    public abstract class ConfigKeyValue_Type {
        
        [System.Xml.Serialization.XmlAttributeAttribute("key", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DescriptionAttribute("Config key")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string key {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("value", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DescriptionAttribute("Config value")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("required", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        public bool required {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiredSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Config_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlRootAttribute("Config", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("Config element Config element")]
    public class Config_Type : ConfigKeyValue_Type {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CoresPerSocket_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlRootAttribute("CoresPerSocket", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("5.5 Type for CoresPerSocket element 5.5 Virtual hardware element expressing nu" +
        "mber of cores per socket")]
    public class CoresPerSocket_Type : EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimUnsignedInt {
        
        [System.Xml.Serialization.XmlAttributeAttribute("required", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        public bool required {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiredSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CpuCompatibilitySection_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlRootAttribute("CpuCompatibilitySection", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("CPU Architecture requirements for guest software Element substitutable for Sectio" +
        "n since CpuCompatibilitySection_Type is a derivation of Section_Type")]
    public class CpuCompatibilitySection_Type : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {

        private System.Collections.ObjectModel.Collection<CpuCompatibilitySection_TypeLevel> _level;

        [System.Xml.Serialization.XmlElementAttribute("Level")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.ObjectModel.Collection<CpuCompatibilitySection_TypeLevel> Level {
            get => this._level;
            set {
                this._level = value;
            }
        }
        
        public CpuCompatibilitySection_Type() {
            this._level = new System.Collections.ObjectModel.Collection<CpuCompatibilitySection_TypeLevel>();
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.evteto.com/schema/ovf")]
    public class CpuCompatibilitySection_TypeLevel {
        
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;

        private string _vendor = "";

        [System.Xml.Serialization.XmlAttributeAttribute("level", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("(\\-?[0-9]+)|(0[xX][0-9a-fA-F]+)")]
        public string level {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("vendor", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string vendor {
            get => this._vendor;
            set {
                this._vendor = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("eax", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string eax {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ebx", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ebx {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ecx", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string ecx {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("edx", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string edx {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute {
            get => this._anyAttribute;
            set {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified => this.AnyAttribute != null && this.AnyAttribute.Count != 0;

        public CpuCompatibilitySection_TypeLevel() {
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Description", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("Storage Policy Group for a specific VM")]
    public class Description {

        private string[] textField;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get => this.textField;
            set {
                this.textField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ExtraConfig_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlRootAttribute("ExtraConfig", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("ExtraConfig element ExtraConfig element")]
    public class ExtraConfig_Type : ConfigKeyValue_Type {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("IpAssignmentSection_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlRootAttribute("IpAssignmentSection", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("Specifies the IP Assignment policy that is supported Element substitutable for S" +
        "ection since IpAssignmentSection_Type is a derivation of Section_Type")]
    public class IpAssignmentSection_Type : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {

        private string _schemes = "";

        private string _protocols = "IPv4";
        
        [System.Xml.Serialization.XmlAttributeAttribute("schemes", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("List of supported IP assignment schemes. Valid values are: dhcp and ovfenv")]
        public string schemes {
            get => this._schemes;
            set {
                this._schemes = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("protocols", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("IPv4")]
        [System.ComponentModel.DescriptionAttribute("List of supported IP protocols. Valid values are: IPv4 and IPv6")]
        public string protocols {
            get => this._protocols;
            set {
                this._protocols = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("StorageGroupSection_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlRootAttribute("StorageGroupSection", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("Storage policy for group of disks")]
    public class StorageGroupSection_Type : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {

        private System.Collections.ObjectModel.Collection<Description> _description;

        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public System.Collections.ObjectModel.Collection<Description> Description {
            get => this._description;
            set {
                this._description = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DescriptionSpecified => this.Description != null && this.Description.Count != 0;
        
        public StorageGroupSection_Type() {
            this._description = new System.Collections.ObjectModel.Collection<Description>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("StorageGroup_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlRootAttribute("StorageGroup", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("Type for StorageGroup element Virtual hardware element representing a storage grou" +
        "p to use for a hard disk")]
    public class StorageGroup_Type : EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common.cimString {
        
        [System.Xml.Serialization.XmlAttributeAttribute("required", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://schemas.dmtf.org/ovf/envelope/1")]
        public bool required {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiredSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("StorageSection_Type", Namespace="http://www.evteto.com/schema/ovf")]
    [System.Xml.Serialization.XmlRootAttribute("StorageSection", Namespace="http://www.evteto.com/schema/ovf")]
    [System.ComponentModel.DescriptionAttribute("Storage policy group reference")]
    public class StorageSection_Type : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type {

        private string _type = "";

        [System.Xml.Serialization.XmlAttributeAttribute("type", Namespace="http://www.evteto.com/schema/ovf", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.DescriptionAttribute("Storage policy group reference")]
        public string type {
            get => this._type;
            set {
                this._type = value;
            }
        }
    }
}
