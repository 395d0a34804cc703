using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("cimString", Namespace="http://schemas.dmtf.org/wbem/wscim/1/common")]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.Address))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.AddressOnParent))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.AllocationUnits))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.Caption))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.Caption))]
    [XmlIncludeAttribute(typeof(cimChar16))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.ConfigurationDataRoot))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.ConfigurationFile))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.ConfigurationID))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.ConfigurationName))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.ConfigurationName))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.Connection))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.Description))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.Description))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.ElementName))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.ElementName))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.HostResource))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.InstanceID))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.InstanceID))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.LogDataRoot))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.Notes))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.OtherResourceType))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.Parent))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.PoolID))]
    [XmlIncludeAttribute(typeof(qualifierSArray))]
    [XmlIncludeAttribute(typeof(qualifierString))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.RecoveryFile))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.ResourceSubType))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.SnapshotDataRoot))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Ovf.StorageGroup_Type))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.SuspendDataRoot))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.SwapFileDataRoot))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData.VirtualQuantityUnits))]
    [XmlIncludeAttribute(typeof(VirtualSystemIdentifier))]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.VirtualSystemType))]
    public class cimString
    {
        [XmlTextAttribute()]
        public string Value
        {
            get;
            set;
        }

        [XmlIgnore()]
        Collection<XmlAttribute> _anyAttribute;

        [XmlAnyAttributeAttribute()]
        public Collection<XmlAttribute> AnyAttribute
        {
            get { return this._anyAttribute; }
            set { this._anyAttribute = value; }
        }

        [XmlIgnore()]
        public bool AnyAttributeSpecified
        {
            get { return this.AnyAttribute != null && this.AnyAttribute.Count != 0; }
        }

        public cimString()
        {
            this._anyAttribute = new Collection<XmlAttribute>();
        }
    }
}
