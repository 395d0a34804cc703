using System.Net.Http;
using System.Runtime.Serialization;
using System.Collections.Concurrent;
using Newtonsoft.Json;

namespace MelneRio.Collector.Vbm.Rest.OpenApiV7
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RestCopyToDocumentsOfficeRegion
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
    public enum RestOrganizationRegion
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
    
}
