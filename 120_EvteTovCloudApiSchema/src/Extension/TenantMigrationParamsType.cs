#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("TENANT_STORAGE_MIGRATION Represents parameters for moving tenant entities.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TenantMigrationParamsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("TenantMigrationParams", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class TenantMigrationParamsType : ParamsType {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private bool migrateEntireVmIfAnyComponentOnSourceDsField;

        /// <summary>
        ///List of organizations to be migrated in this operation
        ///</summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("orgs")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Description("always TENANT_STORAGE_MIGRATION List of organizations to be migrated in this operation false")]
        public OrgsType orgs {
            get;
            set;
        }


        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sourceDatastores")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Description("always TENANT_STORAGE_MIGRATION List of datastores from which organization storage resources should be migrated false")]
        public DatastoresType sourceDatastores {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("targetDatastores")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [Description("always TENANT_STORAGE_MIGRATION List of datastores to which organization storage resources should be migrated false")]
        public DatastoresType targetDatastores {
            get;
            set;
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlElementAttribute("migrateEntireVmIfAnyComponentOnSourceDs")]
        [Description("always 38.0 If true, migrates entire VM if any component of the VM is on one of the source storage container. Defaults to false. Example: Given a VM with two disks, disk1 on a source datastore, and disk2 on a different datastore. Setting this to true will result in the whole VM being migrated. Setting it to false will result in only disk1 being migrated. false")]
        public bool migrateEntireVmIfAnyComponentOnSourceDs {
            get {
                return this.migrateEntireVmIfAnyComponentOnSourceDsField;
            }
            set {
                this.migrateEntireVmIfAnyComponentOnSourceDsField = value;
            }
        }
    }
}

#pragma warning restore 1591
