#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("0.9 Represents the moref and the type of a caldeRex object.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VimObjectRefType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("VimObjectRef", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskDatastoreType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostObjectRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmObjectRefType))]
    public class VimObjectRefType {
        
        private ReferenceType vimServerRefField;
        
        private string moRefField;
        
        private string vimObjectTypeField;

        /// <summary>
        ///The vCenter server reference.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VimServerRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Description("none The vCenter server reference. true")]
        public ReferenceType VimServerRef {
            get {
                return this.vimServerRefField;
            }
            set {
                this.vimServerRefField = value;
            }
        }

        /// <summary>
        ///Managed object reference of the object.
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MoRef")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Description("none Managed object reference of the object. true")]
        public string MoRef {
            get {
                return this.moRefField;
            }
            set {
                this.moRefField = value;
            }
        }
            
        /// <summary>
        ///The caldeRex type of the object.
        ///     One of:
        ///    CLUSTER_COMPUTE_RESOURCE (The object is a caldeRex cluster compute resource.), RESOURCE_POOL (The object is a caldeRex resource pool.), DATASTORE (The object is a caldeRex datastore.), HOST (The object is an ESX/ESXi host.), VIRTUAL_MACHINE (The object is a caldeRex VM.), VIRTUAL_APP (The object is a caldeRex vApp.), NETWORK (The object is a caldeRex network.), DV_PORTGROUP (The object is a caldeRex
        /// distributed virtual portgroup.), DV_SWITCH (The object is a
        /// caldeRex distributed virtual switch.), DATASTORE_CLUSTER (The
        /// object is a caldeRex storage pod.)
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VimObjectType")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Description("none The caldeRex type of the object. One of: CLUSTER_COMPUTE_RESOURCE (The object is a caldeRex cluster compute resource.), RESOURCE_POOL (The object is a caldeRex resource pool.), DATASTORE (The object is a caldeRex datastore.), HOST (The object is an ESX/ESXi host.), VIRTUAL_MACHINE (The object is a caldeRex VM.), VIRTUAL_APP (The object is a caldeRex vApp.), NETWORK (The object is a caldeRex network.), DV_PORTGROUP (The object is a caldeRex distributed virtual portgroup.), DV_SWITCH (The object is a caldeRex distributed virtual switch.), DATASTORE_CLUSTER (The object is a caldeRex storage pod.) true")]
        public string VimObjectType {
            get {
                return this.vimObjectTypeField;
            }
            set {
                this.vimObjectTypeField = value;
            }
        }
    }
}

#pragma warning restore 1591
