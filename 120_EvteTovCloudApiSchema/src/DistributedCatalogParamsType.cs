namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    ///<summary>
    /// Configuration parameters for a Distributed Catalog.
    ///</summary>
    [Serializable]
    [Description("39.0 Configuration parameters for a Distributed Catalog.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DistributedCatalogParamsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DistributedCatalogParams", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    public class DistributedCatalogParamsType : VCloudExtensibleType
    {
        ///<summary>
        /// Gets or sets the IsDistributed property of the object.
        /// True means the catalog is Distributed. Distributed catalogs need special storage capabilities. Please
        /// refer to documentation.
        ///</summary>
        [Description("always True means the catalog is Distributed. Distributed catalogs need special storage capabilities. Please refer to documentation. false")]
        [XmlElement("IsDistributed")]
        public bool IsDistributed { get; set; }

        [XmlIgnore]
        public bool IsDistributedSpecified { get; set; }

        ///<summary>
        /// Gets or sets the DistributedCatalogId property of the object.
        /// UUID of an existing distributed catalog. This field can only be provided at catalog creation time to
        /// make the new catalog part of an existing distributed catalog. This field cannot be changed once the
        /// catalog is created. If the value is not provided during catalog creation, then system generates a new
        /// distributed catalog id for this catalog if IsDistributed was passed as TRUE during catalog creation.
        /// example: fa94a3e1-a96f-472c-8d3f-2724e747273c
        ///</summary>
        [Description("always UUID of an existing distributed catalog. This field can only be provided at catalog creation time to make the new catalog part of an existing distributed catalog. This field cannot be changed once the catalog is created. If the value is not provided during catalog creation, then system generates a new distributed catalog id for this catalog if IsDistributed was passed as TRUE during catalog creation. example: fa94a3e1-a96f-472c-8d3f-2724e747273c false")]
        [XmlElement("DistributedCatalogId")]
        public string DistributedCatalogId { get; set; }

        ///<summary>
        /// Gets or sets the OnDeleteAction property of the object.
        /// Default action when deleting a distributed catalog. Allowed values are:<br>
        /// Detach: A DELETE operation on this catalog will simply delete the local catalog entity, all
        /// corresponding distributed file contents are preserved. This is the default value when binding to an
        /// existing distributed contents.
        /// Delete: A DELETE operation on this catalog will delete all file contents on the corresponding
        /// distributed datastore(s). This is the default value when creating a new distributed contents. 'Delete'
        /// value is only allowed for catalog creating new distributed contents, it is not allowed for catalog
        /// binding to existing contents.
        ///</summary>
        [Description("always Default action when deleting a distributed catalog. Allowed values are:&lt;br&gt; Detach: A DELETE operation on this catalog will simply delete the local catalog entity, all corresponding distributed file contents are preserved. This is the default value when binding to an existing distributed contents. Delete: A DELETE operation on this catalog will delete all file contents on the corresponding distributed datastore(s). This is the default value when creating a new distributed contents. 'Delete' value is only allowed for catalog creating new distributed contents, it is not allowed for catalog binding to existing contents. false")]
        [XmlElement("OnDeleteAction")]
        public string OnDeleteAction { get; set; }

        ///<summary>
        /// Gets or sets the DistributedCatalogName property of the object.
        /// This is the name by which this distributed catalog is identified by other sites that get access to the
        /// distributed content. The name must be unique on a given distributed storage. If more than one datastore
        /// is used for a storage policy, the name must be unique across these datastores for the given storage
        /// policy. This field is only applicable when creating a new distributed catalog.
        ///</summary>
        [Description("always This is the name by which this distributed catalog is identified by other sites that get access to the distributed content. The name must be unique on a given distributed storage. If more than one datastore is used for a storage policy, the name must be unique across these datastores for the given storage policy. This field is only applicable when creating a new distributed catalog. false")]
        [XmlElement("DistributedCatalogName")]
        public string DistributedCatalogName { get; set; }

        ///<summary>
        /// Gets or sets the BoundAccessLevel property of the object.
        /// Default access level that the author of the catalog wants to grant to all the other consumers that want
        /// to bind to this distributed catalog. This field is only applicable when creating a new distributed
        /// catalog. This field can only be updated by the owning site of the primary catalog. The
        /// allowed values are:<br>
        /// ReadOnly: The consumers cannot add new content to the catalog. Consumers cannot share the catalog to
        /// other tenants. Consumers cannot publish the catalog to other subscribers.<br>
        /// Change: The consumers can add new content to the catalog. Consumers cannot share the catalog to other
        /// tenants. Consumers can publish the catalog to other subscribers.<br>
        /// ReadShare: The consumers can further share this catalog with other tenants.<br>
        /// Consumers cannot add new content to the catalog.
        /// FullControl: The consumers can add new content to the catalog. Consumers can share the catalog to other
        /// tenants. Consumers can publish the catalog to other subscribers.
        ///</summary>
        [Description("always Default access level that the author of the catalog wants to grant to all the other consumers that want to bind to this distributed catalog. This field is only applicable when creating a new distributed catalog. This field can only be updated by the owning site of the primary catalog. The allowed values are:&lt;br&gt; ReadOnly: The consumers cannot add new content to the catalog. Consumers cannot share the catalog to other tenants. Consumers cannot publish the catalog to other subscribers.&lt;br&gt; Change: The consumers can add new content to the catalog. Consumers cannot share the catalog to other tenants. Consumers can publish the catalog to other subscribers.&lt;br&gt; ReadShare: The consumers can further share this catalog with other tenants.&lt;br&gt; Consumers cannot add new content to the catalog. FullControl: The consumers can add new content to the catalog. Consumers can share the catalog to other tenants. Consumers can publish the catalog to other subscribers. false")]
        [XmlElement("BoundAccessLevel")]
        public string BoundAccessLevel { get; set; }

        ///<summary>
        /// Gets or sets the DistributionHealthy property of the object.
        /// False if the catalog has distribution issues that need further investigation via the issues endpoint
        /// for this catalog.
        ///</summary>
        [Description("39.0 always False if the catalog has distribution issues that need further investigation via the issues endpoint for this catalog. false")]
        [XmlElement("DistributionHealthy")]
        public bool DistributionHealthy { get; set; }

        [XmlIgnore]
        public bool DistributionHealthySpecified { get; set; }

        ///<summary>
        /// Gets or sets the IsPrimary property of the object.
        /// A read-only field that is true if the catalog is the primary distributed catalog. Otherwise, it will
        /// have a value of false if the catalog is bound to the primary distributed catalog.
        ///</summary>
        [Description("39.0 none A read-only field that is true if the catalog is the primary distributed catalog. Otherwise, it will have a value of false if the catalog is bound to the primary distributed catalog. false")]
        [XmlElement("IsPrimary")]
        public bool IsPrimary { get; set; }

        [XmlIgnore]
        public bool IsPrimarySpecified { get; set; }
    }
}
