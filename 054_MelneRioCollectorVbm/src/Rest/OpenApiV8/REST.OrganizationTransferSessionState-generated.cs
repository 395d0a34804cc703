namespace MelneRio.Collector.Vbm.Rest.OpenApiV8
{
    #pragma warning disable  // Disable all warnings

    /// <summary>
    /// Organization transfer session state.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTOrganizationTransferSessionState
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Initialized")]
        Initialized = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Started")]
        Started = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"InitialPersistentCacheReplication")]
        InitialPersistentCacheReplication = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"WaitingForConfirmation")]
        WaitingForConfirmation = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"WaitingForJobs")]
        WaitingForJobs = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"JobsCompleted")]
        JobsCompleted = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"WaitingForLicenseReport")]
        WaitingForLicenseReport = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"LicenseReportGenerated")]
        LicenseReportGenerated = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"CoreTransfer")]
        CoreTransfer = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"CompletingCoreTransfer")]
        CompletingCoreTransfer = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"BackgroundTransfer")]
        BackgroundTransfer = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"Finishing")]
        Finishing = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"Finished")]
        Finished = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"Canceling")]
        Canceling = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"Canceled")]
        Canceled = 14,
        [System.Runtime.Serialization.EnumMember(Value = @"Failing")]
        Failing = 15,
        [System.Runtime.Serialization.EnumMember(Value = @"Failed")]
        Failed = 16,
    }

}
