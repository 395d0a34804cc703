using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using EvteTo.vCloud.Api.Schema.Ovf.Envelope;
using EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common;

namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData {
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "CIM_ResourceAllocationSettingData_Type", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    [Serializable]
    [XmlRoot("CIM_ResourceAllocationSettingData", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    [XmlInclude(typeof(RASD_Type))]
    public class CIM_ResourceAllocationSettingData_Type {

        [XmlIgnore]
        private Collection<cimString> _connection;
        
        [XmlIgnore]
        private Collection<cimString> _hostResource;

        [XmlIgnore]
        private Collection<XmlElement> _any;

        [XmlIgnore]
        private Collection<XmlAttribute> _anyAttribute;

        [XmlElement("Address")]
        public cimString Address
        {
            get;
            set;
        }

        [XmlElement("AddressOnParent")]
        public cimString AddressOnParent
        {
            get;
            set;
        }

        [XmlElement("AllocationUnits")]
        public cimString AllocationUnits
        {
            get;
            set;
        }


        [XmlElement("AutomaticAllocation")]
        public cimBoolean AutomaticAllocation
        {
            get;
            set;
        }


        [XmlElement("AutomaticDeallocation")]
        public cimBoolean AutomaticDeallocation
        {
            get;
            set;
        }


        [XmlElement("Caption")]
        public Caption Caption
        {
            get;
            set;
        }


        [XmlElement("ChangeableType")]
        public ChangeableType ChangeableType
        {
            get;
            set;
        }


        [XmlElement("ConfigurationName")]
        public cimString ConfigurationName
        {
            get;
            set;
        }


        [XmlElement("Connection")]
        public Collection<cimString> Connection {
            get {
                return _connection;
            }
            set {
                _connection = value;
            }
        }

        [XmlIgnore]
        public bool ConnectionSpecified {
            get {
                return (Connection != null && Connection.Count != 0);
            }
        }

        public CIM_ResourceAllocationSettingData_Type() {
            _connection = new Collection<cimString>();
            _hostResource = new Collection<cimString>();
            _any = new Collection<XmlElement>();
            _anyAttribute = new Collection<XmlAttribute>();
        }


        [XmlElement("ConsumerVisibility")]
        public ConsumerVisibility ConsumerVisibility
        {
            get;
            set;
        }

        [XmlElement("Description")]
        public cimString Description
        {
            get;
            set;
        }

        [Required(AllowEmptyStrings = true)]
        [XmlElement("ElementName")]
        public cimString ElementName
        {
            get;
            set;
        }

        [XmlElement("Generation")]
        public cimUnsignedLong Generation
        {
            get;
            set;
        }

        [XmlElement("HostResource")]
        public Collection<cimString> HostResource {
            get {
                return _hostResource;
            }
            set {
                _hostResource = value;
            }
        }

        [XmlIgnore]
        public bool HostResourceSpecified {
            get {
                return (HostResource != null && HostResource.Count != 0);
            }
        }
            
        [Required(AllowEmptyStrings = true)]
        [XmlElement("InstanceID")]
        public cimString InstanceID
        {
            get;
            set;
        }


        [XmlElement("Limit")]
        public cimUnsignedLong Limit
        {
            get;
            set;
        }


        [XmlElement("MappingBehavior")]
        public MappingBehavior MappingBehavior
        {
            get;
            set;
        }


        [XmlElement("OtherResourceType")]
        public cimString OtherResourceType
        {
            get;
            set;
        }


        [XmlElement("Parent")]
        public cimString Parent
        {
            get;
            set;
        }


        [XmlElement("PoolID")]
        public cimString PoolID
        {
            get;
            set;
        }


        [XmlElement("Reservation")]
        public cimUnsignedLong Reservation
        {
            get;
            set;
        }


        [XmlElement("ResourceSubType")]
        public cimString ResourceSubType
        {
            get;
            set;
        }


        [XmlElement("ResourceType")]
        public ResourceType ResourceType
        {
            get;
            set;
        }


        [XmlElement("VirtualQuantity")]
        public cimUnsignedLong VirtualQuantity
        {
            get;
            set;
        }


        [XmlElement("VirtualQuantityUnits")]
        public cimString VirtualQuantityUnits
        {
            get;
            set;
        }


        [XmlElement("Weight")]
        public cimUnsignedInt Weight
        {
            get;
            set;
        }

        
        [XmlAnyElement]
        public Collection<XmlElement> Any {
            get {
                return _any;
            }
            set {
                _any = value;
            }
        }

        [XmlIgnore]
        public bool AnySpecified {
            get {
                return (Any != null && Any.Count != 0);
            }
        }

        [XmlAnyAttribute]
        public Collection<XmlAttribute> AnyAttribute {
            get {
                return _anyAttribute;
            }
            set {
                _anyAttribute = value;
            }
        }

        [XmlIgnore]
        public bool AnyAttributeSpecified {
            get {
                return (AnyAttribute != null && AnyAttribute.Count != 0);
            }
        }
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("ConfigurationName", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class ConfigurationName : cimString {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("Connection", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class Connection : cimString {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "ConsumerVisibility", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    [Serializable]
    [XmlRoot("ConsumerVisibility", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class ConsumerVisibility : cimAnySimpleType {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("Description", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class Description : cimString {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("ElementName", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class ElementName : cimString{
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("Generation", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class Generation : cimUnsignedLong {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("HostResource", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class HostResource : cimString {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("InstanceID", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class InstanceID : cimString {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("Limit", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class Limit : cimUnsignedLong {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "MappingBehavior", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    [Serializable]
    [XmlRoot("MappingBehavior", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class MappingBehavior : cimAnySimpleType {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("OtherResourceType", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class OtherResourceType : cimString {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("Parent", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class Parent : cimString {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("PoolID", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class PoolID : cimString {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("Reservation", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class Reservation : cimUnsignedLong {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("ResourceSubType", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class ResourceSubType : cimString {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "ResourceType", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    [Serializable]
    [XmlRoot("ResourceType", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class ResourceType : cimAnySimpleType {
    }


    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("VirtualQuantity", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class VirtualQuantity : cimUnsignedLong {
    }

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [Serializable]
    [XmlRoot("VirtualQuantityUnits", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    public class VirtualQuantityUnits : cimString {
    }
}
