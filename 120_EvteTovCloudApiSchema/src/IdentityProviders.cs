using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace EvteTo.vCloud.Api.Schema {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RemoteUriProbeResult", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("31.0 35.0 35.0 Test the library subscription settings to make sure the remote endpoint " +
        "exists, the password matches (if set), and the SSL certificate is trusted (if ne" +
        "cessary).")]
    public class RemoteUriProbeResultType : VCloudExtensibleType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Status")]
        [DescriptionAttribute("always Result status of the remote uri probe true")]
        public RemoteUriProbeResultStatus Status {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ErrorMessage")]
        [DescriptionAttribute("always Error message returned from remote URL false")]
        public string ErrorMessage {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SslThumbprint")]
        [DescriptionAttribute("always Thumbprint of SSL certificate false")]
        public string SslThumbprint {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SslCertificateEncoded", DataType="base64Binary")]
        [DescriptionAttribute("always SSL Certificate, if required. XSD formats byte[] as base6" +
            "4binary false")]
        public byte[] SslCertificateEncoded {
            get;
            set;
        }
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ReplicationTrackingDiskSection", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("REPLICATION_TRACKING The section of the VM representation that has to do with t" +
        "he VM\'s disks.")]
    public class ReplicationTrackingDiskSectionType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ReplicationTrackingDiskSettingsType> _replicationTrackingDiskSettings;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReplicationTrackingDiskSettings")]
        [DescriptionAttribute("always A description of a virtual disk of a VM used in Replication Tracking" +
            ". These disks are not actually attached to the VM but serve to store th" +
            "e side of the replication disk and other back-up related metadata. true")]
        public Collection<ReplicationTrackingDiskSettingsType> ReplicationTrackingDiskSettings {
            get {
                return this._replicationTrackingDiskSettings;
            }
            set {
                this._replicationTrackingDiskSettings = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplicationTrackingDiskSettingsSpecified {
            get {
                return ((this.ReplicationTrackingDiskSettings != null) 
                            && (0 != this.ReplicationTrackingDiskSettings.Count));
            }
        }
        
        /// <remarks/>
        public ReplicationTrackingDiskSectionType() {
            this._replicationTrackingDiskSettings = new Collection<ReplicationTrackingDiskSettingsType>();
        }
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A description of a virtual disk of a VM.")]
    public class ReplicationTrackingDiskSettingsType : VCloudExtensibleType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DiskUuid")]
        [DescriptionAttribute("always Specifies a unique identifier for this disk in the scope of the co" +
            "rresponding VM. Must be a UUID. false")]
        [Required(AllowEmptyStrings=true)]
        public string DiskUuid {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StorageProvisionedKb")]
        [DescriptionAttribute("always The amount of storage used by the base disk in KB. false")]
        [Required(AllowEmptyStrings=true)]
        public Int64 StorageProvisionedKb {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StorageOverheadKb")]
        [DescriptionAttribute("always The amount of storage exceeding the base disk by replication in KB. false")]
        [Required(AllowEmptyStrings=true)]
        public Int64 StorageOverheadKb {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StoragePolicy")]
        [DescriptionAttribute("always Specifies reference to a storage policy to be associated with the d" +
            "isk. false")]
        [Required(AllowEmptyStrings=true)]
        public ReferenceType StoragePolicy {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PlacementRecommendation")]
        [DescriptionAttribute("always The URI corresponding to the recommended datastore where this di" +
            "sk should be placed, in the following format: moref://[vcId]/Datas" +
            "tore#[datastoreMoref] Example of a valid datastore URI: moref://8" +
            "aa63ff0-f927-4181-b20b-b7ae5e027c65/Datastore#datastore-20 This" +
            " value can be specified during creation of this disk, after whic" +
            "h it becomes a read-only value managed by VCD. This value may be" +
            " PLACEMENT_SOLUTION_NOT_FOUND if no valid placement solution fo" +
            "r this disk was found based on its specifications. false")]
        public string PlacementRecommendation {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ReplicationTrackingSettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("REPLICATION_TRACKING Replication tracking properties of the VM.")]
    public class ReplicationTrackingSettingsType : ResourceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReplicationTrackingVmState")]
        [DescriptionAttribute("none The replication state of the VM. true")]
        public string ReplicationTrackingVmState {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("1.5 Represents parameters to a request.")]
    public class RequestOperationParamsType : ResourceType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Message")]
        [DescriptionAttribute("true always Message that will be associated with the action.")]
        [Required(AllowEmptyStrings=true)]
        public string Message {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("ORG_VDC_ROLLUP Represents the summary of consumed and reserved memory, CPU, a" +
        "nd storage for a vDC using the Reservation Pool allocation model.")]
    public class ReservationPoolVdcSummaryType : VCloudExtensibleType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MemoryConsumptionMB")]
        [DescriptionAttribute("none The amount of memory consumed in MB. true")]
        [Required(AllowEmptyStrings=true)]
        public Int64 MemoryConsumptionMB {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MemoryReservationMB")]
        [DescriptionAttribute("none The amount of memory reserved in MB. false")]
        public Int64 MemoryReservationMB {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryReservationMBSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StorageConsumptionMB")]
        [DescriptionAttribute("none The amount of storage consumed in MB. true")]
        [Required(AllowEmptyStrings=true)]
        public Int64 StorageConsumptionMB {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuReservationMhz")]
        [DescriptionAttribute("none The amount of CPU reserved in MHz. false")]
        public Int64 CpuReservationMhz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuReservationMhzSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuConsumptionMhz")]
        [DescriptionAttribute("none The amount of CPU consumed in MHz. true")]
        [Required(AllowEmptyStrings=true)]
        public Int64 CpuConsumptionMhz {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("Specification for a VDC template using the ReservationPool allocation model.")]
    public class ReservationPoolVdcTemplateSpecificationType : VdcTemplateSpecificationType, IReservationPoolVdcSpecificationGroup {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CpuAllocationMhz")]
        [DescriptionAttribute("5.7 none CPU allocation in Mhz")]
        public Int64 CpuAllocationMhz {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CpuAllocationMhzSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpuLimitMhz")]
        [DescriptionAttribute("35.2 35.2 none CPU limit in Mhz")]
        public Int64 cpuLimitMhz {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuLimitMhzSpecified {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MemoryAllocationMB")]
        [DescriptionAttribute("5.7 none Memory allocation in MB")]
        public Int64 MemoryAllocationMB {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MemoryAllocationMBSpecified {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ResourceClassActionReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A single resourceClassAction query result in reference format.")]
    public class ResourceClassActionReference : ReferenceType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ResourceClassActionReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A container for resourceClassAction query results in references format.")]
    public class ResourceClassActionReferences : ReferencesType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ResourceClassReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A single resourceClass query result in reference format.")]
    public class ResourceClassReference : ReferenceType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ResourceClassReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A container for resourceClass query results in references format.")]
    public class ResourceClassReferences : ReferencesType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Container for references to ResourceEntity objects in this vDC.")]
    public class ResourceEntitiesType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ResourceReferenceType> _resourceEntity;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResourceEntity")]
        [DescriptionAttribute("none Reference to a ResourceEntity in this vDC. false")]
        public Collection<ResourceReferenceType> ResourceEntity {
            get {
                return this._resourceEntity;
            }
            set {
                this._resourceEntity = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResourceEntitySpecified {
            get {
                return ((this.ResourceEntity != null) 
                            && (0 != this.ResourceEntity.Count));
            }
        }
        
        /// <remarks/>
        public ResourceEntitiesType() {
            this._resourceEntity = new Collection<ResourceReferenceType>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("ResourceEntity", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractVAppType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.FencePoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.GenevePoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MediaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.PortGroupPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppTemplateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.VlanPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmCheckPGCType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.VMWNetworkPoolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Extension.VxlanPoolType))]
    [DescriptionAttribute("0.9 Base type that represents a resource entity such as a vApp template or " +
        "virtual media.")]
    public class ResourceEntityType : EntityType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Files")]
        [DescriptionAttribute("none Represents a list of files to be transferred (uploaded or downloaded)." +
            " Each File in the list is part of the ResourceEntity. false")]
        public FilesListType Files {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DescriptionAttribute("none Creation status of the resource entity. false")]
        public int status {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ResourcePoolReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A single resourcePool query result in reference format.")]
    public class ResourcePoolReference : ReferenceType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("ResourcePoolReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A container for resourcePool query results in references format.")]
    public class ResourcePoolReferences : ReferencesType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents a reference to a resource. Contains an href attribute, a reso" +
        "urce status attribute, and optional name and type attributes.")]
    public class ResourceReferenceType : ReferenceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DescriptionAttribute("none Status of a resource. false")]
        public int status {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("13.0 The result of operations.")]
    public class ResultType {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResultContent")]
        [DescriptionAttribute("13.0 always An optional element that can be used to hold the result of op" +
            "erations. false")]
        public object ResultContent {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResultReference")]
        [DescriptionAttribute("33.0 always An optional element that can be used to hold the reference of" +
            " a result. false")]
        public ReferenceType ResultReference {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RightReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A single right query result in reference format.")]
    public class RightReference : ReferenceType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RightReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A container for right query results in references format.")]
    public class RightReferences : ReferencesType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 33.0 Container for references to rights.")]
    public class RightReferencesType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ReferenceType> _rightReference;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RightReference")]
        [DescriptionAttribute("none A reference to a right. false")]
        public Collection<ReferenceType> RightReference {
            get {
                return this._rightReference;
            }
            set {
                this._rightReference = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RightReferenceSpecified {
            get {
                return ((this.RightReference != null) 
                            && (0 != this.RightReference.Count));
            }
        }
        
        /// <remarks/>
        public RightReferencesType() {
            this._rightReference = new Collection<ReferenceType>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Right", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 33.0 Represents a right.")]
    public class RightType : EntityType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RightType")]
        [DescriptionAttribute("none Assigns a RightType to the right true")]
        public string RightTypeProperty {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Category")]
        [DescriptionAttribute("none Assigns a category to the right. true")]
        [Required(AllowEmptyStrings=true)]
        public string Category {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BundleKey")]
        [DescriptionAttribute("always 5.1 Key used for name localization. false")]
        public string BundleKey {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceNamespace")]
        [DescriptionAttribute("none 5.1 Namespace of the external service that created the right. false")]
        public string ServiceNamespace {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RoleReference", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A single role, adminRole query result in reference format.")]
    public class RoleReference : ReferenceType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RoleReferences", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("A container for role, adminRole query results in references format.")]
    public class RoleReferences : ReferencesType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 33.0 Container for references to roles.")]
    public class RoleReferencesType : VCloudExtensibleType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<ReferenceType> _roleReference;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RoleReference")]
        [DescriptionAttribute("none A reference to a role. false")]
        public Collection<ReferenceType> RoleReference {
            get {
                return this._roleReference;
            }
            set {
                this._roleReference = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoleReferenceSpecified {
            get {
                return ((this.RoleReference != null) 
                            && (0 != this.RoleReference.Count));
            }
        }
        
        /// <remarks/>
        public RoleReferencesType() {
            this._roleReference = new Collection<ReferenceType>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("Role", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 33.0 A named collection of rights.")]
    public class RoleType : EntityType {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RightReferences")]
        [DescriptionAttribute("always Container for references to the rights assigned to this role. false")]
        public RightReferencesType RightReferences {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DescriptionAttribute("0.9 Represents compute capacity with units.")]
    public class RootComputeCapacityType : VCloudExtensibleType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Cpu")]
        [DescriptionAttribute("none Read-only indicator of CPU capacity available in the Provider vDC. true")]
        [Required(AllowEmptyStrings=true)]
        public ProviderVdcCapacityType Cpu {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Memory")]
        [DescriptionAttribute("none Read-only indicator of memory capacity available in the Provider vD" +
            "C. true")]
        [Required(AllowEmptyStrings=true)]
        public ProviderVdcCapacityType Memory {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IsElastic")]
        [DescriptionAttribute("none True if compute capacity can grow or shrink based on demand. false")]
        public bool IsElastic {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsElasticSpecified {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IsHA")]
        [DescriptionAttribute("none True if compute capacity is highly available. false")]
        public bool IsHA {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsHASpecified {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class RouterInfoType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExternalIp")]
        [DescriptionAttribute("none Specifies the external IP of the router. Applicable for NAT Routed /" +
            " Fenced networks only. true")]
        [Required(AllowEmptyStrings=true)]
        public string ExternalIp {
            get;
            set;
        }
    }
}
