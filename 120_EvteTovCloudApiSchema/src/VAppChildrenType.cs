namespace EvteTo.vCloud.Api.Schema {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Container for virtual machines included in this vApp.")]
    public class VAppChildrenType : VCloudExtensibleType {
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VAppType> _vApp;
        
        [XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VmType> _vm;
        
        [XmlElementAttribute("VApp")]
        [DescriptionAttribute("none Reserved. Unimplemented. false")]
        public System.Collections.ObjectModel.Collection<VAppType> VApp {
            get {
                return this._vApp;
            }
            set {
                this._vApp = value;
            }
        }
        
        [XmlElementAttribute("Vm")]
        [DescriptionAttribute("none Rerpresents a virtual machine. false")]
        public System.Collections.ObjectModel.Collection<VmType> Vm {
            get {
                return this._vm;
            }
            set {
                this._vm = value;
            }
        }
                #region XmlSerializerHidden
        [XmlIgnoreAttribute()]
        public bool VAppSpecified {
            get {
        return VApp != null && VApp.Count > 0;
            }
        }
        #endregion
        #region XmlSerializerHidden
        [XmlIgnoreAttribute()]
        public bool VmSpecified {
            get {
        return Vm != null && Vm.Count > 0;
            }
        }
        #endregion

        public VAppChildrenType() {
            this._vApp = new System.Collections.ObjectModel.Collection<VAppType>();
            this._vm = new System.Collections.ObjectModel.Collection<VmType>();
        }
    }
}
