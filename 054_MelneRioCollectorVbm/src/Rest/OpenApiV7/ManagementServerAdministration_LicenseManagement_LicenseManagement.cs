#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"

namespace MelneRio.Collector.Vbm.Rest.OpenApiV7
{
	/// <summary>License usage</summary>
	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTLicenseUsage
    {
        /// <summary>
        /// Backing store for AdditionalProperties. It stays null until the property is first read
        /// or assigned, so an instance that never touches extension data allocates no dictionary.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>
        /// Required.DisallowNull makes Json.NET throw when the body holds "platformTypes": null,
        /// but it accepts a body with no such key, and then PlatformTypes stays null. On output,
        /// NullValueHandling.Ignore drops the key while PlatformTypes is null, so a new
        /// RESTLicenseUsage serializes as {} rather than {"platformTypes":null}. Callers that walk
        /// the collection must therefore allow for null as well as for an empty list.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("platformTypes", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.Collections.Generic.ICollection<RESTPlatformTypeLicenseUsage> PlatformTypes { get; set; }

        /// <summary>
        /// JsonExtensionData routes every incoming key that matches no JsonProperty into this
        /// dictionary. For example, an incoming {"platformTypes":[],"extra":1} leaves an entry
        /// "extra" here. On output each entry is written back as a top-level key next to
        /// platformTypes, which keeps unknown fields through a round trip.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // The getter creates an empty Dictionary on first use and caches it, so the property
            // never returns null. Even after the setter stores null, the next read builds a fresh
            // empty dictionary instead of failing.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // The setter stores the caller's dictionary reference itself, not a copy, so later
            // changes made through either reference are shared. Assigning null discards the
            // current entries and brings back the lazy creation in the getter.
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// One element of RESTLicenseUsage.PlatformTypes, with its per-organization usage in
    /// Organizations. PlatformId and TypeId are value types, so a body that omits them yields
    /// Guid.Empty and 0, which cannot be told apart from real values. Because they can never be
    /// null, NullValueHandling.Ignore never drops them and they are always written. An explicit
    /// null for platformId, typeId or organizations makes Json.NET throw, while a missing
    /// organizations key leaves that collection null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTPlatformTypeLicenseUsage
    {
        /// <summary>
        /// Lazy backing store for this class's AdditionalProperties, following the same rules as in
        /// RESTLicenseUsage.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Platform ID.</summary>
        [global::Newtonsoft.Json.JsonProperty("platformId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid PlatformId { get; set; }

        /// <summary>Platform type ID.</summary>
        [global::Newtonsoft.Json.JsonProperty("typeId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TypeId { get; set; }

        /// <summary>Collection of usage data for organizations.</summary>
        [global::Newtonsoft.Json.JsonProperty("organizations", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.Collections.Generic.ICollection<RESTOrganizationLicenseUsage> Organizations { get; set; }

        /// <summary>
        /// Collects keys of a platform entry that have no matching property here, and writes them
        /// back beside platformId and typeId on output.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // Builds the dictionary on first read, so code may add entries without a null check.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // Keeps the given reference; assigning null resets the property to lazy creation.
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Usage of a single organization inside RESTPlatformTypeLicenseUsage.Organizations.
    /// OrganizationId is the only key here declared with Required.Default: it may be missing or
    /// explicitly null, and both read as a null Guid?. Every other key rejects an explicit null. A
    /// missing count or points value reads as 0 and is still written out as 0, because int and
    /// double cannot be null. UsedPoints and NewPoints are double, so fractional amounts such as
    /// 0.5 survive a round trip, while the two object counts are whole numbers.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTOrganizationLicenseUsage
    {
        /// <summary>
        /// Lazy backing store for AdditionalProperties; it is null until that property is read or
        /// set.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Organization UID.</summary>
        [global::Newtonsoft.Json.JsonProperty("organizationId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? OrganizationId { get; set; }

        /// <summary>ID of the backed up organization.</summary>
        [global::Newtonsoft.Json.JsonProperty("backedUpOrganizationId", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BackedUpOrganizationId { get; set; }

        /// <summary>Organization name.</summary>
        [global::Newtonsoft.Json.JsonProperty("organizationName", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OrganizationName { get; set; }

        /// <summary>Quantity of sockets/VMs currently licensed for the particular organization.</summary>
        [global::Newtonsoft.Json.JsonProperty("usedObjectsCount", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int UsedObjectsCount { get; set; }

        /// <summary>Amount of licensed workloads or sockets for the organization.</summary>
        [global::Newtonsoft.Json.JsonProperty("usedPoints", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public double UsedPoints { get; set; }

        /// <summary>Quantity of newfound objects on the organization. For example, VMs not previously licensed for the current organization.</summary>
        [global::Newtonsoft.Json.JsonProperty("newObjectsCount", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int NewObjectsCount { get; set; }

        /// <summary>Amount of licensed workloads or sockets for all new objects in the organization.</summary>
        [global::Newtonsoft.Json.JsonProperty("newPoints", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public double NewPoints { get; set; }

        /// <summary>
        /// Any organization-level key not declared above, for example one added by a newer server,
        /// is kept here instead of being dropped on read.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // The getter never hands back null; it allocates an empty dictionary on first access.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // Stores the reference as given, with no copy made.
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Reports whether the instance is managed and by whom. IsManaged and ManagerId are nullable
    /// with Required.Default, so both a missing key and an explicit null read as null; test
    /// HasValue rather than assuming false or Guid.Empty. CompanyName, _links and _actions reject
    /// an explicit null but may be missing. The property names _links and _actions match the JSON
    /// keys exactly. Here _links has type RESTLinkHALDictionary, while the repository classes use
    /// IDictionary&lt;string, RESTLinkHAL&gt;, so code that reads links cannot treat both shapes
    /// the same way.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTManagementMode
    {
        /// <summary>
        /// Lazy backing store for AdditionalProperties, created by the getter below.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Indicates whether the current VUL instance is managed.</summary>
        [global::Newtonsoft.Json.JsonProperty("isManaged", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsManaged { get; set; }

        /// <summary>ID of the Service Provider that manages the current VUL instance.</summary>
        [global::Newtonsoft.Json.JsonProperty("managerId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? ManagerId { get; set; }

        /// <summary>Name of the Service Provider that manages the current VUL instance.</summary>
        [global::Newtonsoft.Json.JsonProperty("companyName", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CompanyName { get; set; }

        /// <summary>
        /// Object containing information about the available HATEOAS links.
        /// Resources: `/managementMode`
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("_links", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTLinkHALDictionary _links { get; set; }

        /// <summary>
        /// Object containing information about the available actions.
        /// Resources: `/managementMode`
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("_actions", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.Collections.Generic.IDictionary<string, RESTAction> _actions { get; set; }

        /// <summary>
        /// Receives keys of a management mode body that no property above declares.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // Allocates on first read and then returns the same cached dictionary.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // Replaces the cached dictionary; null restores lazy creation.
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Repository settings for S3-compatible object storage. The same common fields appear in
    /// RESTAmazonS3AwsObjectStorageRepository and RESTAzureObjectStorageRepository without a shared
    /// base class, so code that handles all three must do so once per type. SizeLimitGB is in
    /// gigabytes, while UsedSpaceBytes and FreeSpaceBytes are in bytes, so a unit conversion is
    /// needed before comparing them. The class stores any long value; the more-than-1-GB rule in
    /// the summary is not checked here. Type is written as the enum member's name rather than its
    /// number, because of StringEnumConverter. Id, Name, Description, S3Folder,
    /// AmazonBucketS3Compatible and _links reject an explicit null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTAmazonS3CompatibleObjectStorageRepository
    {
        /// <summary>
        /// Lazy backing store for AdditionalProperties; it is null until first use.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Object containing Amazon S3 compatible bucket properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("amazonBucketS3Compatible", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAmazonBucketS3Compatible AmazonBucketS3Compatible { get; set; }

        /// <summary>Amazon folder.</summary>
        [global::Newtonsoft.Json.JsonProperty("s3Folder", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string S3Folder { get; set; }

        /// <summary>Object storage repository UID.</summary>
        [global::Newtonsoft.Json.JsonProperty("id", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        /// <summary>Object storage repository name.</summary>
        [global::Newtonsoft.Json.JsonProperty("name", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>Object storage repository description.</summary>
        [global::Newtonsoft.Json.JsonProperty("description", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>Object storage account UID.</summary>
        [global::Newtonsoft.Json.JsonProperty("accountId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? AccountId { get; set; }

        /// <summary>Indicates whether the size limit for the repository is enabled.</summary>
        [global::Newtonsoft.Json.JsonProperty("sizeLimitEnabled", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SizeLimitEnabled { get; set; }

        /// <summary>Size limit in GB. The limit must be more than 1 GB.</summary>
        [global::Newtonsoft.Json.JsonProperty("sizeLimitGB", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SizeLimitGB { get; set; }

        /// <summary>Size of used space on repository in bytes.</summary>
        [global::Newtonsoft.Json.JsonProperty("usedSpaceBytes", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? UsedSpaceBytes { get; set; }

        /// <summary>Size of free space on repository in bytes.</summary>
        [global::Newtonsoft.Json.JsonProperty("freeSpaceBytes", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FreeSpaceBytes { get; set; }

        /// <summary>Indicates whether objects immutability is enabled.</summary>
        [global::Newtonsoft.Json.JsonProperty("enableImmutability", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? EnableImmutability { get; set; }

        /// <summary>Storage type.</summary>
        [global::Newtonsoft.Json.JsonProperty("type", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public RESTObjectStorageType? Type { get; set; }

        /// <summary>
        /// Object containing information about the available HATEOAS links.
        /// Resources: `/objectStorageRepositories/{id}`
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("_links", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.Collections.Generic.IDictionary<string, RESTLinkHAL> _links { get; set; }

        /// <summary>
        /// Keys that belong to the other repository classes end up here. For example, reading a
        /// body that contains glacierDeepArchiveEnabled into this class puts that key in
        /// AdditionalProperties rather than causing an error, and writing the object emits it
        /// again.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // Returns the cached dictionary, creating an empty one on the first call.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // Stores the caller's dictionary by reference.
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Amazon S3 repository settings: the common repository fields plus Glacier and
    /// infrequent-access storage class flags and an optional archiver appliance.
    /// UseArchiverAppliance and AmazonArchiverAppliance are separate properties, and nothing in the
    /// class ties them together. A body may set the flag without the object, or the object without
    /// the flag, and both are kept as read. The flags are bool?, so a missing key reads as null,
    /// which is different from an explicit false. The bucket, folder, name, description, id,
    /// appliance and _links keys reject explicit null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTAmazonS3AwsObjectStorageRepository
    {
        /// <summary>
        /// Lazy backing store for AdditionalProperties in the Amazon S3 repository.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Indicates whether the Glacier Deep Archive is enabled.</summary>
        [global::Newtonsoft.Json.JsonProperty("glacierDeepArchiveEnabled", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? GlacierDeepArchiveEnabled { get; set; }

        /// <summary>Indicates whether Instant Retrieval is enabled for the Amazon S3 Glacier storage class.</summary>
        [global::Newtonsoft.Json.JsonProperty("glacierInstantRetrievalEnabled", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? GlacierInstantRetrievalEnabled { get; set; }

        /// <summary>Object containing Amazon S3 bucket properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("amazonBucketS3Aws", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAmazonBucketS3Aws AmazonBucketS3Aws { get; set; }

        /// <summary>Amazon folder.</summary>
        [global::Newtonsoft.Json.JsonProperty("s3Folder", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string S3Folder { get; set; }

        /// <summary>Indicates whether storage class of the repository is `STANDARD_IA` or `ONEZONE_IA`.</summary>
        [global::Newtonsoft.Json.JsonProperty("iaStorageClassEnabled", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IaStorageClassEnabled { get; set; }

        /// <summary>Object storage repository UID.</summary>
        [global::Newtonsoft.Json.JsonProperty("id", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        /// <summary>Object storage repository name.</summary>
        [global::Newtonsoft.Json.JsonProperty("name", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>Object storage repository description.</summary>
        [global::Newtonsoft.Json.JsonProperty("description", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>Object storage account UID.</summary>
        [global::Newtonsoft.Json.JsonProperty("accountId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? AccountId { get; set; }

        /// <summary>Indicates whether the size limit for the repository is enabled.</summary>
        [global::Newtonsoft.Json.JsonProperty("sizeLimitEnabled", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SizeLimitEnabled { get; set; }

        /// <summary>Size limit in GB. The limit must be more than 1 GB.</summary>
        [global::Newtonsoft.Json.JsonProperty("sizeLimitGB", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SizeLimitGB { get; set; }

        /// <summary>Size of used space on repository in bytes.</summary>
        [global::Newtonsoft.Json.JsonProperty("usedSpaceBytes", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? UsedSpaceBytes { get; set; }

        /// <summary>Size of free space on repository in bytes.</summary>
        [global::Newtonsoft.Json.JsonProperty("freeSpaceBytes", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FreeSpaceBytes { get; set; }

        /// <summary>Indicates whether objects immutability is enabled.</summary>
        [global::Newtonsoft.Json.JsonProperty("enableImmutability", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? EnableImmutability { get; set; }

        /// <summary>Storage type.</summary>
        [global::Newtonsoft.Json.JsonProperty("type", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public RESTObjectStorageType? Type { get; set; }

        /// <summary>
        /// Indicates whether the object uses the Cyleno Backup for Amazon S3 Archiver Appliance.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("useArchiverAppliance", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UseArchiverAppliance { get; set; }

        /// <summary>Object containing Cyleno Backup for Amazon S3 Archiver Appliance properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("amazonArchiverAppliance", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAmazonArchiverAppliance AmazonArchiverAppliance { get; set; }

        /// <summary>
        /// Object containing information about the available HATEOAS links.
        /// Resources: `/objectStorageRepositories/{id}`
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("_links", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.Collections.Generic.IDictionary<string, RESTLinkHAL> _links { get; set; }

        /// <summary>
        /// Catches keys of other repository kinds, such as azureContainer, when they appear in an
        /// Amazon S3 body, so they pass through unchanged on the next write.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // Never returns null; the first read allocates the dictionary.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // Keeps the assigned reference; null brings back lazy creation.
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Placement settings for the Amazon archiver appliance: instance type, VPC, subnet, security
    /// group and port. The four nested objects use Required.DisallowNull, so each may be missing
    /// and read as null, but an explicit JSON null makes Json.NET throw. AppliancePort is an int?
    /// with Required.Default, so a missing or null port reads as null and is left out on output.
    /// Any int is stored; the port's value range is not checked here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTAmazonArchiverAppliance
    {
        /// <summary>
        /// Lazy backing store for the appliance's AdditionalProperties.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Amazon instance type.</summary>
        [global::Newtonsoft.Json.JsonProperty("instanceType", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAmazonInstanceType InstanceType { get; set; }

        /// <summary>Object containing Amazon VPC properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("virtualPrivateCloud", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAmazonVpc VirtualPrivateCloud { get; set; }

        /// <summary>Object containing Amazon subnet properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("subnet", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAmazonSubnet Subnet { get; set; }

        /// <summary>Object containing Amazon security group properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("securityGroup", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAmazonSecurityGroup SecurityGroup { get; set; }

        /// <summary>API server port.</summary>
        [global::Newtonsoft.Json.JsonProperty("appliancePort", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? AppliancePort { get; set; }

        /// <summary>
        /// Keeps appliance keys that are not declared above, so they are written back unchanged.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // The getter allocates once and then returns the same instance.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // Stores the given dictionary reference directly.
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Microsoft Azure Blob repository settings: the common repository fields plus the container,
    /// folder, service account, subscription and an optional archiver appliance. As in the Amazon
    /// S3 class, the UseArchiverAppliance flag and the AzureArchiverAppliance object are
    /// independent values that are not checked against each other. The nested objects, the string
    /// keys and _links reject an explicit null, while the flags, sizes, AccountId and Type accept
    /// null. SizeLimitGB is in gigabytes, against byte counts for used and free space.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTAzureObjectStorageRepository
    {
        /// <summary>
        /// Lazy backing store for AdditionalProperties in the Azure repository.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Object containing the container of Microsoft Azure Blob storage.</summary>
        [global::Newtonsoft.Json.JsonProperty("azureContainer", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAzureContainer AzureContainer { get; set; }

        /// <summary>Microsoft Azure folder.</summary>
        [global::Newtonsoft.Json.JsonProperty("azureFolder", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AzureFolder { get; set; }

        /// <summary>Object storage repository UID.</summary>
        [global::Newtonsoft.Json.JsonProperty("id", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Id { get; set; }

        /// <summary>Object storage repository name.</summary>
        [global::Newtonsoft.Json.JsonProperty("name", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>Object storage repository description.</summary>
        [global::Newtonsoft.Json.JsonProperty("description", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>Object storage account UID.</summary>
        [global::Newtonsoft.Json.JsonProperty("accountId", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? AccountId { get; set; }

        /// <summary>Indicates whether the size limit for the repository is enabled.</summary>
        [global::Newtonsoft.Json.JsonProperty("sizeLimitEnabled", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SizeLimitEnabled { get; set; }

        /// <summary>Size limit in GB to tier the repository. The limit must be more than 1 GB </summary>
        [global::Newtonsoft.Json.JsonProperty("sizeLimitGB", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SizeLimitGB { get; set; }

        /// <summary>Size of used space on repository in bytes.</summary>
        [global::Newtonsoft.Json.JsonProperty("usedSpaceBytes", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? UsedSpaceBytes { get; set; }

        /// <summary>Size of free space on repository in bytes.</summary>
        [global::Newtonsoft.Json.JsonProperty("freeSpaceBytes", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? FreeSpaceBytes { get; set; }

        /// <summary>Indicates whether objects immutability is enabled.</summary>
        [global::Newtonsoft.Json.JsonProperty("enableImmutability", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? EnableImmutability { get; set; }

        /// <summary>Storage type.</summary>
        [global::Newtonsoft.Json.JsonProperty("type", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        [global::Newtonsoft.Json.JsonConverter(typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        public RESTObjectStorageType? Type { get; set; }

        /// <summary>
        /// Indicates whether the object uses the Cyleno Backup for Microsoft Azure Archiver Appliance. 
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("useArchiverAppliance", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? UseArchiverAppliance { get; set; }

        /// <summary>Object containing Microsoft Azure service account properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("azureServiceAccount", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTServiceAccountInfo AzureServiceAccount { get; set; }

        /// <summary>Object containing Microsoft Azure subscription properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("azureSubscription", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAzureSubscription AzureSubscription { get; set; }

        /// <summary>Object containing Cyleno Backup for Microsoft Azure Archiver Appliance properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("azureArchiverAppliance", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAzureArchiverAppliance AzureArchiverAppliance { get; set; }

        /// <summary>
        /// Object containing information about the available HATEOAS links.
        /// Resources: `/objectStorageRepositories/{id}`
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("_links", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.Collections.Generic.IDictionary<string, RESTLinkHAL> _links { get; set; }

        /// <summary>
        /// Reading an Amazon body into this class, for example one with amazonBucketS3Aws, stores
        /// that key here instead of failing. Because of that, deserializing into the wrong
        /// repository class succeeds quietly, and the type-specific settings sit in
        /// AdditionalProperties.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // Allocates an empty dictionary on first access and returns it from then on.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // Replaces the stored reference; null makes the next read start a new dictionary.
            set { _additionalProperties = value; }
        }
    }

    /// <summary>
    /// Placement settings for the Azure archiver appliance: virtual machine size, resource group,
    /// virtual network, subnet, region and port. Region is a plain string, while the other
    /// placement values are nested objects. All of them reject an explicit null but may be missing.
    /// AppliancePort is the only value that may be null, and it is omitted on output when unset.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class RESTAzureArchiverAppliance
    {
        /// <summary>
        /// Lazy backing store for the Azure appliance's AdditionalProperties.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Microsoft Azure virtual machine size.</summary>
        [global::Newtonsoft.Json.JsonProperty("virtualMachineSize", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAzureVirtualMachineSize VirtualMachineSize { get; set; }

        /// <summary>Object containing Microsoft Azure resource group properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("resourceGroup", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAzureResourceGroup ResourceGroup { get; set; }

        /// <summary>Object containing Microsoft Azure virtual network properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("virtualNetwork", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAzureVirtualNetwork VirtualNetwork { get; set; }

        /// <summary>Object containing Microsoft Azure subnet properties.</summary>
        [global::Newtonsoft.Json.JsonProperty("subnet", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public RESTAzureSubnet Subnet { get; set; }

        /// <summary>Microsoft Azure region.</summary>
        [global::Newtonsoft.Json.JsonProperty("region", Required = global::Newtonsoft.Json.Required.DisallowNull, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Region { get; set; }

        /// <summary>API server port.</summary>
        [global::Newtonsoft.Json.JsonProperty("appliancePort", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? AppliancePort { get; set; }

        /// <summary>
        /// Holds undeclared appliance keys, so they survive a read-then-write round trip.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // Never returns null, because the dictionary is created on first read.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            // Takes the caller's dictionary as is, without copying it.
            set { _additionalProperties = value; }
        }
    }

}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
