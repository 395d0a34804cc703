namespace MelneRio.Collector.Vbm.Rest.OpenApiV7
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreSessionEventStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "Running")]
        Running = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Success")]
        Success = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Warning")]
        Warning = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Failed")]
        Failed = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Cancelled")]
        Cancelled = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Skipped")]
        Skipped = 5,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToDifferentLocationOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToDifferentLocationSelectedItemsOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToDocumentsConfigOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToFoldersConfigOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToItemConfigOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToItemsConfigOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToListConfigOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToOriginalDocumentsOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToOriginalFoldersOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToOriginalOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreToSiteConfigOfficeRegion
    {
        [System.Runtime.Serialization.EnumMember(Value = "Worldwide")]
        Worldwide = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Germany")]
        Germany = 1,

        [System.Runtime.Serialization.EnumMember(Value = "China")]
        China = 2,

        [System.Runtime.Serialization.EnumMember(Value = "USDefence")]
        USDefence = 3,

        [System.Runtime.Serialization.EnumMember(Value = "USGovernment")]
        USGovernment = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTSummaryItemType
    {
        [System.Runtime.Serialization.EnumMember(Value = "Team")]
        Team = 0,

        [System.Runtime.Serialization.EnumMember(Value = "PostsTab")]
        PostsTab = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Post")]
        Post = 2,

        [System.Runtime.Serialization.EnumMember(Value = "TeamApp")]
        TeamApp = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Channel")]
        Channel = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Tab")]
        Tab = 5,

        [System.Runtime.Serialization.EnumMember(Value = "File")]
        File = 6,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTTaskItemStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = "NotStarted")]
        NotStarted = 0,

        [System.Runtime.Serialization.EnumMember(Value = "InProgress")]
        InProgress = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Completed")]
        Completed = 2,

        [System.Runtime.Serialization.EnumMember(Value = "WaitingOnSomeoneElse")]
        WaitingOnSomeoneElse = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Deferred")]
        Deferred = 4,
    }
}
