namespace EvteTo.vCloud.Api.Schema {
    using System.Data.Common;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("VAppTemplateChildrenType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Container for virtual machines included in this vApp template.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VAppTemplateChildrenType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VAppTemplateType> _vm;

        public VAppTemplateChildrenType() {
            this._vm = new System.Collections.ObjectModel.Collection<VAppTemplateType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Vm")]
        [System.ComponentModel.DescriptionAttribute("1.0 none Represents a virtual machine in this vApp template. false")]
        public System.Collections.ObjectModel.Collection<VAppTemplateType> Vm {
            get {
                return this._vm;
            }
            set {
                _vm = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VmSpecified {
            get {
                return (Vm != null && Vm.Count != 0);
            }
        }
    }
}
