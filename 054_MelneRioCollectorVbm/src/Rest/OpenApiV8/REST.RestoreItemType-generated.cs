namespace MelneRio.Collector.Vbm.Rest.OpenApiV8
{
    #pragma warning disable  // Disable all warnings

    /// <summary>
    /// Restore session item type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRestoreItemType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"TeamsTeam")]
        TeamsTeam = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"TeamsPostsTab")]
        TeamsPostsTab = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"TeamsPost")]
        TeamsPost = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"TeamsTeamApp")]
        TeamsTeamApp = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"TeamsChannel")]
        TeamsChannel = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"TeamsTab")]
        TeamsTab = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"TeamsFile")]
        TeamsFile = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"SharePointSite")]
        SharePointSite = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"SharePointList")]
        SharePointList = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"SharePointItem")]
        SharePointItem = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"OneDriveItem")]
        OneDriveItem = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"ExchangeMailbox")]
        ExchangeMailbox = 11,
    }

}
