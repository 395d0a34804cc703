using System.Net.Http;
using System.Runtime.Serialization;
using System.Collections.Concurrent;
using Newtonsoft.Json;

namespace MelneRio.Collector.Vbm.Rest.OpenApiV8
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum BodyGrant_type
    {
        [System.Runtime.Serialization.EnumMember(Value = "password")]
        Password = 0,

        [System.Runtime.Serialization.EnumMember(Value = "refresh_token")]
        Refresh_token = 1,

        [System.Runtime.Serialization.EnumMember(Value = "urn:ietf:params:oauth:grant-type:jwt-bearer")]
        UrnIetfParamsOauthGrantTypeJwtBearer = 2,

        [System.Runtime.Serialization.EnumMember(Value = "operator")]
        Operator = 3,

    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTBackupItemType
    {
        [System.Runtime.Serialization.EnumMember(Value = "Mailbox")]
        Mailbox = 0,

        [System.Runtime.Serialization.EnumMember(Value = "OneDrive")]
        OneDrive = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Site")]
        Site = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Team")]
        Team = 3,

        [System.Runtime.Serialization.EnumMember(Value = "User")]
        User = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Group")]
        Group = 5,

    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTBackupRepositoryDailyType
    {
        [System.Runtime.Serialization.EnumMember(Value = "Everyday")]
        Everyday = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Workdays")]
        Workdays = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Weekends")]
        Weekends = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Monday")]
        Monday = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Tuesday")]
        Tuesday = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Wednesday")]
        Wednesday = 5,

        [System.Runtime.Serialization.EnumMember(Value = "Thursday")]
        Thursday = 6,

        [System.Runtime.Serialization.EnumMember(Value = "Friday")]
        Friday = 7,

        [System.Runtime.Serialization.EnumMember(Value = "Saturday")]
        Saturday = 8,

        [System.Runtime.Serialization.EnumMember(Value = "Sunday")]
        Sunday = 9,

    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTBackupRepositoryFromClientDailyType
    {
        [System.Runtime.Serialization.EnumMember(Value = "Everyday")]
        Everyday = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Workdays")]
        Workdays = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Weekends")]
        Weekends = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Monday")]
        Monday = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Tuesday")]
        Tuesday = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Wednesday")]
        Wednesday = 5,

        [System.Runtime.Serialization.EnumMember(Value = "Thursday")]
        Thursday = 6,

        [System.Runtime.Serialization.EnumMember(Value = "Friday")]
        Friday = 7,

        [System.Runtime.Serialization.EnumMember(Value = "Saturday")]
        Saturday = 8,

        [System.Runtime.Serialization.EnumMember(Value = "Sunday")]
        Sunday = 9,

    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTBackupRepositoryFromClientMonthlyDaynumber
    {
        [System.Runtime.Serialization.EnumMember(Value = "First")]
        First = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Second")]
        Second = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Third")]
        Third = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Fourth")]
        Fourth = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Last")]
        Last = 4,

    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum LocationFilter
    {
        [System.Runtime.Serialization.EnumMember(Value = "Cloud")]
        Cloud = 0,

        [System.Runtime.Serialization.EnumMember(Value = "OnPremises")]
        OnPremises = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Hybrid")]
        Hybrid = 2,

        [System.Runtime.Serialization.EnumMember(Value = "CloudOrHybrid")]
        CloudOrHybrid = 3,

        [System.Runtime.Serialization.EnumMember(Value = "OnPremisesOrHybrid")]
        OnPremisesOrHybrid = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Any")]
        Any = 5,

    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum LocationFilter3
    {
        [System.Runtime.Serialization.EnumMember(Value = "Cloud")]
        Cloud = 0,

        [System.Runtime.Serialization.EnumMember(Value = "OnPremises")]
        OnPremises = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Hybrid")]
        Hybrid = 2,

        [System.Runtime.Serialization.EnumMember(Value = "CloudOrHybrid")]
        CloudOrHybrid = 3,

        [System.Runtime.Serialization.EnumMember(Value = "OnPremisesOrHybrid")]
        OnPremisesOrHybrid = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Any")]
        Any = 5,

    }
    
}
