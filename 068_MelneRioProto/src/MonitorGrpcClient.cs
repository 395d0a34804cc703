/*
 * The three warnings disabled here stay disabled to the end of the file, because no matching
 * restore follows. CS0414 is a private field that is assigned but never read. CS1591 is a public
 * member with no XML documentation comment. CS8981 is a type name made only of lowercase ASCII
 * letters.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace MelneRio.Proto {
  /// <summary>
  /// Every member pairs a C# name with an explicit integer. Google.Protobuf puts only the integer
  /// on the binary wire, so peers agree by number alone. The OriginalName string is what the JSON
  /// formatter writes and what the JSON parser accepts. Renaming a C# member therefore changes
  /// nothing in binary messages. Changing a number breaks agreement with any peer still built on
  /// the old number.
  /// </summary>
  public enum BpEventId {
    /// <summary>
    /// Proto3 requires the first enum value to be zero. Zero is also what an enum field reads as
    /// when it was never set. Giving zero to this placeholder means an absent event id decodes as
    /// UnusedProtobufFirstZero, not as any real event listed below.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    /// <summary>
    /// A negative int32 is sign-extended to 64 bits before varint encoding, so -1 costs ten bytes
    /// on the wire where 110 costs one. This value is separate from the zero placeholder, so a test
    /// for Unknown alone misses a field that was never set. Enum.GetValues sorts by unsigned value,
    /// and -1 becomes 0xFFFFFFFF, so Unknown is listed after 42290.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_Unknown")] Unknown = -1,
    /// <summary>
    /// Proto3 enums stay open in C#. A number not declared here, say 12345, still decodes as
    /// (BpEventId)12345 and is not rejected, and its ToString gives "12345". A switch over this
    /// enum therefore needs a default branch. Size example: 23010 is above 16383, the largest value
    /// that fits a two-byte varint, so it takes three bytes.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_JobCreated")] JobCreated = 23010,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_JobModified")] JobModified = 23050,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_JobDeleted")] JobDeleted = 23090,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_JobObjectsAdded")] JobObjectsAdded = 23110,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_JobObjectsDeleted")] JobObjectsDeleted = 32120,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_JobObjectsModified")] JobObjectsModified = 23130,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbJobCreated")] SbJobCreated = 23210,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbJobModified")] SbJobModified = 23220,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbJobDeleted")] SbJobDeleted = 23230,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbObjectsAdded")] SbObjectsAdded = 23310,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbObjectsDeleted")] SbObjectsDeleted = 23320,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbObjectsModified")] SbObjectsModified = 23330,
    /// <summary>
    /// Declaration order has no effect on values: JobStarted (110) follows SbObjectsModified
    /// (23330). 110 is below 128 and encodes as a single varint byte. 190, two lines down, is above
    /// 127 and needs two bytes.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_JobStarted")] JobStarted = 110,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_JobFinished")] JobFinished = 190,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TaskFinished")] TaskFinished = 150,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeJobStarted")] TapeJobStarted = 114,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeJobFinished")] TapeJobFinished = 194,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestoreSessionStarted")] RestoreSessionStarted = 210,
    /// <summary>
    /// RestoreSessionStarted (210) and RestoreSessionStarted2 (40210) are separate numbers. An
    /// equality test or switch case for one never matches the other, so handling both means naming
    /// both. The same holds for the two finished members at 290 and 40290.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestoreSessionStarted2")] RestoreSessionStarted2 = 40210,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestoreViTaskFinished")] RestoreViTaskFinished = 250,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestoreHvTaskFinished")] RestoreHvTaskFinished = 251,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestoreSessionFinished")] RestoreSessionFinished = 290,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestoreSessionFinished2")] RestoreSessionFinished2 = 40290,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbJobStarted")] SbJobStarted = 310,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbViVerificationTaskFinished")] SbViVerificationTaskFinished = 350,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbViValidationTaskFinished")] SbViValidationTaskFinished = 351,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbHvVerificationTaskFinished")] SbHvVerificationTaskFinished = 360,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbHvValidationTaskFinished")] SbHvValidationTaskFinished = 361,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SbJobFinished")] SbJobFinished = 390,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BpCopyJobStarted")] BpCopyJobStarted = 410,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BpCopyTaskFinished")] BpCopyTaskFinished = 450,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BpCopyJobFinished")] BpCopyJobFinished = 490,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FileCopyJobStarted")] FileCopyJobStarted = 510,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FileCopyJobFinished")] FileCopyJobFinished = 590,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_VmCopyJobStarted")] VmCopyJobStarted = 512,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_VmCopyJobFinished")] VmCopyJobFinished = 592,
    /// <summary>
    /// The JSON formatter writes this member as the string "BpEventId_RestorePointCreated". The
    /// JSON parser accepts either that string or the bare number 10010. The C# name
    /// RestorePointCreated itself never appears in JSON.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestorePointCreated")] RestorePointCreated = 10010,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestorePointRemoved")] RestorePointRemoved = 10050,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RestorePointUpdated")] RestorePointUpdated = 10090,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeRestorePointCreated")] TapeRestorePointCreated = 10014,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeUpdated")] TapeUpdated = 20114,
    /// <summary>
    /// Each established/lost pair here is four apart: 21210 and 21214, 21220 and 21224, 21230 and
    /// 21234. The numbers are still independent constants, and nothing in the type ties one member
    /// of a pair to the other.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ProxyServerEstablishedConnection")] ProxyServerEstablishedConnection = 21210,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ProxyServerLostConnection")] ProxyServerLostConnection = 21214,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RepositoryServerEstablishedConnection")] RepositoryServerEstablishedConnection = 21220,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RepositoryServerLostConnection")] RepositoryServerLostConnection = 21224,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_WanAcceleratorEstablishedConnection")] WanAcceleratorEstablishedConnection = 21230,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_WanAcceleratorLostConnection")] WanAcceleratorLostConnection = 21234,
    /// <summary>
    /// The license members are not evenly spaced: LicenseEvaluationExpiring takes 24022, between
    /// 24020 and 24030. Any range test over these values must be written against the actual
    /// numbers, not an assumed step of ten.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_LicenseInstalled")] LicenseInstalled = 24010,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_LicenseExpiring")] LicenseExpiring = 24020,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_LicenseEvaluationExpiring")] LicenseEvaluationExpiring = 24022,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_LicenseExpired")] LicenseExpired = 24030,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_LicenseSupportExpiring")] LicenseSupportExpiring = 24040,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_LicenseSupportExpired")] LicenseSupportExpired = 24050,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_LicenseGracePeriodEntered")] LicenseGracePeriodEntered = 24060,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_LicenseExceeded")] LicenseExceeded = 24070,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SocketLicensePartRemoved")] SocketLicensePartRemoved = 24080,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SecondDestinationJobAssigned")] SecondDestinationJobAssigned = 23410,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SecondDestinationJobRemoved")] SecondDestinationJobRemoved = 23420,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeJobCreated")] TapeJobCreated = 23440,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeJobModified")] TapeJobModified = 23450,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeJobDeleted")] TapeJobDeleted = 23490,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_QuickMigrationJobFinished")] QuickMigrationJobFinished = 610,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudTenantAdded")] CloudTenantAdded = 24110,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudTenantPasswordChanged")] CloudTenantPasswordChanged = 24114,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudTenantDeleted")] CloudTenantDeleted = 24120,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudGatewayAdded")] CloudGatewayAdded = 24130,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudGatewayDeleted")] CloudGatewayDeleted = 24140,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudGatewayPoolAdded")] CloudGatewayPoolAdded = 24141,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudGatewayPoolModified")] CloudGatewayPoolModified = 24142,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudGatewayPoolDeleted")] CloudGatewayPoolDeleted = 24143,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudTenantRepositoryAdded")] CloudTenantRepositoryAdded = 24150,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudTenantRepositoryUpdated")] CloudTenantRepositoryUpdated = 24160,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudTenantRepositoryDeleted")] CloudTenantRepositoryDeleted = 24170,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudConnectCertificateUpdated")] CloudConnectCertificateUpdated = 24180,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudProviderInfoChanged")] CloudProviderInfoChanged = 24190,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudTenantStateChanged")] CloudTenantStateChanged = 25000,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudTenantUpdated")] CloudTenantUpdated = 25100,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudSubtenantAdded")] CloudSubtenantAdded = 25200,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudSubtenantDeleted")] CloudSubtenantDeleted = 25210,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudSubtenantUpdated")] CloudSubtenantUpdated = 25220,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudSubtenantStateChanged")] CloudSubtenantStateChanged = 25230,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CredentialsAdded")] CredentialsAdded = 25300,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CredentialsUpdated")] CredentialsUpdated = 25400,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CredentialsDeleted")] CredentialsDeleted = 25500,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ViHostWasAdded")] ViHostWasAdded = 25600,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ViHostWasDeleted")] ViHostWasDeleted = 25700,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ViHostWasUpdated")] ViHostWasUpdated = 25800,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FailoverPlanAdded")] FailoverPlanAdded = 25900,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FailoverPlanUpdated")] FailoverPlanUpdated = 26000,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FailoverPlanDeleted")] FailoverPlanDeleted = 26100,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_HardwarePlanAdded")] HardwarePlanAdded = 26200,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_HardwarePlanUpdated")] HardwarePlanUpdated = 26300,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_HardwarePlanDeleted")] HardwarePlanDeleted = 26400,
    /// <summary>
    /// Entries from 25000 upward mostly step by 100, with odd ones such as 26510 and 28910 to
    /// 28950. Because every number is explicit, adding a member means picking an unused value by
    /// hand; the enum will not assign one.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SobrExtentMaintenanceModeChanged")] SobrExtentMaintenanceModeChanged = 26500,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudMaintenanceModeChanged")] CloudMaintenanceModeChanged = 26510,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FailoverPlanStarted")] FailoverPlanStarted = 26600,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FailoverPlanStopped")] FailoverPlanStopped = 26700,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudReplicaStarted")] CloudReplicaStarted = 26800,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudReplicaStopped")] CloudReplicaStopped = 26900,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_CloudReplicaPermanentFailover")] CloudReplicaPermanentFailover = 27000,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_WanAcceleratorAdded")] WanAcceleratorAdded = 27100,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_WanAcceleratorModified")] WanAcceleratorModified = 27200,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_WanAcceleratorDeleted")] WanAcceleratorDeleted = 27300,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ServiceProviderAdded")] ServiceProviderAdded = 27400,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ServiceProviderModified")] ServiceProviderModified = 27500,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ServiceProviderDeleted")] ServiceProviderDeleted = 27600,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ProxyAdded")] ProxyAdded = 27700,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ProxyModified")] ProxyModified = 27800,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ProxyDeleted")] ProxyDeleted = 27900,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RepositoryAdded")] RepositoryAdded = 28000,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RepositoryModified")] RepositoryModified = 28100,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RepositoryDeleted")] RepositoryDeleted = 28200,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_HostAdded")] HostAdded = 28300,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_HostModified")] HostModified = 28400,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_HostDeleted")] HostDeleted = 28500,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeServerAdded")] TapeServerAdded = 28600,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeServerModified")] TapeServerModified = 28700,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_TapeServerDeleted")] TapeServerDeleted = 28800,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_NasServerAdded")] NasServerAdded = 28900,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_NasServerModified")] NasServerModified = 28910,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_NasServerDeleted")] NasServerDeleted = 28920,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FileServerAdded")] FileServerAdded = 28930,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FileServerModified")] FileServerModified = 28940,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_FileServerDeleted")] FileServerDeleted = 28950,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ArchiveRepositoryAdded")] ArchiveRepositoryAdded = 29700,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ArchiveRepositoryModified")] ArchiveRepositoryModified = 29800,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ArchiveRepositoryDeleted")] ArchiveRepositoryDeleted = 29900,
    /// <summary>
    /// The C# name Sobradded differs in case from its original name "BpEventId_SOBRAdded". Code
    /// refers to the C# spelling while JSON carries the original string, so a text search for one
    /// spelling will not find the other. The same split applies to the two lines after this and to
    /// the two Ransomware RP members at the end.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SOBRAdded")] Sobradded = 30000,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SOBRModified")] Sobrmodified = 30100,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SOBRDeleted")] Sobrdeleted = 30200,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_AppGroupAdded")] AppGroupAdded = 30300,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_AppGroupModified")] AppGroupModified = 30400,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_AppGroupDeleted")] AppGroupDeleted = 30500,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_VirtualLabAdded")] VirtualLabAdded = 30600,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_VirtualLabModified")] VirtualLabModified = 30700,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_VirtualLabDeleted")] VirtualLabDeleted = 30800,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BsGeneralOptionsModified")] BsGeneralOptionsModified = 31000,
    /// <summary>
    /// BsGlobalNetworkTrafficRules (31100) is its own number, apart from the Added, Deleted and
    /// Modified members at 32300 to 32500. A check for rule changes has to list each value it cares
    /// about.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BsGlobalNetworkTrafficRules")] BsGlobalNetworkTrafficRules = 31100,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_UserOrGroupAdded")] UserOrGroupAdded = 31200,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_UserOrGroupDeleted")] UserOrGroupDeleted = 31400,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ConfigurationJobModified")] ConfigurationJobModified = 31500,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_EncryptionPasswordAdded")] EncryptionPasswordAdded = 31600,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_EncryptionPasswordChanged")] EncryptionPasswordChanged = 31700,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_EncryptionPasswordDeleted")] EncryptionPasswordDeleted = 31800,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_SshCredentialsWasUpdated")] SshCredentialsWasUpdated = 31900,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BsGlobalNetworkTrafficRulesAdded")] BsGlobalNetworkTrafficRulesAdded = 32300,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BsGlobalNetworkTrafficRulesDeleted")] BsGlobalNetworkTrafficRulesDeleted = 32400,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BsGlobalNetworkTrafficRulesModified")] BsGlobalNetworkTrafficRulesModified = 32500,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BsGlobalNetworkOptionsModified")] BsGlobalNetworkOptionsModified = 32600,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BsGlobalNetworkAdded")] BsGlobalNetworkAdded = 32700,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_BsGlobalNetworkDeleted")] BsGlobalNetworkDeleted = 32800,
    /// <summary>
    /// The ExternalRepository members (32000 to 32200) are declared after members numbered as high
    /// as 32800. Value lookups and Enum.GetValues follow the numbers, not the order of these lines.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ExternalRepositoryAdded")] ExternalRepositoryAdded = 32000,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ExternalRepositoryModified")] ExternalRepositoryModified = 32100,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ExternalRepositoryDeleted")] ExternalRepositoryDeleted = 32200,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ComponentUpgrade")] ComponentUpgrade = 32900,
    /// <summary>
    /// The populate and clear members take adjacent values, 33000 and 33001. Both fit in three
    /// varint bytes, like every value here from 16384 up to 42290.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_WanAcceleratorPopulateCache")] WanAcceleratorPopulateCache = 33000,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_WanAcceleratorClearCache")] WanAcceleratorClearCache = 33001,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ExternalInfrastructureGenericEvent")] ExternalInfrastructureGenericEvent = 36100,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ProxyToExternalInfrastructureConnectionEstablished")] ProxyToExternalInfrastructureConnectionEstablished = 36200,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_ProxyToExternalInfrastructureConnectionLost")] ProxyToExternalInfrastructureConnectionLost = 36300,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_PlatformSvcToExternalInfrastructureConnectionEstablished")] PlatformSvcToExternalInfrastructureConnectionEstablished = 36400,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_PlatformSvcToExternalInfrastructureConnectionLost")] PlatformSvcToExternalInfrastructureConnectionLost = 36500,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_PlatformSvcToManagedProxyConnectionEstablished")] PlatformSvcToManagedProxyConnectionEstablished = 36600,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_PlatformSvcToManagedProxyConnectionLost")] PlatformSvcToManagedProxyConnectionLost = 36700,
    /// <summary>
    /// The enum is int-backed, so any new value must fit a 32-bit signed integer. The largest here
    /// is 42290 and the smallest is -1.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RansomwareExclusionsAdded")] RansomwareExclusionsAdded = 42260,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RansomwareExclusionsRemoved")] RansomwareExclusionsRemoved = 42270,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RansomwareExclusionsModified")] RansomwareExclusionsModified = 42280,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RansomwareOptionsModified")] RansomwareOptionsModified = 42290,
    /// <summary>
    /// These two members (42220 and 42230) are numerically lower than the four declared just above
    /// (42260 to 42290). Enum.GetValues returns them sorted, so listing code sees 42220 first even
    /// though it is written fifth in this group.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RansomwareRPInfected")] RansomwareRpinfected = 42220,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpEventId_RansomwareRPClean")] RansomwareRpclean = 42230,
  }

  /// <summary>
  /// The layout matches BpEventId: a zero placeholder, Unknown at -1, then three states at 1 to 3.
  /// An unset status reads as UnusedProtobufFirstZero, so a check such as status != Online is true
  /// for unset, Unknown, Offline and Paused alike. A number outside -1 to 3 sent by a peer stays a
  /// bare cast value.
  /// </summary>
  public enum BpExpDatabaseStatus {
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseStatus_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseStatus_Unknown")] Unknown = -1,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseStatus_Online")] Online = 1,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseStatus_Offline")] Offline = 2,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseStatus_Paused")] Paused = 3,
  }

  /// <summary>
  /// Here too zero is only a placeholder. An equality test against Managed is false for an unset
  /// field, for Unknown and for Unmanaged, so telling those three apart needs explicit comparisons.
  /// </summary>
  public enum BpExpDatabaseType {
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseType_Unknown")] Unknown = -1,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseType_Unmanaged")] Unmanaged = 1,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpExpDatabaseType_Managed")] Managed = 2,
  }

  /// <summary>
  /// Unlike the enums above, zero here is the real member Cifs, not a placeholder. An unset field
  /// and an explicit Cifs decode the same way. A proto3 field holding zero is also left out when
  /// serializing, so a message carrying Cifs has no bytes for this field at all.
  /// </summary>
  public enum BpFileShareType {
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_Cifs")] Cifs = 0,
    /// <summary>
    /// Because Cifs already holds zero, Unknown at -1 is the only member that marks a missing kind,
    /// and it costs ten bytes when sent. A receiver that must tell "not set" from Cifs cannot do so
    /// from this enum alone.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_Unknown")] Unknown = -1,
    /// <summary>
    /// From 0 to 7 the members alternate by protocol: Cifs, CifsServer, CifsServerShare and
    /// SanCifsServer take the even numbers 0, 2, 4 and 6. The Nfs counterparts take the odd numbers
    /// 1, 3, 5 and 7. Every value in this enum up to 15 fits in one varint byte.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_Nfs")] Nfs = 1,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_CifsServer")] CifsServer = 2,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_NfsServer")] NfsServer = 3,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_CifsServerShare")] CifsServerShare = 4,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_NfsServerShare")] NfsServerShare = 5,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_SanCifsServer")] SanCifsServer = 6,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_SanNfsServer")] SanNfsServer = 7,
    /// <summary>
    /// Each bucket or container kind at 8 to 11 has a matching server member exactly four higher at
    /// 12 to 15. For example, AzureBlobContainer is 10 and AzureBlobServer is 14, and
    /// GoogleStorageBucket is 11 and GoogleStorageServer is 15.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_S3CompatibleBucket")] S3CompatibleBucket = 8,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_AmazonS3Bucket")] AmazonS3Bucket = 9,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_AzureBlobContainer")] AzureBlobContainer = 10,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_GoogleStorageBucket")] GoogleStorageBucket = 11,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_S3CompatibleServer")] S3CompatibleServer = 12,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_AmazonS3Server")] AmazonS3Server = 13,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_AzureBlobServer")] AzureBlobServer = 14,
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpFileShareType_GoogleStorageServer")] GoogleStorageServer = 15,
  }

  /// <summary>
  /// Other sits at zero, so it is both a real member and what an unset field decodes as. The enum
  /// has no Unknown member.
  /// </summary>
  public enum BpHostSystemOs {
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpHostSystemOs_Other")] Other = 0,
    /// <summary>
    /// Linux is 64, which is below 128 and fits in one varint byte. Any other number received, for
    /// example 1, is kept as (BpHostSystemOs)1, and its ToString gives "1".
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalNameAttribute("BpHostSystemOs_Linux")] Linux = 64,
  }

}

#endregion Designer generated code
