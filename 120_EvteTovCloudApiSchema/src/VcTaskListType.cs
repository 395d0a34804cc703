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
    [System.Xml.Serialization.XmlTypeAttribute("VcTaskListType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("33.0 Container for Virtual Center tasks.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VcTaskListType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<VcTaskType> _vcTask;

        public VcTaskListType() {
            this._vcTask = new System.Collections.ObjectModel.Collection<VcTaskType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("VcTask")]
        [System.ComponentModel.DescriptionAttribute("33.0 none true")]
        public System.Collections.ObjectModel.Collection<VcTaskType> VcTask {
            get {
                return this._vcTask;
            }
            set {
                _vcTask = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VcTaskSpecified {
            get {
                return (VcTask != null && VcTask.Count != 0);
            }
        }
    }
}
